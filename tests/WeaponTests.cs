/*
 * Exercises the equipment upgrade screen, WeaponRoot with one WeaponLine per slot of the first
 * hero. Tests read the rendered screen lines and the line fields, click upgrade buttons through
 * host commands, and answer the MessageBox that a coin shortage, the hero-level cap or a paid
 * level opens. Paid outcomes follow AndroidJavaObject.isPaid, and the saved state is checked in
 * GodBLL and the mission counters, or by reloading PlayerPrefs.
 */
using UnityEngine;
using Xunit;
using yys.Tools;

// The role table's first hero: level 4, weapon 1, coat 3, shoes 5 (all max 5); 1000 coins.
public class WeaponTests : SceneTest
{
    static WeaponRoot Root { get { return Find<WeaponRoot>("WeaponRoot"); } }

    static WeaponLine Line(int n)
    {
        return Find<WeaponLine>("WeaponLine" + n);
    }

    /// <summary>
    /// TryGetValue leaves n at 0 when the counter is missing, so no upgrades yet reads as 0.
    /// </summary>
    static int Count()
    {
        int n;
        GodBLL.missionData.dicOtherCount.TryGetValue(CollectData.Enum_CountType.EquipmentUpdateTime, out n);
        return n;
    }

    [Fact]
    public void J13_LinesShowLevelStatsAndCost()
    {
        string s = Screen;
        Assert.Contains("WeaponRoot/WeaponLine1/Icon: [EQ_101]", s);
        Assert.Contains("WeaponLine1/Name: 铁剑", s);
        Assert.Contains("WeaponLine1/Level: 1级", s);
        // Yellow ffff00 means the 1000 coins cover the cost of 100; the next test shows red ff0000
        // at 50 coins.
        Assert.Contains("WeaponLine1/JinBi: 升级所需金币\\n[ffff00]100[-]", s);
        Assert.Contains("WeaponLine1/ButtonOne/Sprite: [btn_levelup]", s);
        Assert.Contains("WeaponRoot/TanHao1: [tanhao]", s);
        Assert.Equal("10", Line(1).labelArr[0].text);
        Assert.Equal("20", Line(1).labelArr_right[0].text);
        Assert.Equal("skill_1_2", Line(1).spriteSkillName2.spriteName);
        Assert.Equal("技能1", Line(1).label_skill2.text);
        Assert.Equal(Text.Text_Weapon_MiaoShu[2], Line(2).labelMiaoShu_new.text);
        // levels 3-4 are paid: no coin cost, "2元升级", no alert mark
        Assert.Contains("WeaponLine2/ButtonOne/Label: 2元升级", s);
        Assert.DoesNotContain("WeaponLine2/JinBi", s);
        Assert.DoesNotContain("TanHao2", s);
        // maxed
        Assert.Contains("WeaponLine3/JinBi: 已满级", s);
        Assert.DoesNotContain("WeaponLine3/ButtonOne", s);
        Assert.Equal("已满级", Line(3).labelArr_right[0].text);
        Assert.DoesNotContain("TanHao3", s);
    }

    [Fact]
    public void TooFewCoins_ShowRedAndOfferThePaidMax()
    {
        GodBLL.publicData.attrJinBi = 50;
        // InitWeapon redraws the line from the new coin total of 50, below the cost of 100.
        Line(1).InitWeapon();
        Assert.Contains("WeaponLine1/JinBi: 升级所需金币\\n[ff0000]100[-]", Screen);
        Assert.DoesNotContain("TanHao1", Screen);
        Run("WeaponLine1 ClickLevelUp");
        Assert.Contains("MessageBox/Text: 金币不足", Screen);
        Assert.Contains("MessageBox/ButtonYes/Label: 确定", Screen);
        Assert.DoesNotContain("MessageBox/ButtonNo", Screen);
        // The tutorial step stays at 1 through the refused upgrade.
        Assert.Equal(1, TeachBLL.ins.iStep);
        AndroidJavaObject.isPaid = true;
        Run("MessageBox ClickYes");
        Assert.Equal(5, GodBLL.roleData[0].levelWeapon);
        Assert.Equal(50, GodBLL.publicData.attrJinBi);
    }

