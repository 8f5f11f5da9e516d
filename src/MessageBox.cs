/*
 * A dialog box built at runtime. LoadNewPrefab makes an object named MessageBox, which gets this
 * script by type name, and Awake then creates the text, yes, no and close children. ShowMessageBox
 * fills in the text and the callbacks, hides buttons according to the type and places yes and no;
 * SetMessageBox can change the button texts and sprites afterwards. Each click closes the box
 * before it runs the stored callback.
 */
using UnityEngine;

/// <summary>
/// 对话框: 文字, 确定 取消 关闭按钮
/// </summary>
public class MessageBox : MonoBehaviour
{
    public enum Enum_Type
    {
        ButtonOK,           //确定
        ButtonOK_Close,     //确定 关闭
        ButtonYesNo_Close,  //确定 取消 关闭
    }

    public enum Enum_ButtonFlash
    {
        None,
    }

    public enum Enum_XianShi_Type
    {
        None,
        ButtonLeft,     //确定按钮在左边
    }

    /// <summary>
    /// This setting affects only the next ShowMessageBox, which resets it to None.
    /// </summary>
    public static Enum_XianShi_Type xianShi_type = Enum_XianShi_Type.None;

    public delegate void ButtonYesEvent1();
    public delegate void ButtonNoEvent1();

    public UILabel labelText;
    public UILabel labelYes;
    public UILabel labelNo;
    public UISprite spriteYes;
    public UISprite spriteNo;
    public GameObject objClose;

    private ButtonYesEvent1 yesEvent;
    private ButtonNoEvent1 noEvent;

    #region 占位预制体: 没有美术, 文字和按钮在这里建
    private void Awake()
    {
        labelText = NewChild("Text").AddComponent<UILabel>();
        GameObject objYes = NewChild("ButtonYes");
        spriteYes = objYes.AddComponent<UISprite>();
        labelYes = NewChild("ButtonYes/Label").AddComponent<UILabel>();
        GameObject objNo = NewChild("ButtonNo");
        spriteNo = objNo.AddComponent<UISprite>();
        labelNo = NewChild("ButtonNo/Label").AddComponent<UILabel>();
        objClose = NewChild("ButtonClose");
        objClose.AddComponent<UISprite>().spriteName = "btn_close";
    }

    GameObject NewChild(string path)
    {
        int i = path.LastIndexOf('/');
        GameObject obj = new GameObject(path.Substring(i + 1));
        // The parent part of a path must already exist, which is why ButtonYes is made before
        // ButtonYes/Label. For a missing parent Find gives null and the child ends up at the root.
        obj.transform.parent = i < 0 ? transform : transform.Find(path.Substring(0, i));
        return obj;
    }
    #endregion

    public static Transform ShowMessageBox(Enum_Type type, string text, ButtonYesEvent1 yes = null, ButtonNoEvent1 no = null)
    {
        // GetComponent finds the script only because LoadNewPrefab added MessageBox by its type
        // name, and Awake has already built the labels this method fills.
        MessageBox box = ConstTools.LoadNewPrefab("MessageBox", Enum_PrefabType.UI, null).GetComponent<MessageBox>();
        box.yesEvent = yes;
        box.noEvent = no;
        box.labelText.text = text;
        box.labelYes.text = "确定";
        box.labelNo.text = "取消";
        // Example: ButtonOK shows only yes, ButtonOK_Close adds close, and ButtonYesNo_Close shows
        // yes, no and close.
        box.spriteNo.gameObject.SetActive(type == Enum_Type.ButtonYesNo_Close);
        box.objClose.SetActive(type != Enum_Type.ButtonOK);

        // Yes sits at x = 120 and no at -120; with ButtonLeft the two swap sides.
        float x = (xianShi_type == Enum_XianShi_Type.ButtonLeft) ? -120 : 120;
        box.spriteYes.transform.localPosition = new Vector3(x, -80, 0);
        box.spriteNo.transform.localPosition = new Vector3(-x, -80, 0);
        xianShi_type = Enum_XianShi_Type.None;
        return box.transform;
    }

    /// <summary>
    /// 按钮文字和图片
    /// </summary>
    /// <param name="sprites">确定按钮的 正常 按下, 取消按钮的 正常 按下</param>
    public static void SetMessageBox(Transform trans, Enum_ButtonFlash flash, string strYes, string strNo, params string[] sprites)
    {
        MessageBox box = trans.GetComponent<MessageBox>();
        box.labelYes.text = strYes;
        box.labelNo.text = strNo;
        // Index 0 sets the yes sprite and index 2 the no sprite, so with one or two names only yes
        // changes.
        if (sprites.Length > 0)
        {
            box.spriteYes.spriteName = sprites[0];
        }
        if (sprites.Length > 2)
        {
            box.spriteNo.spriteName = sprites[2];
        }
    }

    #region 按钮
    public void ClickYes()
    {
        // The callback is copied first because Close clears the field. The copy still runs after
        // the box is gone, so the callback can open another box.
        ButtonYesEvent1 e = yesEvent;
        Close();
        if (e != null)
        {
            e();
        }
    }

    public void ClickNo()
    {
        ButtonNoEvent1 e = noEvent;
        Close();
        if (e != null)
        {
            e();
        }
    }

    public void ClickClose()
    {
        Close();
    }

    void Close()
    {
        yesEvent = null;
        noEvent = null;
        Destroy(gameObject);
    }
    #endregion
}
