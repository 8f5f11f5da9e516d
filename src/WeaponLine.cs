/*
 * Drives one equipment slot (weapon, coat or boots) on a character's equipment panel: it reads the
 * slot's level from weaponRoot.roleData, fills icon, name and stat labels from
 * GodBLL.publicData.GetWeaponData rows, and handles upgrade clicks. InitWeapon must run
 * JudgeLevel, then InitData, then InitArr, because InitData reads the levelCurr that JudgeLevel
 * copies, and OneButtonFull reads the isFullLevel that DrawRight sets. An upgrade is paid either
 * in coins (AddLevelArr, one level) or through AndroidManager.Pay, whose callbacks raise the slot
 * by one level or to its maximum. After a raise, roleData is written back into GodBLL.roleData and
 * the panel is redrawn. The pay-id fields are set before each Pay call and read again in the
 * callbacks.
 */
using System;
using System.Collections.Generic;
using yys.Tools;
using UnityEngine;

public class WeaponLine : MonoBehaviour
{
    /// <summary>
    /// With 2, InitData shows the description text, DrawLabelGouYu shows fixed text, and
    /// ClickLevelUpMax goes straight to the full-level purchase; any other value makes
    /// ClickLevelUpMax do nothing after its max check.
    /// </summary>
    public int type = 1;    //类型   1个人装备        2图鉴装备
    /// <summary>
    /// Copied from roleData by JudgeLevel and 1-based: data rows are read at levelCurr - 1 for the
    /// current level and at levelCurr for the next one.
    /// </summary>
    public int levelCurr = 1;
    /// <summary>
    /// Chooses which roleData level and max fields apply and which data columns are read; also used
    /// as index typeLine - 1 into weaponRoot.objTanHao and as a direct index into
    /// Text_Weapon_MiaoShu. Values outside 1..3 make JudgeLevel log an error and IsLevelMax return
    /// true.
    /// </summary>
    public int typeLine = 0;    //  类型  1武器      2外套      3靴子
    public WeaponRoot weaponRoot;
    public GameObject objRoot;
    public GameObject objLine;
    //1  显示升级一下界面   2 满级界面
    public GameObject view1;

    public GameObject view2;
    public GameObject view3;
    public GameObject view4;

    /// <summary>
    /// 0 代表 武器攻击       外套防御        靴子 速度
    /// 1 代表  技能影响伤害      生命        全体速度
    /// </summary>
    public UILabel[] labelArr;
    /// <summary>
    /// Shows the next level's values, or the full-level text once IsLevelMax holds.
    /// </summary>
    public UILabel[] labelArr_right;

    public GameObject objOpen;
    public GameObject objClose;
    public GameObject objBg;

    public UISprite spriteIcon;
    public UISprite spriteSkillName1;
    public UISprite spriteSkillName2;
    public UILabel label_name;
    public UILabel label_level;
    public UILabel label_name2;
    public UILabel label_level2;
    public UILabel label_skill2;
    public UILabel label_level_jinbi;
    public UILabel label_level_gouyu;

    string str_skill_name1 = "";
    string str_skill_name2 = "";
    string str_skill_text1 = "";
    string str_skill_text2 = "";

    public GameObject ButtonOneFull;
    public GameObject ButtonOne;

    /// <summary>
    /// Holds the composed equipment id set by InitData; DrawLabelJinBi and DrawLabelGouYu read it,
    /// so InitData must have run before them.
    /// </summary>
    private int id_Data = 101;

    /// <summary>
    /// Set just before each Pay call; the callbacks then report ID_androidPay through UM_Pay, so it
    /// must match the purchase that was started.
    /// </summary>
    private SomeCode.Enum_PayCodeType ID_SomeCode = SomeCode.Enum_PayCodeType.装备升级;
    private AndroidManager.Enum_PayID ID_androidPay = AndroidManager.Enum_PayID.装备升级;

    /// <summary>
    /// True only while the slot level is below the character level; set by JudgeLevel.
    /// </summary>
    public bool isCanLevelUp = false;

    //是否已经满级了
    private bool isFullLevel = false;
    public bool isOpen = false;
    /// <summary>
    /// Coin cost of the next level, refreshed only by DrawLabelJinBi when the slot is not at max;
    /// ClickLevelUp compares against this cached value.
    /// </summary>
    int jinbi_Need = 0;
    int gouyu_Need = 0;


