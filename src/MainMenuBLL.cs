using UnityEngine;

/// <summary>
/// 主界面
/// </summary>
public class MainMenuBLL : MonoBehaviour
{
    public UILabel labelQuality;    //设置里的画质

    void Start()
    {
        InitSetting();
    }

    /// <summary>
    /// 刷新设置
    /// </summary>
    public void InitSetting()
    {
        // Shows the enum name, e.g. "High".
        labelQuality.text = GodBLL.quality.ToString();
    }
}
