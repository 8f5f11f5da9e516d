/*
 * A tutorial step counter reached through the static ins, which is set in Awake and cleared when
 * the object is destroyed.
 */
using UnityEngine;

/// <summary>
/// 新手引导
/// </summary>
public class TeachBLL : MonoBehaviour
{
    public static TeachBLL ins = null;
    public int iStep = 0;

    void Awake()
    {
        ins = this;
    }

    void OnDestroy()
    {
        ins = null;
    }

    public void NextStep()
    {
        iStep++;
    }
}