    public UILabel labelMiaoShu_new;
    public UILabel l_levelup2yuan;
    public UISprite s_levelup2yuan;


    void Start()
    {
        InitWeapon();
    }
    /// <summary>
    /// b true shows the label with the paid-upgrade text and hides the sprite. JudgeLevel passes
    /// true from level 3 upward, the same levels where ClickLevelUp switches to the paid prompt.
    /// </summary>
    void ShowButton(bool b)
    {
        l_levelup2yuan.gameObject.SetActive(b);
        s_levelup2yuan.gameObject.SetActive(!b);
        if (b)
        {
            l_levelup2yuan.text = "2元升级";
        }
    }

    /// <summary>
    /// The order matters: levelCurr must be set before data rows are read, and DrawRight sets
    /// isFullLevel before OneButtonFull uses it.
    /// </summary>
    public void InitWeapon()
    {
        JudgeLevel();
        InitData();
        InitArr();
    }
    /// <summary>
    /// At full level it hides the gem label and both upgrade buttons and moves the coin label from
    /// y 55 down to y 15.
    /// </summary>
    void OneButtonFull()
    {
        label_level_gouyu.gameObject.SetActive(!isFullLevel);
        ButtonOneFull.SetActive(!isFullLevel);
        ButtonOne.SetActive(!isFullLevel);

        Vector3 v = new Vector3(0, 55, 0);
        if (isFullLevel)
        {
            v = new Vector3(0, 15, 0);

        }
        label_level_jinbi.transform.localPosition = v;
    }
    public void InitData()
    {
        // Composes the id as text: index 0 and typeLine 2 give "1" + "0" + "2" = "102", so the
        // icon is "EQ_102" and the data id is 102; index 9 and typeLine 1 give "1001".
        string type_Line = (weaponRoot.index + 1) + "0" + typeLine;

        //图片
        spriteIcon.spriteName = "EQ_" + type_Line;

        //名字
        int d = int.Parse(type_Line);
        id_Data = d;
        // Column 1 is the name; at levelCurr 1 this reads row 0.
        label_name.text = GodBLL.publicData.GetWeaponData(d, (levelCurr - 1), 1);
        label_level.text = levelCurr + "级";

        label_name2.text = label_name.text;
        label_level2.text = label_level.text;

        if (type == 2)
        {

            // Indexed by typeLine itself (1..3), not typeLine - 1.
            labelMiaoShu_new.text = Text.Text_Weapon_MiaoShu[typeLine];
        }
        //技能图标和名字
        if (typeLine == 1)
        {
            // Only the weapon slot shows skill sprites; GetSkillName takes the 1-based role
            // number. MakePixelPerfect resizes each sprite after its name changes.
            spriteSkillName1.spriteName = weaponRoot.GetSkillName(weaponRoot.index + 1, 1);
            spriteSkillName2.spriteName = weaponRoot.GetSkillName(weaponRoot.index + 1, 2);
            spriteSkillName1.MakePixelPerfect();
            spriteSkillName2.MakePixelPerfect();
            label_skill2.text = GodBLL.publicData.GetWeaponData(d, (levelCurr - 1), 4);
        }

        //技能介绍

        str_skill_name1 = GodBLL.publicData.GetWeaponData(d, (levelCurr - 1), 4);
        // Both skill names come from column 4; the two descriptions come from columns 5 and 6 of
        // the current row.
        str_skill_text1 = GodBLL.publicData.GetWeaponData(d, (levelCurr - 1), 5);

        str_skill_name2 = GodBLL.publicData.GetWeaponData(d, (levelCurr - 1), 4);
        str_skill_text2 = GodBLL.publicData.GetWeaponData(d, (levelCurr - 1), 6);

        //金币

        DrawLabelJinBi();

    }
    //绘制需要升级的金币
    void DrawLabelJinBi()
    {
        // At max it shows the full-level text and hides this slot's marker in
        // weaponRoot.objTanHao; otherwise the cost comes from row levelCurr, column 13. For
        // example, at level 2 row 2 holds the cost of reaching level 3.
        if (IsLevelMax())
        {
            label_level_jinbi.gameObject.SetActive(true);
            label_level_jinbi.text = "已满级";
            weaponRoot.objTanHao[typeLine - 1].SetActive(false);
        }
        else
        {

            jinbi_Need = int.Parse(GodBLL.publicData.GetWeaponData(id_Data, levelCurr, 13));

            weaponRoot.Set_TanHao();
            // A balance equal to the cost counts as affordable and is shown in yellow.
            if (jinbi_Need <= GodBLL.publicData.attrJinBi)
            {
                //金币足够
                SetJinBiColor(true, jinbi_Need);
            }
            else
            {
                //不足 显示红色
                SetJinBiColor(false, jinbi_Need);
            }
        }
    }

