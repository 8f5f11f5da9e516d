/*
 * Holds the game's global data in static fields that are filled in Awake: the quality setting, the
 * public data, the mission counters and the role table. Awake has to run before any script that
 * reads these fields; WeaponRoot, for example, indexes roleData by roleType.
 */
using UnityEngine;

/// <summary>
/// 全局的游戏数据和逻辑
/// </summary>
public class GodBLL : MonoBehaviour
{
    public static GodBLL ins = null;

    #region 全局数据
    public static Enum_DeviceQuality quality = Enum_DeviceQuality.High;
    public static PublicData publicData = null;
    public static CollectData missionData = null;
    public static RoleData[] roleData = null;   //每个角色一份
    public static int roleType = 0;             //当前角色, roleData 的序号
    public static Enum_RenderSetting renderSetting = Enum_RenderSetting.Normal;
    #endregion

    private void Awake()
    {
        ins = this;
        string strKeyQuality = Enum_PlayerPrefsKey.KeyQuality.ToString();
        //玩家自己选过的画质优先
        quality = PlayerPrefs.HasKey(strKeyQuality) ? (Enum_DeviceQuality)PlayerPrefs.GetInt(strKeyQuality) : Enum_DeviceQuality.High;
        publicData = new PublicData();
        missionData = new CollectData();
        roleData = PublicData.LoadRoleData();
        roleType = 0;
    }

    /// <summary>
    /// 切换场景的渲染设置
    /// </summary>
    public static void SetRenderSetting(Enum_RenderSetting setting)
    {
        renderSetting = setting;
        Debug.Log("RenderSetting: " + setting);
    }

    public void QuitGame()
    {
        Application.Quit();
    }

    /// <summary>
    /// SDK 里取消了退出, 游戏继续
    /// </summary>
    public void CancelQuit_SDK()
    {
        Debug.Log("取消退出游戏");
    }
}
