using UnityEngine;

public class MenuHelper : MonoBehaviour
{
    public GameObject NextWindow;
    public GameObject Parent;

        // Use this for initialization
        void Start()
        {

        }

        // Update is called once per frame
        void Update()
        {

        }

    public void ToggleMenu()
    {


        // If NextWindow is a child of Parent, it stays hidden.
        Parent.SetActive(false);
        NextWindow.SetActive(true);
    }
}