    //设置颜色

    public void SetJinBiColor(bool isYellow, int jinbi_Need)
    {
        // A zero or negative cost returns at once and leaves the label text unchanged. The
        // parameter hides the field of the same name.
        if (jinbi_Need <= 0)
        {
            return;
        }
        if (isYellow)
        {
            // Wraps the number in an NGUI color tag; "[-]" ends the color.
            label_level_jinbi.text = "升级所需金币\n" + ConstValue.strColor_yellow + jinbi_Need + "[-]";
        }
        else
        {
            label_level_jinbi.text = "升级所需金币\n" + ConstValue.strColor_red + jinbi_Need + "[-]";

        }

        // At levels 3 and 4 the coin label is hidden, since ClickLevelUp sends those upgrades to
        // the paid prompt; at 5 the full-level text replaces the cost just written.
        if (levelCurr == 3 || levelCurr == 4)
        {
            label_level_jinbi.gameObject.SetActive(false);

        }
        else if (levelCurr == 5)
        {
            label_level_jinbi.gameObject.SetActive(true);

            label_level_jinbi.text = "已满级";
        }


    }

    //绘制需要升满级当前武器的勾玉
    void DrawLabelGouYu()
    {
        // Type 2 shows fixed text and leaves gouyu_Need unchanged.
        if (type == 2)
        {
            label_level_gouyu.text = "满级5级";
            return;
        }
        // Reset before summing so that repeated draws do not add up.
        gouyu_Need = 0;
        if (IsLevelMax())
        {
            label_level_gouyu.text = "已满级";
        }
        else
        {
            switch (typeLine)
            {
                case 1:
                    // Sums column 14 over rows levelCurr up to max - 1, one row for each remaining
                    // level. Example: at level 2 with max 5, rows 2, 3 and 4 are added, the costs
                    // of reaching levels 3, 4 and 5.
                    for (int i = levelCurr; i < weaponRoot.roleData.iLevelWeaponMax; i++)
                    {
                        gouyu_Need += int.Parse(GodBLL.publicData.GetWeaponData(id_Data, i, 14));
                    }
                    break;
                case 2:
                    for (int i = levelCurr; i < weaponRoot.roleData.iLevelCamailMax; i++)
                    {
                        gouyu_Need += int.Parse(GodBLL.publicData.GetWeaponData(id_Data, i, 14));
                    }
                    break;
                case 3:
                    for (int i = levelCurr; i < weaponRoot.roleData.iLevelShoesMax; i++)
                    {
                        gouyu_Need += int.Parse(GodBLL.publicData.GetWeaponData(id_Data, i, 14));
                    }

                    break;
            }

            // As with coins, an equal balance counts as affordable.
            if (gouyu_Need <= GodBLL.publicData.attrGouYu)
            {
                label_level_gouyu.text = "一键满级所需勾玉\n" + ConstValue.strColor_yellow + gouyu_Need + "[-]";
            }
            else
            {
                label_level_gouyu.text = "一键满级所需勾玉\n" + ConstValue.strColor_red + gouyu_Need + "[-]";

            }


        }
    }

    //绘制左右属性
    public void InitArr()
    {
        // Uses the same id composition as InitData; DrawLeft shows the current level and DrawRight
        // the next.
        string type_Line = (weaponRoot.index + 1) + "0" + typeLine;

        int d = int.Parse(type_Line);
        DrawLeft(d);
        DrawRight(d);

    }

