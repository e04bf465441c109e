/*
 * Handles a menu button shaped like a bullet that the player drags left. Each frame the button
 * eases toward _end, and dragging past half of MoveDistance snaps _end to the left border.
 * Releasing there hides the menu and loads scene SceneToChangeTo one second later. Releasing
 * anywhere else springs the button back to its start.
 */
using System.Collections;
using UnityEngine;

public class ButtonsMainMenuMover : MonoBehaviour
{
    public GameObject BulletGameObject;

    public int SceneToChangeTo;

    public float MoveDistance = 5.0f;

    public float Speed = 100.0f;

    private bool _clicked;

    private Vector3 _downPosition;

    private Vector3 _upPosition;

    private Vector3 _leftBorder;

    private Vector3 _rightBorder;

    private Vector3 _end;

    void Start()
    {
        _end = BulletGameObject.transform.position;
        _rightBorder = BulletGameObject.transform.position;
        _leftBorder = BulletGameObject.transform.position;
        _leftBorder.x -= MoveDistance;
    }

    void Update()
    {
        // Lerp clamps deltaTime times Speed to 1, so at the default Speed the button reaches _end
        // within one frame.
        BulletGameObject.transform.position =
            Vector3.Lerp(BulletGameObject.transform.position, _end, Time.deltaTime * Speed);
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
          
            Hide();
            // The coroutine is started by name, so this string must match the method name exactly.
            StartCoroutine("WaitSomeSeconds");
        }
    }

    private void ChangeEndPosition()
    {
        // Same mapping as the bullet slider: a leftward drag under half of MoveDistance follows
        // the pointer, and a longer one snaps to the left border.
        var diff = _downPosition.x - GetMousePosition().x;
        if (diff > 0 && diff < MoveDistance / 2)
        {
            _end = _rightBorder;
            _end.x -= diff;
        }
        else
            if (diff >= MoveDistance / 2)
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
        _end = _rightBorder;
    }

    public IEnumerator WaitSomeSeconds()
    {
        yield return new WaitForSeconds(1.0f);
        
            Application.LoadLevel(SceneToChangeTo); 
    }

    private void Hide()
    {
        // Only an active object tagged HideMenu is found. Without one, the scene still changes but
        // nothing is hidden first.
        var gray = GameObject.FindGameObjectWithTag("HideMenu");
        if (gray != null)
        {
            var hideMenu = gray.GetComponent<HideMenu>();
            hideMenu.HideAll();
        }
    }
}
