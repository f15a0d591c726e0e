using UnityEngine;

public class QuitGame : MonoBehaviour {

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    public void Quit()
    {
        // Has no effect in the Unity editor; only built players exit.
        Application.Quit();
    }
}