    //绘制左对齐
    void DrawLeft(int ID)
    {

        // Column pairs by slot: weapon 9 and 12, coat 7 and 10, boots 8 and 11, read from the
        // current row. Any other typeLine leaves the labels unchanged.
        if (typeLine == 1)
        {//武器
            labelArr[0].text = GodBLL.publicData.GetWeaponData(ID, (levelCurr - 1), 9);
            labelArr[1].text = GodBLL.publicData.GetWeaponData(ID, (levelCurr - 1), 12);
        }
        else if (typeLine == 2)
        {
            //外套
            labelArr[0].text = GodBLL.publicData.GetWeaponData(ID, (levelCurr - 1), 7);
            labelArr[1].text = GodBLL.publicData.GetWeaponData(ID, (levelCurr - 1), 10);

        }
        else if (typeLine == 3)
        {
            //鞋子
            labelArr[0].text = GodBLL.publicData.GetWeaponData(ID, (levelCurr - 1), 8);
            labelArr[1].text = GodBLL.publicData.GetWeaponData(ID, (levelCurr - 1), 11);
        }
    }

    //绘制右对齐
    void DrawRight(int ID)
    {
        // Sets isFullLevel, which OneButtonFull reads at the end of this method.
        if (IsLevelMax())
        {
            isFullLevel = true;
            //已满级
            labelArr_right[0].text = "已满级";
            labelArr_right[1].text = "已满级";
        }
        else
        {
            isFullLevel = false;
            // Uses the same column pairs as DrawLeft, but from row levelCurr, the next level.
            if (typeLine == 1)
            {
                //武器
                labelArr_right[0].text = GodBLL.publicData.GetWeaponData(ID, (levelCurr), 9);
                labelArr_right[1].text = GodBLL.publicData.GetWeaponData(ID, (levelCurr), 12);
            }
            else if (typeLine == 2)
            {
                //外套
                labelArr_right[0].text = GodBLL.publicData.GetWeaponData(ID, (levelCurr), 7);
                labelArr_right[1].text = GodBLL.publicData.GetWeaponData(ID, (levelCurr), 10);

            }
            else if (typeLine == 3)
            {
                //鞋子
                labelArr_right[0].text = GodBLL.publicData.GetWeaponData(ID, (levelCurr), 8);
                labelArr_right[1].text = GodBLL.publicData.GetWeaponData(ID, (levelCurr), 11);
            }
        }
        OneButtonFull();


    }

    //判断是否可以升级武器等级
    public void JudgeLevel()
    {
        // Equipment may only rise while it is below the character level: with role level 4 and
        // weapon level 4, isCanLevelUp becomes false. The default case leaves both fields
        // unchanged.
        switch (typeLine)
        {
            case 1:
                levelCurr = weaponRoot.roleData.levelWeapon;
                isCanLevelUp = levelCurr < weaponRoot.roleData.level ? true : false;
                break;

            case 2:
                levelCurr = weaponRoot.roleData.levelCamail;
                isCanLevelUp = levelCurr < weaponRoot.roleData.level ? true : false;
                break;
            case 3:
                levelCurr = weaponRoot.roleData.levelShoes;
                isCanLevelUp = levelCurr < weaponRoot.roleData.level ? true : false;
                break;

            default:
                Debug.LogError("严重错误");
                break;
        }

        // Shows the paid-upgrade label from level 3 upward.
        ShowButton(levelCurr < 3 ? false : true);
    }


