/*
 * A press and release on this object puts every bullet in Bullets back and sets the shared
 * loaded-bullet count to zero.
 */
using UnityEngine;

public class BarabanController : MonoBehaviour
{
    public BulletMover[] Bullets;

    private bool _clicked;

    void Start()
    {

    }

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
        StaticData.BulletsCount = 0;
    }
}
