/*
 * The equipment screen for the current role. Awake copies that role's data, and Set_TanHao marks
 * each of the three items that coins alone can level right now. Opening one line's detail view
 * closes the other lines, and ClickBack destroys the whole screen.
 */
using UnityEngine;

/// <summary>
/// 装备界面, 下面是 武器 外套 靴子 三条 WeaponLine
/// </summary>
public class WeaponRoot : MonoBehaviour
{
    public int index = 0;               //当前角色
    public RoleData roleData;           //当前角色数据的拷贝
    public GameObject[] objTanHao;      //三件装备的感叹号
    public AnchorRT2 anchorRT2;         //右上角金币
    public WeaponLine[] lines;

    private void Awake()
    {
        index = GodBLL.roleType;
        roleData = GodBLL.roleData[index];
    }

    /// <summary>
    /// 技能图标
    /// </summary>
    public string GetSkillName(int hero, int n)
    {
        return "skill_" + hero + "_" + n;
    }

    /// <summary>
    /// 现在能用金币升级的装备显示感叹号
    /// </summary>
    public void Set_TanHao()
    {
        for (int i = 0; i < objTanHao.Length; i++)
        {
            objTanHao[i].SetActive(CanLevelUpByJinBi(i + 1));
        }
    }

    bool CanLevelUpByJinBi(int line)
    {
        int level = roleData.levelWeapon;
        int max = roleData.iLevelWeaponMax;
        if (line == 2)
        {
            level = roleData.levelCamail;
            max = roleData.iLevelCamailMax;
        }
        else if (line == 3)
        {
            level = roleData.levelShoes;
            max = roleData.iLevelShoesMax;
        }
        //满级, 不能高过角色, 3级4级花钱升级
        if (level >= max || level >= roleData.level || level == 3 || level == 4)
        {
            return false;
        }
        int id = int.Parse((index + 1) + "0" + line);
        // Row "level" is one row past the current level's row, since row 0 is level 1. Its column
        // 13 is compared with the saved coins.
        return int.Parse(GodBLL.publicData.GetWeaponData(id, level, 13)) <= GodBLL.publicData.attrJinBi;
    }

    /// <summary>
    /// 返回, 离开装备界面
    /// </summary>
    public void ClickBack()
    {
        Destroy(gameObject);
    }

    #region 详细界面 只开一条
    public void OpenView1()
    {
        OpenView(1);
    }

    public void OpenView2()
    {
        OpenView(2);
    }

    public void OpenView3()
    {
        OpenView(3);
    }

    /// <summary>
    /// Closes every line except the chosen one, which keeps whatever state it had.
    /// </summary>
    void OpenView(int typeLine)
    {
        foreach (WeaponLine line in lines)
        {
            if (line.typeLine != typeLine)
            {
                line.CloseView();
            }
        }
    }
    #endregion
}