    //跳转到角色界面
    void DelToRole()
    {
        // State 1 returns through weaponRoot. Otherwise it spawns the role selection UI and a hero
        // model placed at (4000, 4000). If the first prefab comes back null, only the logs run.
        if (ConstValue.iZhuangBeiState == 1)
        {
            weaponRoot.ClickBack();
        }
        else
        {
            Transform objPrefab = ConstTools.NewPrefab(Enum_PrefabName.SelectRoleUiRoot.ToString(), Enum_PrefabType.UI, Enum_PoolName.UI.ToString());
            Debug.Log("ClickSelectHero-----objPrefab: " + objPrefab);
            Debug.Log("yys.Tools.ConstValue.iZhuangBeiState: " + ConstValue.iZhuangBeiState);
            if (objPrefab)
            {
                Transform objHero = ConstTools.NewPrefab(Enum_PrefabName.SelectHeroRootNew.ToString(), Enum_PrefabType.UI, Enum_PoolName.UI.ToString());
                objHero.localPosition = new Vector3(4000, 4000, 0);
                GodBLL.SetRenderSetting(Enum_RenderSetting.SelectHero);

                objPrefab.GetComponent<SelectRoleUiRoot>().InitHero3D(objHero.gameObject);
                // States 2 and 3 set select states 5 and 6 and destroy this panel's root; any
                // other state sets 4 and keeps the root, pressing it into Footprint_CS before
                // hiding it.
                if (ConstValue.iZhuangBeiState == 2)
                {
                    ConstValue.iSelectRoleState = 5;
                    GameObject.Destroy(objRoot.gameObject);
                }
                else if (ConstValue.iZhuangBeiState == 3)
                {
                    ConstValue.iSelectRoleState = 6;
                    GameObject.Destroy(objRoot.gameObject);
                }
                else
                {
                    ConstValue.iSelectRoleState = 4;
                    Footprint_CS.isOpenFoot = true;
                    Footprint_CS.PressIn(objRoot);
                    objRoot.SetActive(false);
                }
            }
        }

    }




    //一键满级
    void ShowOneKeyFull()
    {
        // Used as the yes action of the level-cap message box; ClickLevelUpMax only starts a
        // purchase when type is 2.
        Debug.Log("ShowOneKeyFull");
        ClickLevelUpMax();
    }

    //点击升级按钮
    public void ClickLevelUp()
    {
        Debug.Log("ClickLevelUp-------levelCurr: " + levelCurr);
        // Checks run in order: already at max, then above the character level, then paid levels 3
        // and 4, then the coin path.
        if (IsLevelMax())
        {
            ConstTools.ClickShowView("该装备已满级", 1.5f, 2);
            return;
        }

        if (!isCanLevelUp)
        {
            // Offers a full-level purchase or a jump to the character screen through DelToRole.
            Transform trans = MessageBox.ShowMessageBox(MessageBox.Enum_Type.ButtonYesNo_Close,
                "装备等级不能高过该斗士等级\n是否前去升级角色", ShowOneKeyFull, DelToRole);

            MessageBox.SetMessageBox(trans, MessageBox.Enum_ButtonFlash.None,
                "2元满级", "升级角色", "zjm-an-z1", "zjm-an-z2", "zjm-an-z1", "zjm-an-z2");
            return;
        }

        string Str = string.Empty;
        //4级5级时
        if (levelCurr == 3 || levelCurr == 4)
        {
            Str = "升级" + ConstValue.strColor_red + label_name.text + "[-]" +
                "到" + ConstValue.strColor_red + (levelCurr + 1) + "[-]" + "级，需要" +
                ConstValue.strColor_red + 2 + "[-]" + "元";
            MessageBox.xianShi_type = MessageBox.Enum_XianShi_Type.ButtonLeft;

            Transform trans = MessageBox.ShowMessageBox(MessageBox.Enum_Type.ButtonYesNo_Close, Str,
                                                        BuyOk, BuyOk_1);
            MessageBox.SetMessageBox(trans, MessageBox.Enum_ButtonFlash.None, "2元满级", "升级",
                "zjm-an-z1", "zjm-an-z2", "zjm-an-z1", "zjm-an-z2");
            return;
        }



        // jinbi_Need is the value cached by the last DrawLabelJinBi, not a fresh read.
        int jinbi_Have = GodBLL.publicData.attrJinBi;
        Debug.Log("当前装备编号: " + id_Data + "   所点击的装备的等级：" + levelCurr +
                   "   当前拥有金币: " + jinbi_Have + "    所需金币: " + jinbi_Need);

        if (jinbi_Have < jinbi_Need)
        {
            // With too few coins, only the full-level purchase is offered; BuyOk sets these same
            // ids again before paying.
            ID_androidPay = AndroidManager.Enum_PayID.装备满级;
            ID_SomeCode = SomeCode.Enum_PayCodeType.装备满级;

            //钱不足
            Debug.Log("金币不足");//可以花钱
            Transform trans = MessageBox.ShowMessageBox(MessageBox.Enum_Type.ButtonOK_Close,
                                                        Text.textPublic[7] + "该装备升到满级\n花费[ff0000]2元[-]\n确定购买升级?", BuyOk);
            MessageBox.SetMessageBox(trans, MessageBox.Enum_ButtonFlash.None, "确定", string.Empty, "zjm-an-z1", "zjm-an-z2");
        }
        else
        {
            //扣除相应金币
            GodBLL.publicData.attrJinBi -= jinbi_Need;
            weaponRoot.anchorRT2.DrawJinBi();


            AndroidManager.UM_Buy(AndroidManager.Enum_PayID.装备升级, 1, jinbi_Need);

            // Both branches raise the level; low-quality devices get a text toast instead of the
            // effect.
            if (GodBLL.quality == Enum_DeviceQuality.Low)
            {
                ConstTools.ClickShowView("装备升级成功", 1.5f, 2);
                AddLevelArr(typeLine.ToString());
            }
            else
            {
                ConstTools.LevelUp_TanMuEffect(objRoot.transform);
                AddLevelArr(typeLine.ToString());
            }


        }

        // The tutorial advances after every click that reaches this point, including the
        // insufficient-coin prompt.
        if (TeachBLL.ins != null)
        {
            TeachBLL.ins.NextStep();
        }
    }


