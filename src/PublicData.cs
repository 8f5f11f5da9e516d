/*
 * Loads the weapon table into a lookup by id and the role table into RoleData values. Both come
 * from tab-separated text assets whose first line is skipped. attrJinBi and attrGouYu read their
 * int from PlayerPrefs and save it on every set.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 公共数据: 金币和勾玉 (存档里), 装备表和角色表 (Resources 下的表, Tab 分隔, 第一行是表头)
/// </summary>
public class PublicData
{
    private static string strKeyJinBi = Enum_PlayerPrefsKey.KeyJinBi.ToString();
    private static string strKeyGouYu = Enum_PlayerPrefsKey.KeyGouYu.ToString();

    //装备编号 -> 每级一行 (第0行是1级)
    private Dictionary<int, List<string[]>> dicWeaponData = new Dictionary<int, List<string[]>>();

    public PublicData()
    {
        foreach (string[] line in LoadTable("WeaponData"))
        {
            // Column 0 is the id. Rows of one id need not be adjacent, but their order in the file
            // decides which row stands for which level.
            int id = int.Parse(line[0]);
            if (!dicWeaponData.ContainsKey(id))
            {
                dicWeaponData[id] = new List<string[]>();
            }
            dicWeaponData[id].Add(line);
        }
    }

    public int attrJinBi
    {
        // A key that was never saved reads as 0.
        get { return PlayerPrefs.GetInt(strKeyJinBi); }
        set
        {
            PlayerPrefs.SetInt(strKeyJinBi, value);
            // Each set writes the whole store to disk right away, not just the changed key.
            PlayerPrefs.Save();
        }
    }

    public int attrGouYu
    {
        get { return PlayerPrefs.GetInt(strKeyGouYu); }
        set
        {
            PlayerPrefs.SetInt(strKeyGouYu, value);
            PlayerPrefs.Save();
        }
    }

    /// <summary>
    /// 装备表的一格
    /// </summary>
    /// <param name="id">装备编号 如 102</param>
    /// <param name="row">第几行, 0 是 1 级</param>
    /// <param name="column">1名字 4技能名 5-6技能介绍 7-12属性 13金币 14勾玉</param>
    public string GetWeaponData(int id, int row, int column)
    {
        // An unknown id throws KeyNotFoundException, a row past the list throws
        // ArgumentOutOfRangeException, and a column past the cells throws
        // IndexOutOfRangeException.
        return dicWeaponData[id][row][column];
    }

    /// <summary>
    /// 角色表: 等级, 武器 外套 靴子的等级, 三件的最高等级
    /// </summary>
    public static RoleData[] LoadRoleData()
    {
        List<RoleData> list = new List<RoleData>();
        foreach (string[] line in LoadTable("RoleData"))
        {
            RoleData role = new RoleData();
            // Column 0 is not read; roleType selects a role by its position in the returned array.
            role.level = int.Parse(line[1]);
            role.levelWeapon = int.Parse(line[2]);
            role.levelCamail = int.Parse(line[3]);
            role.levelShoes = int.Parse(line[4]);
            role.iLevelWeaponMax = int.Parse(line[5]);
            role.iLevelCamailMax = int.Parse(line[6]);
            role.iLevelShoesMax = int.Parse(line[7]);
            list.Add(role);
        }
        return list.ToArray();
    }

    private static List<string[]> LoadTable(string name)
    {
        List<string[]> table = new List<string[]>();
        // Resources.Load gives null for a missing asset, so a missing table throws a
        // NullReferenceException here.
        string[] lines = Resources.Load<TextAsset>(name).text.Split('\n');
        for (int i = 1; i < lines.Length; i++)
        {
            // Blank lines, such as the one after a final newline, are skipped. Trimming '\r'
            // strips Windows line endings so the last cell still parses as a number.
            if (lines[i].Trim().Length > 0)
            {
                table.Add(lines[i].TrimEnd('\r').Split('\t'));
            }
        }
        return table;
    }
}
