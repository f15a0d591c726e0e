/*
 * Shows the saved AI difficulty as a German or English label, chosen by system language, and
 * rereads the level after each press is reported to the game manager; Toggle relies on Start
 * having picked the label set.
 */
using UnityEngine;
using UnityEngine.UI;
using DartKit;

namespace DartKit
{
    public class AIToggle : MonoBehaviour
    {
        public Text myText;

        string[] KI_LEVEL_DE = { "KI Leicht", "KI Normal", "KI Schwer" };
        string[] KI_LEVEL_EN = { "KI Easy", "KI Normal", "KI Hard" };
        string[] KI_LEVEL_USE;


        // Use this for initialization
        void Start()
        {
            KI_LEVEL_USE = KI_LEVEL_EN;
            if (Application.systemLanguage == SystemLanguage.German)
            {
                KI_LEVEL_USE = KI_LEVEL_DE;
            }
            // A missing key gives 1, the middle label; a stored value outside 0..2 throws when
            // indexing.
            int Level = PlayerPrefs.GetInt("AIDifficultyX", 1);

            myText.text = KI_LEVEL_USE[Level];
        }



        // Update is called once per frame
        void Update()
        {

        }

        public void Toggle()
        {
            BaseGameManager.buttonPress(this.gameObject.name);


            int Level = PlayerPrefs.GetInt("AIDifficultyX", 1);

            myText.text = KI_LEVEL_USE[Level];
        }
    }

}