    //升一级
    void CallPayCallBack_Up_1(List<System.Object> list, Enum_PayResult result)
    {
        // On success it raises one level, then reports the payment with the ID_androidPay set by
        // the caller; on failure nothing changes.
        if (result == Enum_PayResult.PAYSUCCESED)
        {
            Debug.Log("购买成功 2元升级");
            if (GodBLL.quality == Enum_DeviceQuality.Low)
            {
                ConstTools.ClickShowView("装备升级成功", 1.5f, 2);
                AddLevelArr(typeLine.ToString());
            }
            else
            {
                ConstTools.LevelUp_TanMuEffect(objRoot.transform);
                AddLevelArr(typeLine.ToString());
            }
            AndroidManager.UM_Pay(ID_androidPay, 2, 1, 0);
        }
        else
        {
            Debug.Log("----------------购买失败");
            //失败
        }

    }


    //升整级
    void CallPayCallBack_Up(List<System.Object> list, Enum_PayResult result)
    {
        // On success it raises the slot straight to its maximum; on failure nothing changes.
        if (result == Enum_PayResult.PAYSUCCESED)
        {
            Debug.Log("购买成功");
            if (GodBLL.quality == Enum_DeviceQuality.Low)
            {
                ConstTools.ClickShowView("装备升级成功", 1.5f, 2);
                AddLevelArr_Max(typeLine.ToString());
            }
            else
            {
                ConstTools.LevelUp_TanMuEffect(objRoot.transform);
                AddLevelArr_Max(typeLine.ToString());
            }
            AndroidManager.UM_Pay(ID_androidPay, 2, 1, 0);

        }
        else
        {
            Debug.Log("----------------购买失败");
            //失败
        }
    }


    //个人升级
    void BuyOk_1()
    {//升级 
        Debug.Log("进入SDK 2元升1级 真机测试");
        // Sets both ids before Pay so that the callback reports the one-level purchase.
        ID_androidPay = AndroidManager.Enum_PayID.装备升级;
        ID_SomeCode = SomeCode.Enum_PayCodeType.装备升级;
        AndroidManager.Pay(ID_SomeCode, string.Empty, CallPayCallBack_Up_1);


    }


    //满级 
    void BuyOk()
    {
        Debug.Log("进入SDK  2元满级-------真机测试");
        // Sets both ids before Pay so that the callback reports the full-level purchase.
        ID_androidPay = AndroidManager.Enum_PayID.装备满级;
        ID_SomeCode = SomeCode.Enum_PayCodeType.装备满级;
        AndroidManager.Pay(ID_SomeCode, string.Empty, CallPayCallBack_Up);

    }
    //点击一键满级
    public void ClickLevelUpMax()
    {

        // Any type other than 2 does nothing after this check.
        if (IsLevelMax())
        {
            ConstTools.ClickShowView("该装备已满级", 1.5f, 2);
            return;
        }

        //新版装备界面
        if (type == 2)
        {
            ID_androidPay = AndroidManager.Enum_PayID.装备满级;
            ID_SomeCode = SomeCode.Enum_PayCodeType.装备满级;
            Debug.Log("新的装备界面" + "ID_androidPay: " + ID_androidPay + "  ID_SomeCode: " + ID_SomeCode);
            BuyOk();
            return;
        }
    }

