using UnityEngine;

/// <summary>
/// 无尽模式结算界面
/// </summary>
public class AccountRoot_Endless : MonoBehaviour
{
    public int iStateAct = 1;           //动画步骤 1盖章 2最终分数 3金币 4结束
    public bool isShowChuo = true;      //是否盖章 (倍数)
    public GameObject objBeishu;        //倍数
    /// <summary>
    /// Holds the score and gold that the settlement shows.
    /// </summary>
    public AccountAct_Endless act;
}
