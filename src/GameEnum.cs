/// <summary>
/// 设备画质
/// </summary>
public enum Enum_DeviceQuality
{
    Low = 0,
    Medium = 1,
    High = 2,
}

/// <summary>
/// 存档的键
/// </summary>
public enum Enum_PlayerPrefsKey
{
    KeyQuality,     //玩家选的画质
    Key360OrderID,  //下一个订单号
    KeyJinBi,       //金币
    KeyGouYu,       //勾玉
}

/// <summary>
/// 支付结果
/// </summary>
public enum Enum_PayResult
{
    Win = 0,
    Lose = 1,
    PAYSUCCESED = Win,
}

public enum Enum_PrefabType
{
    UI,
}

public enum Enum_PrefabName
{
    SelectRoleUiRoot,
    SelectHeroRootNew,
}

public enum Enum_PoolName
{
    UI,
}

public enum Enum_RenderSetting
{
    Normal,
    SelectHero,
}

/// <summary>
/// 音效 (Resources/Sound 下同名的声音)
/// </summary>
public enum Enum_SoundEffect
{
    None,
    Click,
    LevelUp,
}
