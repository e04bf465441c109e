using UnityEngine;

public class BarabanControllerMainMenu : MonoBehaviour
{
    public ButtonsMainMenuMover[] Bullets;

    private bool _clicked;

    void Start()
    {

    }

    /// <summary>
    /// Mirrors BarabanController: only a press that began on this object puts the bullets back.
    /// </summary>
    public void OnMouseDown()
    {
        _clicked = true;
    }

    public void OnMouseUp()
    {
        if (_clicked)
        {
            PutBulletsBack();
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
