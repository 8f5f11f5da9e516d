/*
 * Bridges the Unity game and its Android Java side for store-channel setup, in-app billing, exit
 * dialogs and analytics. Start fetches the current Java activity, publishes the component through
 * the static ins, and runs Init; SetOperator then stores the SIM operator and chains SetChannel
 * and SetAppInfo, which pass the channel number and app credentials to Java. Pay keeps the
 * caller's callback and parameters on ins and picks a checkpoint code from SIM type and pay
 * channel. It then hands off either to CmBillingAndroid, whose reply arrives in OnBillingResult,
 * or to the Java "Pay" method. ShowMessage1 and PayError report the outcome by invoking and then
 * clearing the stored callback. Exit dialogs follow the same store-then-reply pattern through
 * YXJD_Exit and YXJD_ExitResult.
 */
using UnityEngine;
using System.Collections.Generic;
using dradevan.Tools;

/// <summary>
/// All static members reach instance state through ins, so exactly one live instance is assumed; a
/// second one would replace the first in Start.
/// </summary>
public class AndroidManager : MonoBehaviour
{
    /// <summary>
    /// Optional label; Start shows the current device quality in it, and SetQuality shows the
    /// received quality string when that string is a defined value.
    /// </summary>
    public UILabel label;

    #region Enum and var
    /// <summary>
    /// SetChannel sends the numeric value as a decimal string, and CountTools receives the enum
    /// itself; Awake fixes it to MPN_4399, which is sent as "32".
    /// </summary>
    public enum Enum_Channel
    {
        /// <summary>
        /// 移动MM
        /// </summary>
        MPN_MM = 0,
        /// <summary>
        /// 联通沃商店
        /// </summary>
        MPN_Wo = 1,
        /// <summary>
        /// 电信爱游戏
        /// </summary>
        MPN_LOVEGAME = 2,
        /// <summary>
        /// 360
        /// </summary>
        MPN_360 = 3,
        /// <summary>
        /// UC游戏
        /// </summary>
        MPN_UUCun = 4,
        /// <summary>
        /// 3NET
        /// </summary>
        MPN_ThreeNet = 5,
        /// <summary>
        /// 豌豆荚
        /// </summary>
        MPN_WDJ = 6,
        /// <summary>
        /// 小米
        /// </summary>
        MPN_XiaoMi = 7,
        /// <summary>
        /// 优酷
        /// </summary>
        MPN_YouKu = 8,
        /// <summary>
        /// OPPO
        /// </summary>
        MPN_OPPO = 9,
        /// <summary>
        /// 联想光城
        /// </summary>
        MPN_LX_GC = 10,
        /// <summary>
        /// 联想乐商城
        /// </summary>
        MPN_LX_Shop = 11,
        /// <summary>
        /// 酷派
        /// </summary>
        MPN_Coolpad = 12,
        /// <summary>
        /// 百度多酷
        /// </summary>
        MPN_BaiDuDK = 13,
        /// <summary>
        /// 华为
        /// </summary>
        MPN_HuaWei = 14,
        /// <summary>
        /// QQ
        /// </summary>
        MPN_QQ = 15,
        /// <summary>
        /// 百度手机
        /// </summary>
        MPN_BaiDuSJ = 16,
        /// <summary>
        /// 百度91
        /// </summary>
        MPN_BaiDu91 = 17,
        /// <summary>
        /// 百度贴吧
        /// </summary>
        MPN_BaiDuTB = 18,
        /// <summary>
        /// 金立
        /// </summary>
        MPN_JinLi = 19,
        /// <summary>
        /// 当乐
        /// </summary>
        MPN_DangLe = 20,
        /// <summary>
        /// PPS
        /// </summary>
        MPN_PPS1 = 21,
        /// <summary>
        /// PPTV
        /// </summary>
        MPN_PPTV = 22,
        /// <summary>
        /// BBG
        /// </summary>
        MPN_BBG = 23,
        /// <summary>
        /// 爱游戏
        /// </summary>
        MPN_AiYouXi = 24,
        /// <summary>
        /// 酷我
        /// </summary>
        MPN_KuWo = 25,
        /// <summary>
        /// 迅雷
        /// </summary>
        MPN_XunLei = 26,
        /// <summary>
        /// 泛生活
        /// </summary>
        MPN_PPS2 = 27,
        /// <summary>
        /// UC新
        /// </summary>
        MPN_PPS3 = 28,
        /// <summary>
        /// 联想新
        /// </summary>
        MPN_PPS4 = 29,
        /// <summary>
        /// 关于新
        /// </summary>
        MPN_PPS5 = 30,
        /// <summary>
        /// UC
        /// </summary>
        MPN_UC = 31,
        /// <summary>
        /// 4399
        /// </summary>
        MPN_4399 = 32,
        /// <summary>
        /// 360派生
        /// </summary>
        MPN_360PaiSheng = 33,
        /// <summary>
        /// 乒神
        /// </summary>
        MPN_PingShen = 34,
        /// <summary>
        /// 冲冲
        /// </summary>
        MPN_ChongChong = 35,
    }

