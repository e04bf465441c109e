/*
 * Fires the GameOver trigger on this object's Animator.
 */
using UnityEngine;

public class GameOverScript : MonoBehaviour
{

    void Start()
    {

    }

    public void GameOverAll()
    {
        GetComponent<Animator>().SetTrigger("GameOver");
    }
}
