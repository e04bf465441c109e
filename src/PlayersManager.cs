/*
 * Shows the avatar slot of each selected character at start. HideAvatars hides all five for the
 * game-over components.
 */
using UnityEngine;

public class PlayersManager : MonoBehaviour
{

    public GameObject Slot;

    public GameObject Slot1;

    public GameObject Slot2;

    public GameObject Slot3;

    public GameObject Slot4;

    void Start()
    {
        // Slot i follows StaticData.Charaters[i].
        Slot.SetActive(StaticData.Charaters[0]);
        Slot1.SetActive(StaticData.Charaters[1]);
        Slot2.SetActive(StaticData.Charaters[2]);
        Slot3.SetActive(StaticData.Charaters[3]);
        Slot4.SetActive(StaticData.Charaters[4]);
    }

    public void HideAvatars()
    {
        Slot.SetActive(false);
        Slot1.SetActive(false);
        Slot2.SetActive(false);
        Slot3.SetActive(false);
        Slot4.SetActive(false);
    }
}
