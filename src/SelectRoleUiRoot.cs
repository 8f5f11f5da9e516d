/*
 * Keeps a reference to the 3D hero passed to InitHero3D and logs its name and local position.
 */
using UnityEngine;

/// <summary>
/// 选人界面
/// </summary>
public class SelectRoleUiRoot : MonoBehaviour
{
    public GameObject objHero3D;    //3D 角色

    public void InitHero3D(GameObject hero)
    {
        objHero3D = hero;
        Debug.Log("InitHero3D " + hero.name + " " + hero.transform.localPosition);
    }
}
