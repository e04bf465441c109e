/*
 * Tracks one player's highlight and death, shown through Image components found by child position.
 */
using UnityEngine;
using UnityEngine.UI;

public class CharacterAvatar : MonoBehaviour
{
    private bool _isDead;

    private bool _isActive;

    void Start()
    {

    }

    void Update()
    {

    }

    public void Activate(bool active)
    {
        _isActive = active;
        // The highlight is the Image on the first child.
        transform.GetChild(0).GetComponent<Image>().enabled = active; 
    }

    public void Die()
    {
        _isDead = true;
        // The Image sits three levels down the first-child chain, so the prefab needs that depth.
        transform.GetChild(0).GetChild(0).GetChild(0).GetComponent<Image>().color = new Vector4(255, 255, 255, 1); 
    }

    public bool IsDied()
    {
        return _isDead;
    }

    public bool IsActive()
    {
        return _isActive;
    }
}