    /// <summary>
    /// SetOperator casts the parsed integer straight into this enum, and None stays in place until
    /// that happens.
    /// </summary>
    public enum Enum_SimType
    {
        None = -1,
        /// <summary>
        /// 中国移动
        /// </summary>
        CMCC = 0,
        /// <summary>
        /// 中国联通
        /// </summary>
        CUCC = 1,
        /// <summary>
        /// 中国电信
        /// </summary>
        CTCC = 2,
    } //运营商的类型

    /// <summary>
    /// Pay branches on the CMCC field only; for the CUCC and CTCC SIM types it picks its code array
    /// from the SIM type alone.
    /// </summary>
    public enum Enum_PayChannel
    {
        None = -1,
        /// <summary>
        /// 移动+MM
        /// </summary>
        CMCC_MM = 0,
        /// <summary>
        /// 移动+游戏基地
        /// </summary>
        CMCC_YouXiJiDi = 1,
        /// <summary>
        /// 联通+沃商店
        /// </summary>
        CUCC_WoStore = 10,
        /// <summary>
        /// 电信+爱游戏
        /// </summary>
        CTCC_LoveGame = 20,
    }

    private Enum_Channel enumChannel;

    /// <summary>
    /// These are Inspector defaults, but Awake overwrites the CMCC field with CMCC_YouXiJiDi, so at
    /// runtime CMCC purchases go through the game-base billing path.
    /// </summary>
    public Enum_PayChannel enum_CMCC_PayChannel = Enum_PayChannel.CMCC_MM;
    public Enum_PayChannel enum_CUCC_PayChannel = Enum_PayChannel.CUCC_WoStore;
    public Enum_PayChannel enum_CTCC_PayChannel = Enum_PayChannel.CTCC_LoveGame;

    private Enum_SimType enumSimType = Enum_SimType.None;

    public string strUUCun_APPKey = "YOUR_UUCUN_APP_KEY";
    public string strUUCun_ChannelId = "YOUR_UUCUN_CHANNEL_ID";

    /// <summary>
    /// PlayerPrefs key for the persistent order counter used by GetOrderIDAndAdd; it is computed
    /// once, when the class is first used.
    /// </summary>
    private static string strKeyOrderID = Enum_PlayerPrefsKey.Key360OrderID.ToString();

    public static Enum_SimType simType
    {
        get
        {
            // With no instance this reports CMCC; otherwise it returns the stored value, which
            // stays None until SetOperator runs, and in that case Pay's switch matches no branch.
            return (ins == null) ? Enum_SimType.CMCC : ins.enumSimType;
        }
    }

    /// <summary>
    /// PayError parses a numeric code, casts it to this enum and shows the member name as the
    /// message box text.
    /// </summary>
    public enum Enum_ErrorCode
    {
        您的SIM卡暂时无法支付 = 5000,
        网络异常 = 5001,
        支付失败 = 5002,
        暂时无法支付 = 5003,
    }

