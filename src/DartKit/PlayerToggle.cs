/*
 * Labels the second-player setting (none, AI or human) in German or English and refreshes it from
 * the saved Enemy value after each button press is passed to the game manager.
 */
using UnityEngine;
using UnityEngine.UI;
using DartKit;

namespace DartKit
{
    public class PlayerToggle : MonoBehaviour
    {
        public Text myText;

        string[] ENEMY_STRING_DE = { "Spieler 2: Keiner", "Spieler 2: KI", "Spieler 2: Mensch" };
        string[] ENEMY_STRING_EN = { "Player 2: None", "Player 2: KI", "Player 2: Human" };
        string[] ENEMY_STRING_USE;


        // Use this for initialization
        void Start()
        {
            

            if (Application.systemLanguage == SystemLanguage.German)
            {
                ENEMY_STRING_USE = ENEMY_STRING_DE;
            }
            else
            {
                ENEMY_STRING_USE = ENEMY_STRING_EN;
            }

            // A missing key gives 0, the no-opponent label; values outside 0..2 throw when
            // indexing.
            int Enemy = PlayerPrefs.GetInt("Enemy", 0);

            myText.text = ENEMY_STRING_USE[Enemy];
        }

        // Update is called once per frame
        void Update()
        {

        }

        public void Toggle()
        {
            BaseGameManager.buttonPress(this.gameObject.name);
            // Reads the preference after buttonPress, so if that call changed Enemy the label
            // shows the new value.
            int Enemy = PlayerPrefs.GetInt("Enemy", 0);

            myText.text = ENEMY_STRING_USE[Enemy];
        }
    }

}
