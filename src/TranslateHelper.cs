/*
 * Relabels UI text in German or English at start: two key-to-text tables are filled, one is picked
 * by system language, and every Text whose object name equals a key gets that key's string.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
public class TranslateHelper : MonoBehaviour
{
    public Dictionary<string, string> Translate_DE = new Dictionary<string, string>();
    public Dictionary<string, string> Translate_EN = new Dictionary<string, string>();
    /// <summary>
    /// After Start this refers to one of the two tables rather than holding its own entries.
    /// </summary>
    public Dictionary<string, string> Translate_USE = new Dictionary<string, string>();
    // Use this for initialization
    void Start()
    {
        // Keys are Text object names, not displayed text; Add throws on a repeated key, so each
        // key appears once per table.
        Translate_DE.Add("lbl_options", "Optionen");
        Translate_DE.Add("lbl_quit", "Beenden");
        Translate_DE.Add("lbl_back", "Zurück");
        Translate_DE.Add("lbl_ok", "Ok");
        Translate_DE.Add("lbl_notify_ad", "Wenn du dir die Video Werbung bis zum Schluss ansiehst, werden 3 andere Videos übersprungen!");
        Translate_DE.Add("lbl_yes", "Ja");
        Translate_DE.Add("lbl_no", "Nein");
        Translate_DE.Add("lbl_never", "Niemals");
        Translate_DE.Add("lbl_rate_our_game", "Du magst das Spiel?\nDann helfe uns bitte und bewerte dieses Spiel.\nDanke!");

        Translate_EN.Add("lbl_options", "Options");
        Translate_EN.Add("lbl_quit", "Quit");
        Translate_EN.Add("lbl_back", "Back");
        Translate_EN.Add("lbl_ok", "Ok");
        Translate_EN.Add("lbl_notify_ad", "If you watch the Ad-Videos complete, then skip 3 Video Ads automaticly at next Time!");
        Translate_EN.Add("lbl_yes", "Yes");
        Translate_EN.Add("lbl_no", "No");
        Translate_EN.Add("lbl_never", "Never");
        Translate_EN.Add("lbl_rate_our_game", "You like our Game?\nPlease help us and rate it.\nThank you!");

        Translate_USE = Translate_EN;
        if (Application.systemLanguage == SystemLanguage.German)
        {
            Translate_USE = Translate_DE;
        }
        // Every label, inactive ones in hidden windows too.
        Object[] labels = Resources.FindObjectsOfTypeAll(typeof(Text));
        // Checks every pair against every label; labels with no matching name keep their text, and
        // all labels sharing one name get the same string.
        foreach (KeyValuePair<string, string> pair in Translate_USE)
        {
            string TEXT_NAME = pair.Key;
            string TEXT_TRANSLATION = pair.Value;

            // Compares the component's name, which is the name of the GameObject it sits on.
            foreach (Text T in labels)
            {
                if (T.name == TEXT_NAME)
                    T.text = TEXT_TRANSLATION;
            }
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
