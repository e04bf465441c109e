/*
 * Ends a game: hides the avatar slots if a PlayersManager exists, plays the clip once if an
 * AudioSource is attached, and fires the Animator's GameOver trigger.
 */
using UnityEngine;

public class GameOver : MonoBehaviour
{
    
    public AudioClip gameOverAudio;


    void Start()
    {

    }

    public void GameOverAll()
    {
        var avatarsController = FindObjectOfType<PlayersManager>();
        var audio = GetComponent<AudioSource>();
        if (avatarsController != null)
        {
            FindObjectOfType<PlayersManager>().HideAvatars();
        }
        if (audio != null)
        {
            audio.PlayOneShot(gameOverAudio);  
        }
        // Requires an Animator on this object.
        GetComponent<Animator>().SetTrigger("GameOver");
    }
}
