// Stand-in for ScrollSnapRect, an outside UI script that can't be had here: a swipe on it moves
// _currentPage one page on (drag left) or back (drag right), within its child pages.
using UnityEngine;

public class ScrollSnapRect : MonoBehaviour
{
    public int _currentPage;

    private float _downX;

    void OnMouseDown()
    {
        _downX = Input.mousePosition.x;
    }

    void OnMouseUp()
    {
        var diff = _downX - Input.mousePosition.x;
        if (diff > 0 && _currentPage < transform.childCount - 1)
        {
            _currentPage++;
        }
        if (diff < 0 && _currentPage > 0)
        {
            _currentPage--;
        }
    }
}