    /// <summary>
    /// UM_Buy and UM_Pay send the member name as the item name to Umeng.
    /// </summary>
    public enum Enum_PayID
    {
        购买光辉神 = 5000,
        购买陀神 = 5001,
        购买天神 = 5002,
        购买水神 = 5003,
        升级斗士 = 5004,
        斗士满级 = 5005,
        装备升级 = 5006,
        装备满级 = 5007,
        道具升级 = 5008,
        道具满级 = 5009,
        土豪大礼包 = 5010,
        感恩大礼包 = 5011,
        超值大礼包 = 5012,
        解锁关卡 = 5013,
        购买复活 = 5014,
        跳过任务 = 5015,
        购买铸甲结晶 = 5016,
        购买生命饭团 = 5017,
        购买觉醒之剑 = 5018,
        购买重生御守 = 5019,
        满血复活大礼包 = 5020,
        解锁无尽模式 = 5021,
        体验礼包 = 5022,
        元旦礼包 = 5023,
        购买角色6 = 5024,
        购买角色8 = 5025,
        兑换码礼包 = 5026,
    }

    /// <summary>
    /// 支付结束以后回调用的方法
    /// </summary>
    public delegate void delPayCallBack(List<object> list, Enum_PayResult result);
    /// <summary>
    /// Together with listParam this holds a single pending purchase: each Pay overwrites both, so a
    /// second Pay before a result replaces the first callback, and ShowMessage1 and PayError clear
    /// both after invoking so a callback fires at most once.
    /// </summary>
    public delPayCallBack CallPayCallBack = null;
    private List<object> listParam = null;
    #endregion

    /// <summary>
    /// Set in Start rather than Awake; until then Pay returns at once, simType reports CMCC and
    /// YXJD_Exit cannot store its events.
    /// </summary>
    public static AndroidManager ins = null;

    public ZhiFu_View zhiFu = null ;//悠悠村支付界面

    /// <summary>
    /// These hold the exit-dialog callbacks between YXJD_Exit and the SDK's reply in
    /// YXJD_ExitResult.
    /// </summary>
    private MessageBox.ButtonNoEvent1 noEvent;
    private MessageBox.ButtonYesEvent1 yesEvent;

    #region coder
    /// <summary>
    /// Runs before Start, so the billing SDK is initialised and the pay channels and platform
    /// channel are fixed before any Java call or purchase.
    /// </summary>
    private void Awake()
    {
        enum_CMCC_PayChannel = Enum_PayChannel.CMCC_YouXiJiDi;
        InitYouXiJiDi();//初始化游戏基地

        enum_CUCC_PayChannel = Enum_PayChannel.CUCC_WoStore;

        enum_CTCC_PayChannel = Enum_PayChannel.CTCC_LoveGame;

        //平台
        enumChannel = Enum_Channel.MPN_4399;

    }

    private void Start()
    {
        // Every CallJava overload checks jo and does nothing while it is null, so Java calls made
        // before this line are dropped.
        jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        ins = this;

        if (label != null)
        {
            label.text = GodBLL.quality.ToString();
        }

        // Runs after jo is assigned so that Init's Java call can reach the activity.
        Init();
    }

    private void OnDestroy()
    {
        ins = null;
    }

    /// <summary>
    /// 初始化
    /// </summary>
    private void Init()
    {
        // Turns Java-side logging off by calling SetLogState with "Unity" and "false", then starts
        // channel analytics and turns off Umeng logging.
        CallJava("SetLogState", "Unity", "false");
        CountTools.UM_Init(enumChannel);
        Umeng.Analytics.SetLogEnabled(false);
     }

    public void SetQuality(string quality)
    {
        // Enum.Parse throws on a name it does not know; a numeric string parses to any integer,
        // which is why IsDefined then filters out values that are not in the enum.
        Enum_DeviceQuality qual = (Enum_DeviceQuality)System.Enum.Parse(typeof(Enum_DeviceQuality), quality);
        if (System.Enum.IsDefined(typeof(Enum_DeviceQuality), qual))
        {
            // A saved quality preference takes priority, so the received value only applies when
            // the player has never stored one.
            if (!PlayerPrefs.HasKey(Enum_PlayerPrefsKey.KeyQuality.ToString()))
            {
                GodBLL.quality = qual;
            }
            if (label != null)
            {
                label.text = quality;
            }
        }
        // The main menu refresh runs whether or not the received quality was accepted.
        MainMenuBLL b = MainMenuBLL.FindObjectOfType<MainMenuBLL>();
        if (b != null)
        {
            b.InitSetting();
        }
    }