    [Fact]
    public void J14_CoinUpgradeSpendsCoinsAndRaisesTheLevel()
    {
        Run("WeaponLine1 ClickLevelUp");
        string s = Screen;
        // 1000 - 100 = 900 coins, and the cost at level 2 becomes 200.
        Assert.Contains("WeaponRoot/AnchorRT2/JinBi: 900", s);
        Assert.Contains("WeaponLine1/Level: 2级", s);
        Assert.Contains("WeaponLine1/JinBi: 升级所需金币\\n[ffff00]200[-]", s);
        Assert.Contains("WeaponRoot/LevelUp_TanMuEffect: [LevelUp_TanMuEffect]", s);
        Assert.Equal(2, GodBLL.roleData[0].levelWeapon);
        Assert.Equal(1, Count());
        Assert.Contains("Buy 装备升级 1 100", Umeng.Analytics.events);
        Assert.Equal(1, TeachBLL.ins.iStep);
        // Reloading PlayerPrefs from its file shows the 900 coins were saved, not only held in
        // memory.
        PlayerPrefs.Reload();
        Assert.Equal(900, GodBLL.publicData.attrJinBi);
    }

    [Fact]
    public void CoinUpgrade_OnLowQuality_ShowsAToast()
    {
        Run("AndroidObject SetQuality Low");
        Run("WeaponLine1 ClickLevelUp");
        Assert.Contains("ClickShowView: 装备升级成功", Screen);
        Assert.DoesNotContain("LevelUp_TanMuEffect", Screen);
        // The toast is gone after 1.5 seconds of frames.
        Run("wait 1.5");
        Assert.DoesNotContain("ClickShowView", Screen);
    }

    [Fact]
    public void MaxedSlot_OnlyToasts()
    {
        Run("WeaponLine3 ClickLevelUp");
        Run("WeaponLine3 ClickLevelUpMax");
        Assert.Contains("ClickShowView: 该装备已满级", Screen);
        Assert.DoesNotContain("MessageBox", Screen);
        // A maxed slot starts no payment, so TalkingData records nothing.
        Assert.Empty(TalkingData.events);
    }

    [Fact]
    public void AtTheHeroLevel_OffersPaidMaxOrHeroSelection()
    {
        // With the hero at level 1, the weapon at level 1 may not rise, so the cap box opens.
        Root.roleData.level = 1;
        Line(1).InitWeapon();
        Run("WeaponLine1 ClickLevelUp");
        Assert.Contains("MessageBox/Text: 装备等级不能高过该斗士等级\\n是否前去升级角色", Screen);
        Assert.Contains("MessageBox/ButtonYes/Label: 2元满级", Screen);
        Assert.Contains("MessageBox/ButtonNo/Label: 升级角色", Screen);
        Assert.Equal(1, GodBLL.roleData[0].levelWeapon);
        AndroidJavaObject.isPaid = true;
        Run("MessageBox ClickYes");
        Assert.Equal(5, GodBLL.roleData[0].levelWeapon);
    }

    [Theory]
    [InlineData(true, 4)]
    [InlineData(false, 3)]
    public void J15_PaidOneLevel(bool paid, int level)
    {
        // The coat at 3 goes to 4 for 2 yuan through the box's ButtonNo labelled 升级; unpaid, it
        // stays at 3, and the coins stay at 1000 either way.
        AndroidJavaObject.isPaid = paid;
        Run("WeaponLine2 ClickLevelUp");
        Assert.Contains("MessageBox/Text: 升级[ff0000]布衣[-]到[ff0000]4[-]级，需要[ff0000]2[-]元", Screen);
        Assert.Contains("MessageBox/ButtonNo/Label: 升级", Screen);
        Run("MessageBox ClickNo");
        Assert.Equal(level, GodBLL.roleData[0].levelCamail);
        Assert.Contains("WeaponLine2/Level: " + level + "级", Screen);
        Assert.Equal(paid, Umeng.Analytics.events.Contains("Pay 2 装备升级 1 0"));
        Assert.Equal(1000, GodBLL.publicData.attrJinBi);
    }

