using UnityEngine;

/// <summary>
/// The settings' on/off switch: on unless the scene sets it off, and a click flips it.
/// </summary>
public class Switch : MonoBehaviour
{
    public bool isOn = true;

    void OnMouseUp()
    {
        isOn = !isOn;
    }
}