    /// <summary>
    /// 设置运营商
    /// </summary>
    /// <param name="op"></param>
    private void SetOperator(string op)
    {
        // int.Parse throws on non-numeric input, and the cast is not range-checked; "2" gives
        // CTCC, while "7" is stored as-is and later matches no case in Pay.
        int int_Op = int.Parse(op);
        enumSimType = (Enum_SimType)int_Op;
        //-1 表示取消
        //0 中国移动
        //1 中国联通
        //2 中国电信

        SetChannel();
    }

    /// <summary>
    /// 设置渠道号
    /// </summary>
    private void SetChannel()
    {
        int id = (int) enumChannel;
        CallJava("InitChannel", id.ToString());
        SetAppInfo();
    }

    /// <summary>
    /// 设置appid和appkey
    /// </summary>
    private void SetAppInfo()
    {
        CallJava("SetAppInfo", SomeCode.strAppID, SomeCode.strAppKey);
    }
    #endregion

    #region pay
    /// <summary>
    /// 调用支付
    /// </summary>
    /// <param name="type">支付点的枚举</param>
    /// <param name="payDes">支付描述</param>
    /// <param name="callBack">支付结束以后的回调</param>
    /// <param name="listParam">回调时带回的参数</param>
    public static void Pay(SomeCode.Enum_PayCodeType type, string payDes, delPayCallBack callBack, List<object> listParam = null)
    {
        Debug.Log("android pay " + type.ToString());
        string strCheakPoint = null;
        if (ins == null)
        {
            return;
        }
        ins.listParam = listParam;
        ins.CallPayCallBack = callBack;
        // Since ins is non-null here, this reads ins.enumSimType.
        switch (simType)
        {
            case Enum_SimType.CMCC:
                switch (ins.enum_CMCC_PayChannel)
                {
                    case Enum_PayChannel.CMCC_MM:
                        strCheakPoint = SomeCode.arrMM[(int)type];
                        break;
                    case Enum_PayChannel.CMCC_YouXiJiDi: //游戏基地支付路线 
                        // The game-base route calls CmBillingAndroid directly and returns early,
                        // skipping the Java "Pay" call. Its result comes back through
                        // OnBillingResult, so the analytics call is repeated here before
                        // returning.
                        strCheakPoint = SomeCode.arrYouXiJiDi[(int)type];
                        Billing(strCheakPoint);

                        CountTools.TD_OnChargeRequest(type, ins.enumSimType, ins.enumChannel);//打点计数
                        return;
                    default:
                        // PayError shows the message and fires the callback with Lose straight
                        // away, so by the time the code below runs nothing is pending.
                        ins.PayError(((int)Enum_ErrorCode.暂时无法支付).ToString());
                        break;
                }
                break;
            case Enum_SimType.CTCC:
                strCheakPoint = SomeCode.arrLoveGame[(int)type];
                // For CTCC the Java side receives an empty description instead of the caller's
                // text.
                payDes = string.Empty;
                break;
            case Enum_SimType.CUCC:
                strCheakPoint = SomeCode.arrWoStore[(int)type];
                // The counter advances on every CUCC attempt, whether or not the payment succeeds.
                int index = GetOrderIDAndAdd();
                // The order number replaces the description, zero-padded to 24 digits; order 7
                // becomes 23 zeros followed by 7.
                payDes = index.ToString("000000000000000000000000");
                break;
        }
        // Reached by the CMCC_MM, CTCC and CUCC paths, and also when no branch matched, in which
        // case the checkpoint is still null.
        CountTools.TD_OnChargeRequest(type, ins.enumSimType, ins.enumChannel);
        ins.CallJava("Pay", strCheakPoint, payDes);
    }

    /// <summary>
    /// 支付成功的回调
    /// </summary>
    /// <param name="list"></param>
    public void PaySuccess(List<object> list)
    {
        // The list argument is ignored; success is reported by passing the success code through
        // ShowMessage1 on ins.
        ins.ShowMessage1("54486792"); //玩家支付
    }

