/*
 * Drives a bullet that the player drags left to load it. Each frame the bullet eases toward _end.
 * Dragging moves _end and snaps it to the left border past half of MoveDistance. A release at the
 * left border disables the collider and counts one more loaded bullet in StaticData. Any other
 * release springs the bullet back, and PutBulletBack undoes a load.
 */
using UnityEngine;

public class BulletMover : MonoBehaviour
{
    public GameObject BulletGameObject;

    public GameObject Bullet;

    public float MoveDistance = 5.0f;

    public float Speed = 100.0f;

    private bool _clicked;

    private Vector3 _downPosition;

    private Vector3 _upPosition;

    private Vector3 _leftBorder;

    private Vector3 _rightBorder;

    private BoxCollider2D collider;

    private Vector3 _end;

    void Start()
    {
        collider = Bullet.GetComponent<BoxCollider2D>();
        _end = BulletGameObject.transform.position;
        _rightBorder = BulletGameObject.transform.position;
        _leftBorder = BulletGameObject.transform.position;
        _leftBorder.x -= MoveDistance;
    }

    void Update()
    {
        // Vector3.Lerp clamps its factor to 1, so with Speed 100 and a 0.016 s frame (factor 1.6)
        // the bullet jumps straight to _end.
        BulletGameObject.transform.position =
            Vector3.Lerp(BulletGameObject.transform.position, _end, Time.deltaTime*Speed);
    }

    void OnMouseDown()
    {
        _downPosition = GetMousePosition();
    }

    void OnMouseDrag()
    {
        ChangeEndPosition();
    }

    void OnMouseUp()
    {
        if (_end != _leftBorder)
        {
            _end = _rightBorder;
        }
        else
        {
            // With the collider off, the loaded bullet takes no more clicks until PutBulletBack
            // turns it on again.
            collider.enabled = false;
            StaticData.BulletsCount++;
        }
    }

    private void ChangeEndPosition()
    {
        // The difference is positive when the pointer is left of the press point. With
        // MoveDistance 5, a diff of 1 puts _end 1 unit left of the start, and a diff of 3 (at
        // least 2.5) snaps it to the left border.
        var diff = _downPosition.x - GetMousePosition().x;
        if (diff > 0 && diff < MoveDistance/ 2)
        {
            _end = _rightBorder;
            _end.x -= diff;
        }
        else
            if (diff >= MoveDistance/2)
            {
                _end = _leftBorder;
            }
    }

    private Vector3 GetMousePosition()
    {
        var mousePos = Input.mousePosition;
        mousePos = Camera.main.ScreenToWorldPoint(mousePos);

        return mousePos;
    }

    public void PutBulletBack()
    {
        collider.enabled = true;
        _end = _rightBorder;
    }
}
