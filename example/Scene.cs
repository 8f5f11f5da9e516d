/*
 * Builds the game objects, wires their scripts' fields the way the inspector would, and renders
 * what is visible as text. Build creates each root object in turn, and the private helpers make
 * nested objects along a slash path, reusing parts that already exist so several widgets can share
 * a parent such as "View2". Show walks every root in EngineLoop.Roots depth first, skips inactive
 * subtrees, and prints the non-empty text of enabled labels and the non-empty names of enabled
 * sprites, each with its object path.
 */
using System.Text;
using UnityEngine;

/// <summary>
/// The scene, as Unity would load it: the objects, their scripts and the inspector's fields.
/// The tests build it through the same code.
/// </summary>
public static class Scene
{
    public static void Build()
    {
        EngineLoop.Reset();

        // The Java bridge finds this object by the name "AndroidObject" to deliver payment
        // answers, so the name must stay as it is.
        GameObject android = new GameObject("AndroidObject");
        android.AddComponent<GodBLL>();
        android.AddComponent<AndroidManager>().label = Add<UILabel>(android, "Quality");

        GameObject menu = new GameObject("MainMenu");
        menu.AddComponent<MainMenuBLL>().labelQuality = Add<UILabel>(menu, "Setting/Quality");

        new GameObject("TeachBLL").AddComponent<TeachBLL>();

        BuildWeaponRoot();
        BuildEndless();

        LoadSoundEffect sound = new GameObject("SoundEffect").AddComponent<LoadSoundEffect>();
        sound.soundEffect = Enum_SoundEffect.LevelUp;
        sound.fDelayTime = 1;
    }

    static void BuildWeaponRoot()
    {
        GameObject root = new GameObject("WeaponRoot");
        WeaponRoot weaponRoot = root.AddComponent<WeaponRoot>();
        weaponRoot.anchorRT2 = Add<AnchorRT2>(root, "AnchorRT2");
        weaponRoot.anchorRT2.labelJinBi = Add<UILabel>(root, "AnchorRT2/JinBi");
        weaponRoot.objTanHao = new GameObject[3];
        weaponRoot.lines = new WeaponLine[3];
        for (int i = 1; i <= 3; i++)
        {
            UISprite tanHao = Add<UISprite>(root, "TanHao" + i);
            tanHao.spriteName = "tanhao";
            weaponRoot.objTanHao[i - 1] = tanHao.gameObject;

            WeaponLine line = Add<WeaponLine>(root, "WeaponLine" + i);
            weaponRoot.lines[i - 1] = line;
            GameObject obj = line.gameObject;
            line.type = 2;
            // OpenView compares typeLine against the clicked number, so each line needs its own
            // value from 1 to 3.
            line.typeLine = i;
            line.weaponRoot = weaponRoot;
            line.objRoot = root;
            line.spriteIcon = Add<UISprite>(obj, "Icon");
            line.label_name = Add<UILabel>(obj, "Name");
            line.label_level = Add<UILabel>(obj, "Level");
            line.label_level_jinbi = Add<UILabel>(obj, "JinBi");
            line.label_level_gouyu = Add<UILabel>(obj, "GouYu");
            line.ButtonOne = Child(obj, "ButtonOne");
            line.l_levelup2yuan = Add<UILabel>(obj, "ButtonOne/Label");
            line.s_levelup2yuan = Add<UISprite>(obj, "ButtonOne/Sprite");
            line.s_levelup2yuan.spriteName = "btn_levelup";
            line.ButtonOneFull = Child(obj, "ButtonOneFull");
            Add<UILabel>(obj, "ButtonOneFull/Label").text = "2元满级";
            line.objOpen = Child(obj, "Open");
            line.objClose = Child(obj, "Close");
            line.objBg = Child(obj, "Bg");
            line.view2 = Child(obj, "View2");
            line.label_name2 = Add<UILabel>(obj, "View2/Name");
            line.label_level2 = Add<UILabel>(obj, "View2/Level");
            line.spriteSkillName1 = Add<UISprite>(obj, "View2/Skill1");
            line.spriteSkillName2 = Add<UISprite>(obj, "View2/Skill2");
            line.label_skill2 = Add<UILabel>(obj, "View2/Skill");
            line.view3 = Child(obj, "View3");
            line.labelArr = new[] { Add<UILabel>(obj, "View3/Now0"), Add<UILabel>(obj, "View3/Now1") };
            line.view4 = Child(obj, "View4");
            line.labelArr_right = new[] { Add<UILabel>(obj, "View4/Next0"), Add<UILabel>(obj, "View4/Next1") };
            line.labelMiaoShu_new = Add<UILabel>(obj, "View4/MiaoShu");
            // CloseView is called only after every field has been set, so that each line starts
            // collapsed.
            line.CloseView();
        }
    }

