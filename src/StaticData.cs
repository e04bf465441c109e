/*
 * Static fields that hold the selections and bullet count across scene loads.
 */
using UnityEngine;

public class StaticData
{
    public static bool[] Charaters = new bool[5];
    public static int SelectedWeaponId = 0;
    public static int BulletsCount = 0; 
}
