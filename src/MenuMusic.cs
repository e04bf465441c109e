/*
 * Keeps one menu-music object alive across scene loads. Duplicates created by returning to a menu
 * destroy themselves. In the game scenes the object is destroyed and the flag cleared, so the next
 * menu starts fresh music.
 */
using UnityEngine;

public class MenuMusic : MonoBehaviour {
    static bool AudioBegin = false;
    private static MenuMusic _instance;
	// Use this for initialization
	void Awake ()
    {
        // A destroyed instance tests as false, so after the game scenes destroy it, the next menu
        // copy becomes the instance.
        if (!_instance)
        {
            _instance = this;
        }
        else
        {
            Destroy(gameObject);
        }
        // Destroy takes effect at the end of the frame. A duplicate still runs this check, but the
        // flag already set by the kept copy skips it.
        if (!AudioBegin)
        {
            DontDestroyOnLoad(gameObject);
            AudioBegin = true;
        }
    }
    void Update()
    {
		if (Application.loadedLevelName == "ArcadeGame" || Application.loadedLevelName == "ClassicGame")
        {
            AudioBegin = false;
            Destroy(gameObject);
        }
        if (Application.loadedLevelName == "ArcadeGameRus" || Application.loadedLevelName == "ClassicGameRus")
        {
            AudioBegin = false;
            Destroy(gameObject);
        }
	}
}