    /// <summary>
    /// The paid max works from the weapon line's own button (slot 1) or from the yes button of the
    /// coat's paid-level box (slot 2).
    /// </summary>
    [Theory]
    [InlineData(1, "WeaponLine1 ClickLevelUpMax")]
    [InlineData(2, "MessageBox ClickYes")]
    public void J16_PaidMaxJumpsToTheSlotMax(int slot, string buy)
    {
        AndroidJavaObject.isPaid = true;
        Run("WeaponLine2 ClickLevelUp");
        Run(buy);
        Assert.Equal(5, Line(slot).levelCurr);
        Assert.Equal(5, slot == 1 ? GodBLL.roleData[0].levelWeapon : GodBLL.roleData[0].levelCamail);
        Assert.Contains("WeaponLine" + slot + "/JinBi: 已满级", Screen);
        Assert.Equal(4, Count());
        Assert.Contains("Pay 2 装备满级 1 0", Umeng.Analytics.events);
    }

    [Fact]
    public void PaidMax_OnAPersonalLine_DoesNothing()
    {
        // Type 1 makes this a personal line, on which the paid max starts no payment.
        Line(1).type = 1;
        Run("WeaponLine1 ClickLevelUpMax");
        Assert.Empty(TalkingData.events);
    }

    /// <summary>
    /// iZhuangBeiState decides where the No answer leads. State 1 opens no hero selection; states
    /// 2, 3 and 0 open it and set iSelectRoleState to 5, 6 and 4. Only state 0 keeps WeaponRoot
    /// alive, inactive and listed in Footprint_CS.listFoot; the other states destroy it.
    /// </summary>
    [Theory]
    [InlineData(1, 0)]
    [InlineData(2, 5)]
    [InlineData(3, 6)]
    [InlineData(0, 4)]
    public void J17_ToHeroSelection(int state, int selectRoleState)
    {
        ConstValue.iZhuangBeiState = state;
        ConstValue.iSelectRoleState = 0;
        // Kept before the click so the root can still be checked once Find no longer finds it.
        GameObject root = GameObject.Find("WeaponRoot");
        Root.roleData.level = 1;
        Line(1).InitWeapon();
        Run("WeaponLine1 ClickLevelUp");
        Run("MessageBox ClickNo");
        SelectRoleUiRoot select = Object.FindObjectOfType<SelectRoleUiRoot>();
        Assert.Equal(state != 1, select != null);
        if (select != null)
        {
            Assert.Equal(4000, select.objHero3D.transform.localPosition.x);
            Assert.Equal(Enum_RenderSetting.SelectHero, GodBLL.renderSetting);
        }
        Assert.Equal(selectRoleState, ConstValue.iSelectRoleState);
        Assert.Null(GameObject.Find("WeaponRoot"));
        Assert.Equal(state == 0, (bool)root);
        Assert.Equal(state == 0, Footprint_CS.listFoot.Contains(root));
    }

    [Fact]
    public void J18_DetailViewOpensOneLineAtATime()
    {
        // Opening one line's detail view closes any other, CloseView closes all, and a maxed line
        // shows 已满级 as its next value.
        Run("WeaponLine1 ShowBackGroud1");
        Assert.Contains("WeaponLine1/View3/Now0: 10", Screen);
        Assert.Contains("WeaponLine1/View4/Next0: 20", Screen);
        Run("WeaponLine2 ShowBackGroud2");
        Assert.DoesNotContain("WeaponLine1/View", Screen);
        Assert.Contains("WeaponLine2/View3/Now0: 24", Screen);
        Run("WeaponLine2 CloseView");
        Assert.DoesNotContain("/View", Screen);
        Run("WeaponLine3 OpenView");
        Assert.Contains("WeaponLine3/View4/Next0: 已满级", Screen);
    }
}
