/*
 * Binds the sound, flash and vibration switches to PlayerPrefs, where a value of 1 means off.
 * Start turns a switch off when its key is 1 and leaves it in its scene state otherwise, including
 * for a key that was never set and reads as 0. Update applies the sound switch to the listener
 * volume every frame, so the change is heard before saving.
 */
using UnityEngine;
using UnityEngine.UI;

public class EffectsController : MonoBehaviour {

    
    public Switch toggle;
    public Switch toggle1;
    public Switch toggle2;
    int key;
    int key1;
    int key2;

    // Use this for initialization
    void Start ()
    {
        // Replaces any inspector value. GameObject.Find matches only active objects with these
        // exact names.
        toggle = GameObject.Find("SwitchSound").GetComponent<Switch>();
        toggle1 = GameObject.Find("SwitchFlash").GetComponent<Switch>();
        toggle2 = GameObject.Find("SwitchVibration").GetComponent<Switch>();
        key = PlayerPrefs.GetInt("Volume");
        key1 = PlayerPrefs.GetInt("Flash");
        key2 = PlayerPrefs.GetInt("Vibration");

        if (key == 1)
        {
            toggle.isOn  = false;
        }
        if (key1 == 1)
        {
            toggle1.isOn = false;
        }
        if (key2 == 1)
        {
            toggle2.isOn = false;
        }
       	
	}
	
	// Update is called once per frame
	void Update ()
    {
	
        if (toggle.isOn == false)
        {
           AudioListener.volume = 0.0f;
        }
        else
        {
           AudioListener.volume = 1.0f;
        }


	}

    public void SaveEffects()
    {
       
        // Writes 1 for off and 0 for on, the same encoding that Start and AudioController read.
        if (toggle.isOn == false)
        {
            PlayerPrefs.SetInt("Volume",1);
        }
        else
        {
            PlayerPrefs.SetInt("Volume",0);
        }
        if (toggle1.isOn == false)
        {
            PlayerPrefs.SetInt("Flash", 1);
        }
        else
        {
            PlayerPrefs.SetInt("Flash", 0);
        }
        if (toggle2.isOn == false)
        {
            PlayerPrefs.SetInt("Vibration",1);
        }
        else
        {
            PlayerPrefs.SetInt("Vibration",0);
        }
        // Flushes the keys to storage right away instead of waiting for the application to quit.
        PlayerPrefs.Save();
        
    }
}
