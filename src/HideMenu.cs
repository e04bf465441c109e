using UnityEngine;

/// <summary>
/// The menu's fade, on the object tagged HideMenu; ChangeScene and ButtonsMainMenuMover call it
/// before a scene change.
/// </summary>
public class HideMenu : MonoBehaviour
{

    public void HideAll()
    {
        // Requires an Animator with a Hide trigger.
        GetComponent<Animator>().SetTrigger("Hide");
    }
}
