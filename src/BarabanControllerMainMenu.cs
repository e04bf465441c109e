using UnityEngine;

public class BarabanControllerMainMenu : MonoBehaviour
{
    public ButtonsMainMenuMover[] Bullets;

    private bool _clicked;

    void Start()
    {

    }

    /// <summary>
    /// Mirrors BarabanController but the release does nothing, so no reset happens from this menu.
    /// </summary>
    public void OnMouseDown()
    {
        _clicked = true;
    }

    public void OnMouseUp()
    {
        if (_clicked)
        {
        }

        _clicked = false;
    }

    private void PutBulletsBack()
    {
        foreach (var bullet in Bullets)
        {
            bullet.PutBulletBack();
        }
        // Clears the shared bullet count along with the visual reset.
        StaticData.BulletsCount = 0;
    }
}
