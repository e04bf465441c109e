using UnityEngine;



public class PreviewMusic : MonoBehaviour
{
    /// <summary>
    /// While the kept copy plays, a copy made on a return to the scene destroys itself.
    /// </summary>
    static bool AudioBegin = false;

    void Awake()
    {
        if (!AudioBegin)
        {
            DontDestroyOnLoad(gameObject);
            AudioBegin = true;
        }
        else
        {
            Destroy(gameObject);
        }
    }
    void Update()
    {
        // Preview music also stops on the new menu scene, so MenuMusic can take over there.
        if (Application.loadedLevelName == "ArcadeGame" || Application.loadedLevelName == "ClassicGame" || Application.loadedLevelName == "MenuNew")
        {
            AudioBegin = false;
            Destroy(gameObject);
        }
        if (Application.loadedLevelName == "ArcadeGameRus" || Application.loadedLevelName == "ClassicGameRus" || Application.loadedLevelName == "MenuNewRus")
        {
            AudioBegin = false;
            Destroy(gameObject);
        }
    }
}
