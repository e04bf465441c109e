using UnityEngine;

/// <summary>
/// The arcade winner screen; ArcadeController calls every one when the game ends.
/// </summary>
public class WinArcade : MonoBehaviour
{

    public void WinAll()
    {
        // Requires an Animator with a Win trigger.
        GetComponent<Animator>().SetTrigger("Win");
    }
}
