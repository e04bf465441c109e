/*
 * Skips to the menu of the saved language: 1 loads scene 1 and 2 loads scene 9, while any other
 * value stays here.
 */
using UnityEngine;

public class LanguageScript : MonoBehaviour {

    int key;

    // Use this for initialization
    void Start()
    {

        key = PlayerPrefs.GetInt("Language");

        if (key == 1)
        {
            Application.LoadLevel(1);
        }
        if (key == 2)
        {
            Application.LoadLevel(9);
        }

    }
}
