/*
 * Adds screens to listFoot only while isOpenFoot is true. Otherwise PressIn drops them, and it
 * never checks for duplicates.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 界面的足迹, 返回时用
/// </summary>
public class Footprint_CS
{
    public static bool isOpenFoot = false;
    public static List<GameObject> listFoot = new List<GameObject>();

    public static void PressIn(GameObject obj)
    {
        if (isOpenFoot)
        {
            listFoot.Add(obj);
        }
    }
}
