using UnityEngine;



public class PreviewMusic : MonoBehaviour
{
    /// <summary>
    /// No instance check here, unlike MenuMusic, so a second copy can survive when the flag is
    /// already set.
    /// </summary>
    static bool AudioBegin = false;

    void Awake()
    {
        if (!AudioBegin)
        {
            DontDestroyOnLoad(gameObject);
            AudioBegin = true;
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
