/*
 * Shows the saved coin count in its label, once at Start and again on each DrawJinBi call.
 */
using UnityEngine;

/// <summary>
/// 右上角的金币
/// </summary>
public class AnchorRT2 : MonoBehaviour
{
    public UILabel labelJinBi;

    void Start()
    {
        DrawJinBi();
    }

    public void DrawJinBi()
    {
        labelJinBi.text = GodBLL.publicData.attrJinBi.ToString();
    }
}