    /// <summary>
    /// 处理支付结果并调用支付回调
    /// </summary>
    /// <param name="result">支付结果码</param>
    public void ShowMessage1(string result)
    {
        bool bl = false;
        if (!string.IsNullOrEmpty(result))
        {
            // Only this exact string counts as Win; null, empty or any other string becomes Lose.
            if (result.Equals("54486792")) //玩家支付
            {
                bl = true;
            }
        }
        Enum_PayResult payResult = bl ? Enum_PayResult.Win : Enum_PayResult.Lose;
        if (CallPayCallBack != null)
        {
            // The fields are cleared only after the callback returns, so a callback that throws
            // leaves them set.
            CallPayCallBack(listParam, payResult);
            listParam = null;
            CallPayCallBack = null;
        }
    }

    /// <summary>
    /// 支付过程中出现了错误信息
    /// </summary>
    /// <param name="code">错误码 5000 5001 5002 5003</param>
    public void PayError(string code)
    {
        // A non-numeric code throws here, before the message box appears or the callback fires.
        int int_code = int.Parse(code);
        Enum_ErrorCode errorcode = (Enum_ErrorCode)int_code;
        MessageBox.ShowMessageBox(MessageBox.Enum_Type.ButtonOK, errorcode.ToString());
        if (CallPayCallBack != null)
        {
            CallPayCallBack(listParam, Enum_PayResult.Lose);
            listParam = null;
            CallPayCallBack = null;
        }
    }
    #endregion

    /// <summary>
    /// 调用更多游戏方法
    /// </summary>
    public void MoreGame()
    {
        CallJava("OnMoreGame");
    }

    /// <summary>
    /// 调用退出游戏
    /// </summary>
    public void QuitGame_SDK()
    {
        CallJava("OnExitGame");
        //退出游戏的时候在 悠悠村的回调函数中进行处理；
    }

    /// <summary>
    /// The string argument is ignored; the call is only forwarded to GodBLL.ins.
    /// </summary>
    public void DoQuitGame(string useless)
    {
        GodBLL.ins.QuitGame();
    }

    public void CancelQuitGame(string useless)
    {
        GodBLL.ins.CancelQuit_SDK();
    }

    /// <summary>
    /// Returns the stored counter and saves counter plus one, starting from 1 when no key exists:
    /// the first call returns 1 and stores 2. Save runs immediately so the next number survives a
    /// restart.
    /// </summary>
    public static int GetOrderIDAndAdd()
    {
        int orderID = 1;//默认一号订单
        if (PlayerPrefs.HasKey(strKeyOrderID))
        {
            orderID = PlayerPrefs.GetInt(strKeyOrderID);
        }
        int returnOrderID = orderID;
        orderID++;
        PlayerPrefs.SetInt(strKeyOrderID, orderID);
        PlayerPrefs.Save();
        return returnOrderID;
    }
    /// <summary>
    /// 加载悠悠村支付界面
    /// </summary>
    private void LoadUUCUN()
    {
        // Instantiates the ZhiFu_View prefab under this object, hides it, and caches its component
        // in zhiFu.
        Transform UUcunTransfrom = ConstTools.LoadNewPrefab("ZhiFu_View", Enum_PrefabType.UI, transform);
        UUcunTransfrom.gameObject.SetActive(false);
        zhiFu = UUcunTransfrom.GetComponent<ZhiFu_View>();
    }    

    #region 游戏基地计费
    /// <summary>
    /// 初始化游戏基地
    /// </summary>
    public void InitYouXiJiDi()
    {
        // Off Android the billing SDK is never initialised.
        if (Application.platform == RuntimePlatform.Android)
        {
            CmBillingAndroid.Instance.InitializeApp();
        }
    }

    /// <summary>
    /// 获取游戏的背景音乐
    /// </summary>
    public static void CheckGameBackgroundMusic()
    {
        // Copies the SDK's music flag into both the sound-effect and the sound-on settings.
        SoundManager.soundEffect = SoundManager.soundOn = CmBillingAndroid.Instance.IsMusicEnabled();
    }

