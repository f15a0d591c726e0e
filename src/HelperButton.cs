using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Handles the helper popup's buttons; each recognised choice hides this GameObject, and an
/// unrecognised action string leaves it shown.
/// </summary>
public class HelperButton : MonoBehaviour {



	// Use this for initialization
	void Start () {
        
    }
	
	// Update is called once per frame
	void Update () {
	
	}

    // Button actions from helper popup
    public void Action(string action)
    {
        // Matching is exact and case-sensitive.
        if(action == "yes")
        {
            // Rate action
            string url = "market://details?id=example.dartgame";
            Application.OpenURL(url);

            // Rating also sets never_display so the prompt is not offered again.
            PlayerPrefs.SetInt("never_display", 1);
            PlayerPrefs.Save();

            // Disable popup
            gameObject.SetActive(false);
        }

        if(action=="no")
        {
            // Disable popup
            gameObject.SetActive(false);
        }

        if (action == "never")
        {

            PlayerPrefs.SetInt("never_display", 1);
            PlayerPrefs.Save();

            // Disable popup
            gameObject.SetActive(false);
        }

        if (action == "notify_ok")
        {

            // Zero marks the first-start notice as seen.
            PlayerPrefs.SetInt("FirstStart", 0);
            PlayerPrefs.Save();

            // Disable popup
            gameObject.SetActive(false);
        }
    }
}
