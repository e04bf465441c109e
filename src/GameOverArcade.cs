/*
 * Fires the GameOver animation trigger, then hides the avatar slots when a PlayersManager exists.
 */
using UnityEngine;

public class GameOverArcade : MonoBehaviour
{

    void Start()
    {

    }

    public void GameOverAll()
    {
        GetComponent<Animator>().SetTrigger("GameOver");
        var avatarsController = FindObjectOfType<PlayersManager>();
        if (avatarsController != null)
        {
            FindObjectOfType<PlayersManager>().HideAvatars();
        }
    }
}
