/*
 * Makes placeholder prefabs: an empty object with the requested name that carries a script of the
 * same type name when one exists. NewPrefab and the tip and effect helpers all go through
 * LoadNewPrefab; NewPrefab then sends OnSpawned, while the tip and the effect add a widget and
 * destroy themselves after a delay.
 */
using UnityEngine;

/// <summary>
/// 常用的工具: 预制体, 对象池, 提示
/// </summary>
public class ConstTools
{
    /// <summary>
    /// 加载预制体. 没有美术, 预制体是同名的空物体, 有同名脚本就挂上
    /// </summary>
    public static Transform LoadNewPrefab(string name, Enum_PrefabType type, Transform parent)
    {
        GameObject obj = new GameObject(name);
        // Type.GetType with a bare name finds only a type without a namespace in this assembly or
        // the core library. An example is "MessageBox"; any other name gives null and no script.
        System.Type script = System.Type.GetType(name);
        if (script != null && script.IsSubclassOf(typeof(MonoBehaviour)))
        {
            obj.AddComponent(script);
        }
        obj.transform.parent = parent;
        return obj.transform;
    }

    /// <summary>
    /// 从对象池里取一个, 取出的物体收到 OnSpawned
    /// </summary>
    public static Transform NewPrefab(string name, Enum_PrefabType type, string pool)
    {
        Transform trans = LoadNewPrefab(name, type, null);
        // DontRequireReceiver lets objects without an OnSpawned method pass without an error.
        trans.gameObject.SendMessage("OnSpawned", null, SendMessageOptions.DontRequireReceiver);
        return trans;
    }

    /// <summary>
    /// 飘字提示, time 秒后消失
    /// </summary>
    public static void ClickShowView(string text, float time, int type)
    {
        Transform view = LoadNewPrefab("ClickShowView", Enum_PrefabType.UI, null);
        view.gameObject.AddComponent<UILabel>().text = text;
        Object.Destroy(view.gameObject, time);
    }

    /// <summary>
    /// 升级特效
    /// </summary>
    public static void LevelUp_TanMuEffect(Transform parent)
    {
        Transform effect = LoadNewPrefab("LevelUp_TanMuEffect", Enum_PrefabType.UI, parent);
        effect.gameObject.AddComponent<UISprite>().spriteName = "LevelUp_TanMuEffect";
        Object.Destroy(effect.gameObject, 1.5f);
    }
}
