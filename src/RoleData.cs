/// <summary>
/// 一个角色的等级和装备等级 (最高 5 级).
/// 是值类型: 装备界面拿的是一份拷贝, 写回 GodBLL.roleData 才算保存.
/// </summary>
public struct RoleData
{
    public int level;           //角色等级
    public int levelWeapon;     //武器
    public int levelCamail;     //外套
    public int levelShoes;      //靴子
    public int iLevelWeaponMax;
    public int iLevelCamailMax;
    public int iLevelShoesMax;
}