    static void BuildEndless()
    {
        GameObject root = new GameObject("AccountRoot_Endless");
        AccountRoot_Endless endless = root.AddComponent<AccountRoot_Endless>();
        // The act component sits on the same root as the result screen and is reached through
        // endless.act.
        endless.act = root.AddComponent<AccountAct_Endless>();
        endless.act.iScoreFinal = 12345;
        endless.act.iJinBi = 300;
        endless.objBeishu = Add<UILabel>(root, "Beishu").gameObject;
        // The text is set first and the object is then hidden, so "x2" only appears once something
        // activates Beishu.
        endless.objBeishu.GetComponent<UILabel>().text = "x2";
        endless.objBeishu.SetActive(false);

        AnimationEndless ani = Add<AnimationEndless>(root, "AnimationEndless");
        ani.endless = endless;
        ani.ani = ani.gameObject.AddComponent<Animator>();
        UISprite chuo = Add<UISprite>(ani.gameObject, "Chuo");
        chuo.spriteName = "chuo";
        ani.objChuo = chuo.gameObject;
        // The stamp, the final score and the coin label all start hidden, so Show prints none of
        // them until DrawScoreFinal2, AfterActShowJinBi or the animation turns them on.
        ani.objChuo.SetActive(false);
        endless.act.labelScoreFinal = Add<UILabel>(ani.gameObject, "ScoreFinal");
        ani.objFinal = endless.act.labelScoreFinal.gameObject;
        ani.objFinal.SetActive(false);
        endless.act.labelJinBi = Add<UILabel>(ani.gameObject, "JinBi");
        endless.act.labelJinBi.gameObject.SetActive(false);
    }

    /// <summary>
    /// A child (path "a/b" under parent, made where missing).
    /// </summary>
    static GameObject Child(GameObject parent, string path)
    {
        // Example: Child(obj, "View2/Name") after "View2" exists finds View2 and then makes Name
        // under it. Find looks only at direct children, so each path part is resolved one level at
        // a time.
        Transform t = parent.transform;
        foreach (string part in path.Split('/'))
        {
            Transform next = t.Find(part);
            if (next == null)
            {
                next = new GameObject(part).transform;
                next.parent = t;
            }
            t = next;
        }
        return t.gameObject;
    }

    static T Add<T>(GameObject parent, string path) where T : Component
    {
        // Each call adds a fresh component, so calling it twice with the same path puts two
        // components of type T on one object.
        return Child(parent, path).AddComponent<T>();
    }

    /// <summary>
    /// What the screen shows: each active label's text and sprite's name, by object path.
    /// </summary>
    public static string Show()
    {
        StringBuilder sb = new StringBuilder();
        // Output follows the order of the roots, then the order of the children within each root,
        // so the screen text is stable between runs.
        foreach (Transform root in EngineLoop.Roots)
        {
            Show(root, root.name, sb);
        }
        return sb.ToString();
    }

    static void Show(Transform t, string path, StringBuilder sb)
    {
        // Only the object's own flag is checked, but returning here also skips the whole subtree,
        // so children of a hidden object never print.
        if (!t.gameObject.activeSelf)
        {
            return;
        }
        UILabel label = t.GetComponent<UILabel>();
        // A label with empty text prints nothing. Newlines become a literal \n so that each widget
        // stays on one output line.
        if (label != null && label.enabled && label.text != "")
        {
            sb.AppendLine(path + ": " + label.text.Replace("\n", "\\n"));
        }
        UISprite sprite = t.GetComponent<UISprite>();
        if (sprite != null && sprite.enabled && sprite.spriteName != "")
        {
            sb.AppendLine(path + ": [" + sprite.spriteName + "]");
        }
        foreach (Transform child in t)
        {
            Show(child, path + "/" + child.name, sb);
        }
    }
}
