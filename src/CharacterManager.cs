/*
 * Keeps five toggles in step with StaticData.Charaters and makes sure at least two characters are
 * selected.
 */
using UnityEngine;
using UnityEngine.UI;

public class CharacterManager : MonoBehaviour {
    
    public Toggle toggle;
    public Toggle toggle1;
    public Toggle toggle2;
    public Toggle toggle3;
    public Toggle toggle4;
    
	// Use this for initialization
	void Start () {
        // Charaters holds five entries, one per toggle in this order.
        toggle.isOn = StaticData.Charaters[0];
        toggle1.isOn = StaticData.Charaters[1];
        toggle2.isOn = StaticData.Charaters[2];
        toggle3.isOn = StaticData.Charaters[3];
        toggle4.isOn = StaticData.Charaters[4];
	}
    
    /// <summary>
    /// Copies the toggles into StaticData and then fixes selections with fewer than two characters.
    /// A lone selection gets the next one added in cyclic order: 0 adds 1, 1 adds 2, and so on,
    /// with 4 adding 0. An empty selection becomes 0 and 1.
    /// </summary>
    public void SaveCharacterInfo()
    {        
        StaticData.Charaters[0] = toggle.isOn;
        StaticData.Charaters[1] = toggle1.isOn;
        StaticData.Charaters[2] = toggle2.isOn;
        StaticData.Charaters[3] = toggle3.isOn;
        StaticData.Charaters[4] = toggle4.isOn;
            int a =0;

        for (int i=0;i<4;i++)
        {
            if (StaticData.Charaters[i]==false )
            {
                a++;
            }
        }
        // After one check adds a character, two entries are true, so none of the later
        // single-selection checks match. For example, only 4 selected ends as 4 and 0.
        if (StaticData.Charaters[0] == true  && StaticData.Charaters[1] == false && StaticData.Charaters[2] == false && StaticData.Charaters[3] == false && StaticData.Charaters[4] == false)
        {
            StaticData.Charaters[1] = true;
        }
        if (StaticData.Charaters[0] == false && StaticData.Charaters[1] == true  && StaticData.Charaters[2] == false && StaticData.Charaters[3] == false && StaticData.Charaters[4] == false)
        {
            StaticData.Charaters[2] = true;
        }
        if (StaticData.Charaters[0] == false && StaticData.Charaters[1] == false && StaticData.Charaters[2] == true  && StaticData.Charaters[3] == false && StaticData.Charaters[4] == false)
        {
            StaticData.Charaters[3] = true;
        }
        if (StaticData.Charaters[0] == false && StaticData.Charaters[1] == false && StaticData.Charaters[2] == false && StaticData.Charaters[3] == true  && StaticData.Charaters[4] == false)
        {
            StaticData.Charaters[4] = true;
        }
        if (StaticData.Charaters[0] == false && StaticData.Charaters[1] == false && StaticData.Charaters[2] == false && StaticData.Charaters[3] == false && StaticData.Charaters[4] == true )
        {
            StaticData.Charaters[0] = true;
        }
        // Checked last, so an all-off selection is the only case that reaches it.
        if (StaticData.Charaters[0] == false && StaticData.Charaters[1] == false && StaticData.Charaters[2] == false && StaticData.Charaters[3] == false && StaticData.Charaters[4] == false)
        {
            StaticData.Charaters[0] = true;
            StaticData.Charaters[1] = true;
        }
            // Writes the corrected values back so the toggles show the character that was added.
            toggle.isOn = StaticData.Charaters[0];
            toggle1.isOn = StaticData.Charaters[1];
            toggle2.isOn = StaticData.Charaters[2];
            toggle3.isOn = StaticData.Charaters[3];
            toggle4.isOn = StaticData.Charaters[4];
      
    }
}