    /// <summary>
    /// 计费返回回调函数
    /// </summary>
    /// <param name="result"></param>
    private void OnBillingResult(string result)
    {
        // Only the second '|' field is read: "x|1" maps to Win and "x|0" to Lose. A string with no
        // '|' has no index 1 and throws before any callback runs.
        string[] arrStringResult = result.Split('|');
        string strResult = arrStringResult[1];
        if (string.IsNullOrEmpty(strResult))
        {
            // "80043099" is not the success string, so ShowMessage1 treats it as Lose.
            ShowMessage1("80043099");
        }
        else if (strResult.Equals("1"))//支付成功
        {
            ShowMessage1("54486792");
        }
        else
        {
            ShowMessage1("80043099");
        }
    }

    /// <summary>
    /// 游戏基地的登录函数
    /// </summary>
    /// <param name="result"></param>
    private void OnLoginResult(string result)
    {
    }

    /// <summary>
    /// 游戏基地的支付方法
    /// </summary>
    /// <param name="index"></param>
    public static void Billing(string index)
    {
        // The result is sent to the method OnBillingResult on a GameObject named "AndroidObject",
        // so that is the name the host object needs for replies to arrive.
        CmBillingAndroid.Instance.DoBilling(true, true, index, string.Empty,
             "AndroidObject", "OnBillingResult");
    }

    /// <summary>
    /// 游戏基地的退出方法
    /// </summary>
    /// <param name="noEvent">取消退出时的回调</param>
    /// <param name="yesEvent">确认退出时的回调</param>
    public static void YXJD_Exit(MessageBox.ButtonNoEvent1 noEvent, MessageBox.ButtonYesEvent1 yesEvent)
    {
        // Off Android neither event is stored or fired, so the caller gets no reply.
        if (Application.platform == RuntimePlatform.Android)
        {
            ins.noEvent = noEvent;
            ins.yesEvent = yesEvent;
            CmBillingAndroid.Instance.ExitWithUI("AndroidObject", "YXJD_ExitResult");
        }
    }
    public void YXJD_ExitResult(string result)
    {
        // "1" runs yesEvent; any other reply runs noEvent. Both fields are cleared only when the
        // chosen event was non-null.
        if (result.Equals("1"))
        {
            if (yesEvent != null)
            {
                yesEvent();
                yesEvent = null;
                noEvent = null;
            }
        }
        else
        {
            if (noEvent != null)
            {
                noEvent();
                noEvent = null;
                yesEvent = null;
            }
        }

    }
    #endregion

    #region 友盟统计
    /// <summary>
    /// 用金币购买
    /// </summary>
    public static void UM_Buy(Enum_PayID payID, int amount, int price)
    {
        // Sends a purchase made with in-game currency, keyed by the pay-point name.
        Umeng.Analytics.Buy(payID.ToString(), amount, price);
    }

    /// <summary>
    /// 花钱购买
    /// </summary>
    public static void UM_Pay(Enum_PayID payID, int cash, int amount, int price)
    {
        // Same as UM_Buy, but also records the cash amount, which is passed first.
        Umeng.Analytics.Pay(cash, payID.ToString(), amount, price);
    }
    #endregion

    #region java_ji_ji
    /// <summary>
    /// Filled in Start; jo is the current activity, and all Java calls go through it.
    /// </summary>
    private AndroidJavaClass jc;
    public AndroidJavaObject jo = null;

    /// <summary>
    /// The four overloads differ only in argument count, and each does nothing while jo is null.
    /// </summary>
    public void CallJava(string method)
    {
        if (jo != null)
        {
            jo.Call(method);
        }
    }

    public void CallJava(string method, string param1)
    {
        if (jo != null)
        {
            jo.Call(method, param1);
        }
    }

    public void CallJava(string method, string param1, string param2)
    {
        if (jo != null)
        {
            jo.Call(method, param1, param2);
        }
    }

    public void CallJava(string method, string param1, string param2,
                string param3)
    {
        if (jo != null)
        {
            jo.Call(method, param1, param2, param3);
        }
    }

    #endregion
}
