/// <summary>
/// 游戏里的文字
/// </summary>
public class Text
{
    public static string[] textPublic = new string[]
    {
        "", "", "", "", "", "", "",
        "金币不足\n是否将",   //7
    };

    //装备介绍 1武器 2外套 3靴子
    public static string[] Text_Weapon_MiaoShu = new string[]
    {
        "",
        "武器: 提升攻击和技能伤害",
        "外套: 提升防御和生命",
        "靴子: 提升速度和全体速度",
    };
}
