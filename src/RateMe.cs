/*
 * Counts app starts in preferences and keeps this rating dialog hidden until the count reaches 3,
 * then shows it and resets the count unless never_display is 1.
 */
using UnityEngine;

public class RateMe : MonoBehaviour
{
    public int StartGameTotal;

    // Use this for initialization
    void Start()
    {
        StartGameTotal = PlayerPrefs.GetInt("StartGameTotal", 1);
        // Example: the default 1 becomes 2, then 3, hidden both times; the third start sees 3,
        // shows the dialog and stores 1 again.
        if (StartGameTotal < 3)
        {
            StartGameTotal++;
            PlayerPrefs.SetInt("StartGameTotal", StartGameTotal);
            PlayerPrefs.Save();
            gameObject.SetActive(false);
        }
        else
        {
            if (PlayerPrefs.GetInt("never_display") == 1)
            {
                gameObject.SetActive(false);
            }
            else
            {
                StartGameTotal = 1;
                PlayerPrefs.SetInt("StartGameTotal", StartGameTotal);
                PlayerPrefs.Save();
                // normal dialog anzeigen.
            }
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
