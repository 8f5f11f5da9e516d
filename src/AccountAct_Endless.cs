/*
 * Shows the endless-mode result. Each method makes its label visible and writes the stored final
 * score or "+" and the coin count into it, so nothing shows until the method is called.
 */
using UnityEngine;

/// <summary>
/// 无尽模式结算的分数和金币
/// </summary>
public class AccountAct_Endless : MonoBehaviour
{
    public int iScoreFinal = 0;
    public int iJinBi = 0;
    public UILabel labelScoreFinal;
    public UILabel labelJinBi;

    /// <summary>
    /// 最终分数
    /// </summary>
    public void DrawScoreFinal2()
    {
        labelScoreFinal.gameObject.SetActive(true);
        labelScoreFinal.text = iScoreFinal.ToString();
    }

    /// <summary>
    /// 得到的金币
    /// </summary>
    public void AfterActShowJinBi()
    {
        labelJinBi.gameObject.SetActive(true);
        labelJinBi.text = "+" + iJinBi;
    }
}