    //添加一级装备
    void AddLevelArr(string type)
    {
        // The string parameter is parsed back into typeLine, then the matching roleData level is
        // raised by one.
        typeLine = int.Parse(type);
        switch (typeLine)
        {
            case 1:
                weaponRoot.roleData.levelWeapon += 1;
                break;

            case 2:
                weaponRoot.roleData.levelCamail += 1;
                break;
            case 3:
                weaponRoot.roleData.levelShoes += 1;
                break;
        }
        Debug.Log("AddLevelArr <<<<<<<<<<<<");
        //记录任务武器获得计数
        GodBLL.missionData.AddOtherCount(CollectData.Enum_CountType.EquipmentUpdateTime, 1);

        // Writes roleData back into the shared role array before InitWeapon redraws from it.
        GodBLL.roleData[(int)GodBLL.roleType] = weaponRoot.roleData;
        InitWeapon();
        SaveArrData(typeLine);
        DrawLabelJinBi();
    }

    //添加满级装备
    void AddLevelArr_Max(string type)
    {
        // Raises the slot straight to its max field.
        typeLine = int.Parse(type);
        switch (typeLine)
        {
            case 1:
                weaponRoot.roleData.levelWeapon = weaponRoot.roleData.iLevelWeaponMax;
                break;

            case 2:
                weaponRoot.roleData.levelCamail = weaponRoot.roleData.iLevelCamailMax;
                break;
            case 3:
                weaponRoot.roleData.levelShoes = weaponRoot.roleData.iLevelShoesMax;
                break;
        }

        //记录任务武器获得计数
        GodBLL.missionData.AddOtherCount(CollectData.Enum_CountType.EquipmentUpdateTime, 4);
        GodBLL.roleData[(int)GodBLL.roleType] = weaponRoot.roleData;
        InitWeapon();
        SaveArrData(typeLine);
    }

    //储存
    void SaveArrData(int line)
    {
    }

    /// <summary>
    /// Reads the roleData level rather than levelCurr, so it reflects a purchase before the redraw;
    /// "&gt;=" treats any level above max as full. An unknown typeLine returns true, which blocks
    /// every upgrade path.
    /// </summary>
    bool IsLevelMax()
    {
        switch (typeLine)
        {
            case 1:
                return (weaponRoot.roleData.levelWeapon >= weaponRoot.roleData.iLevelWeaponMax);

            case 2:
                return (weaponRoot.roleData.levelCamail >= weaponRoot.roleData.iLevelCamailMax);

            case 3:
                return (weaponRoot.roleData.levelShoes >= weaponRoot.roleData.iLevelShoesMax);

            default:
                Debug.LogError("严重错误");
                return true;
        }
    }

    public void test()
    {

    }
    //关闭详细界面
    public void CloseView()
    {
        // Hides the three detail views and background, and swaps the open and close markers.
        isOpen = false;
        view2.SetActive(false);
        view3.SetActive(false);
        view4.SetActive(false);
        objBg.SetActive(false);
        objClose.SetActive(true);
        objOpen.SetActive(false);
    }
    //显示详细界面
    public void OpenView()
    {
        // Reverse of CloseView.
        isOpen = true;
        view2.SetActive(true);
        view3.SetActive(true);
        view4.SetActive(true);
        objBg.SetActive(true);
        objClose.SetActive(false);
        objOpen.SetActive(true);
    }
    public void ShowBackGroud1()
    {
        // weaponRoot opens its matching panel first, then this slot's details are shown.
        weaponRoot.OpenView1();
        OpenView();
    }

    public void ShowBackGroud2()
    {
        weaponRoot.OpenView2();
        OpenView();
    }

    public void ShowBackGroud3()
    {
        weaponRoot.OpenView3();
        OpenView();
    }
}
