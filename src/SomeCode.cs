using UnityEngine;
using GameRanking.Pack;
using dradevan.Tools;

/// <summary>
/// 一些固定的写死了的不会变化的变量
/// </summary>
public class SomeCode:MonoBehaviour
{
    /// <summary>
    /// 支付点枚举
    /// </summary>
    public enum Enum_PayCodeType
    {
        购买陀神 = 0,
        斗士满级 = 1,
        装备升级 = 2,
        装备满级 = 3,
        购买重生御守 = 4,
        道具满级 = 5,
        土豪大礼包 = 6,
        超值大礼包 = 7,
        解锁关卡 = 8,
        购买复活 = 9,
        跳过任务 = 10,
        购买铸甲结晶 = 11,
        购买生命饭团 = 12,
        购买觉醒之剑 = 13,
        满血复活大礼包 = 14,
        购买道具 = 15,
        购买角色6 = 16,
        购买角色8 = 17,
        体验礼包 = 18,
        元旦礼包 = 19,
    } //给用户分配的支付点


    public const string strAppID = "YOUR_APP_ID";
    public const string strAppKey = "YOUR_APP_KEY";

    public const string strSKShangHuKey = "YOUR_SK_MERCHANT_KEY";
    public const string strSKAppID = "YOUR_SK_APP_ID";


    public static int[] arrRMB = new int[]
        {
            0,
            8, //购买陀神 0
            5, //斗士满级 1
            10, //装备升级 2
            0, //装备满级 3
            4, //购买重生御守 4
            29, //道具满级 5
            0,
            2, //土豪大礼包 6
            2, //超值大礼包 7
            2, //解锁关卡 8
            0, //购买复活 9
            0, //跳过任务 10
            0, //购买铸甲结晶 11
            8, //购买生命饭团 12
            2, //购买觉醒之剑 13
            10, // 满血复活大礼包 14
            15, //购买道具 15
            1,
            12,
        };

    //计费失败后的使用的渠道序号
    public static int[] arrSKCodeIndex = new int[] 
    { 0,
      1, //购买陀神 0
      2, //斗士满级 1
      9, //装备升级 2
      0, //装备满级 3
      3, //购买重生御守 4
      8, //道具满级 5
      0,
      4, //土豪大礼包 6
      5, //超值大礼包 7
      6, //解锁关卡 8
      0, //购买复活 9
      0, //跳过任务 9
      // 购买铸甲结晶
      0,
      7, // 购买生命饭团
      10, // 购买觉醒之剑
      //满血复活大礼包
      //购买道具
      11,
      12,
      //购买角色6
      13,
      //购买角色8
      //体验礼包
      14,
     };
    
    //MM支付点
    public static string[] arrMM = new string[]
        {
            "0",
            "YOUR_MM_PAYCODE_01", //购买陀神 0
            "YOUR_MM_PAYCODE_02", //斗士满级 1
            "YOUR_MM_PAYCODE_03", //装备升级 2
            "0", //装备满级 3
            "YOUR_MM_PAYCODE_08", //购买重生御守 4
            "YOUR_MM_PAYCODE_07", //道具满级 5
            "0",
            "YOUR_MM_PAYCODE_09", //土豪大礼包 6
            "YOUR_MM_PAYCODE_10", //超值大礼包 7
            "0", //解锁关卡 8
            "0", //购买复活 9
            "0", //跳过任务 9
            //购买铸甲结晶
            "0",
            "YOUR_MM_PAYCODE_11", //购买生命饭团
            "YOUR_MM_PAYCODE_12", //购买觉醒之剑
            // 满血复活大礼包
            "YOUR_MM_PAYCODE_04",
            //购买道具
            "YOUR_MM_PAYCODE_05",
            "YOUR_MM_PAYCODE_13", //购买角色6
            //购买角色8
            //体验礼包
            "YOUR_MM_PAYCODE_06",
        };
    //游戏基地点
    public static string[] arrYouXiJiDi = new string[]
        {
            "0",
            "001", //购买陀神 0
            "002", //斗士满级 1
            "003", //装备升级 2
            "0", //装备满级 3
            "008", //购买重生御守 4
            "007", //道具满级 5
            "0",
            "009", //土豪大礼包 6
            "010", //超值大礼包 7
            "0", //解锁关卡 8
            "0", //购买复活 9
            "0", //跳过任务 9
            //购买铸甲结晶
            "0",
            "011", //购买生命饭团
            "012", //购买觉醒之剑
            // 满血复活大礼包
            "004",
            //购买道具
            "005",
            "013", //购买角色6
            //购买角色8
            //体验礼包
            "006",
        };

    //爱游戏的支付点
    public static string[] arrLoveGame = new string[]
        {
            "0",
            "5163745",  //购买陀神 0
            "5163746",  //斗士满级 1
            "5163747",  //装备升级 2
            "0", //装备满级 3
            "5138967",  //购买重生御守 4
            "5164572",  //道具满级 5
            "0",
            "5138968",  //土豪大礼包 6
            "5138969",  //超值大礼包 7
            "5138970",  //解锁关卡 8
            "0", //购买复活 9
            "0", //跳过任务 9
            //购买铸甲结晶
            "0",
            "5138971",  //购买生命饭团
            "5138974",  //购买觉醒之剑
            // 满血复活大礼包
            "5163748",
            //购买道具
            "5163749",
            "5138977",  //购买角色6
            //购买角色8
            //体验礼包
            "5164571",
        };

    //沃商店的支付点
    public static string[] arrWoStore = new string[]
        {
            "0",
            "015", //购买陀神 0
            "016", //斗士满级 1
            "017", //装备升级 2
            "0", //装备满级 3
            "003", //购买重生御守 4
            "021", //道具满级 5
            "0",
            "004", //土豪大礼包 6
            "005", //超值大礼包 7
            "006", //解锁关卡 8
            "0", //购买复活 9
            "0", //跳过任务 9
            //购买铸甲结晶
            "0",
            "007", //购买生命饭团
            "010", //购买觉醒之剑
            // 满血复活大礼包
            "018",
            //购买道具
            "019",
            "013", //购买角色6
            //购买角色8
            //体验礼包
            "020",
        };

    /// <summary>
    /// 获取每个东西的价格
    /// </summary>
    /// <param name="payCode"></param>
    /// <returns></returns>
    public static int GetPrice(Enum_PayCodeType payCode)
    {
        return arrRMB[(int)payCode];
    }
}
