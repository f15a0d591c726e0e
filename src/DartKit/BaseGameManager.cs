using UnityEngine;

namespace DartKit
{
    public class BaseGameManager : MonoBehaviour
    {
        /// <summary>
        /// Handles a menu button by its GameObject name; names it doesn't know change nothing.
        /// </summary>
        public static void buttonPress(string buttonName)
        {
            // AI level: 0 easy, 1 normal (the default), 2 hard, then easy again.
            if (buttonName == "btn_ai")
            {
                Step("AIDifficultyX", 1);
            }

            // Player 2: 0 none (the default), 1 computer, 2 human, then none again.
            if (buttonName == "btn_enemy")
            {
                Step("Enemy", 0);
            }
        }

        static void Step(string key, int defaultValue)
        {
            PlayerPrefs.SetInt(key, (PlayerPrefs.GetInt(key, defaultValue) + 1) % 3);
            PlayerPrefs.Save();
        }
    }
}
