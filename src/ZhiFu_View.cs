using UnityEngine;

/// <summary>
/// 悠悠村支付界面
/// </summary>
public class ZhiFu_View : MonoBehaviour
{
}
