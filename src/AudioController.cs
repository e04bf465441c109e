/*
 * Applies the saved sound setting at start: a stored Volume of 1 mutes all audio, and any other
 * value plays at full volume.
 */
using UnityEngine;

public class AudioController : MonoBehaviour {

    // Use this for initialization
    void Start()
    {
        if (PlayerPrefs.GetInt("Volume") == 1)
        {
            AudioListener.volume = 0.0f;
        }
        else
        {
            AudioListener.volume = 1.0f;
        }
            
    }
       
}
