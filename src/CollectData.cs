/*
 * Keeps running totals per count type. A type not yet seen starts at 0, so a first add of 1 stores
 * 1.
 */
using System.Collections.Generic;

/// <summary>
/// 任务用的计数
/// </summary>
public class CollectData
{
    public enum Enum_CountType
    {
        EquipmentUpdateTime,    //装备升级次数
    }

    public Dictionary<Enum_CountType, int> dicOtherCount = new Dictionary<Enum_CountType, int>();

    public void AddOtherCount(Enum_CountType type, int count)
    {
        int old;
        dicOtherCount.TryGetValue(type, out old);
        dicOtherCount[type] = old + count;
    }
}
