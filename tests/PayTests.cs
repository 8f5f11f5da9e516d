using System.Collections.Generic;
using UnityEngine;
using Xunit;
using PayCode = SomeCode.Enum_PayCodeType;

public class PayTests : SceneTest
{
    /// <summary>
    /// Collects every result the pay callback gives, so a test can see it came exactly once and
    /// which one.
    /// </summary>
    readonly List<Enum_PayResult> results = new List<Enum_PayResult>();

    void Pay(PayCode code)
    {
        // The callback's list argument is ignored; only the result is kept.
        AndroidManager.Pay(code, "desc", (list, result) => results.Add(result));
    }

    [Fact]
    public void J1_StartPicksTheChannelsAndOpensTheBridge()
    {
        // SceneTest's constructor has already run the first frame, so these are the effects of
        // Start.
        Assert.Equal(AndroidManager.Enum_PayChannel.CMCC_YouXiJiDi, AndroidManager.ins.enum_CMCC_PayChannel);
        Assert.Equal(new[] { "InitializeApp" }, CmBillingAndroid.Instance.calls);
        Assert.Equal(new[] { "SetLogState(Unity, false)" }, AndroidJavaObject.calls);
        Assert.Equal(new[] { "Start YOUR_UMENG_APP_KEY MPN_4399", "SetLogEnabled False" }, Umeng.Analytics.events);
        Assert.Contains("AndroidObject/Quality: High", Screen);
    }

    [Fact]
    public void J2_SetQualityShowsItAndRefreshesTheMenu()
    {
        Run("AndroidObject SetQuality Low");
        Assert.Equal(Enum_DeviceQuality.Low, GodBLL.quality);
        Assert.Contains("AndroidObject/Quality: Low", Screen);
        Assert.Contains("MainMenu/Setting/Quality: Low", Screen);
    }

    [Fact]
    public void SetQuality_KeepsTheSavedQuality_AndIgnoresAnUnknownName()
    {
        // The saved value only matters to a new Start, so the scene is built again after saving
        // it; after that, SetQuality changes the shown label but not GodBLL.quality.
        PlayerPrefs.SetInt(Enum_PlayerPrefsKey.KeyQuality.ToString(), (int)Enum_DeviceQuality.Medium);
        Start();
        Run("AndroidObject SetQuality Low");
        Assert.Equal(Enum_DeviceQuality.Medium, GodBLL.quality);
        Assert.Contains("AndroidObject/Quality: Low", Screen);
        // An unknown quality name changes neither the label nor GodBLL.quality.
        Run("AndroidObject SetQuality Ultra");
        Assert.Equal(Enum_DeviceQuality.Medium, GodBLL.quality);
        Assert.Contains("AndroidObject/Quality: Low", Screen);
    }

    [Fact]
    public void J3_SetOperatorSetsTheSimAndTellsJavaTheChannel()
    {
        Run("AndroidObject SetOperator 1");
        Assert.Equal(AndroidManager.Enum_SimType.CUCC, AndroidManager.simType);
        // Index 0 of the Java calls is SetLogState from startup, so indexes 1 and 2 are the two
        // calls SetOperator made.
        Assert.Equal(new[] { "InitChannel(32)", "SetAppInfo(YOUR_APP_ID, YOUR_APP_KEY)" }, AndroidJavaObject.calls.GetRange(1, 2));
    }

    /// <summary>
    /// With sim 0 the CMCC pay channel picks the game-base DoBilling or a Java Pay with the MM
    /// code; sims 1 and 2 always go to Java with their own codes. Every case ends Lose with one
    /// TalkingData event.
    /// </summary>
    [Theory]
    [InlineData("0", AndroidManager.Enum_PayChannel.CMCC_YouXiJiDi, null, "DoBilling 002")]
    [InlineData("0", AndroidManager.Enum_PayChannel.CMCC_MM, "Pay(YOUR_MM_PAYCODE_02, desc)", null)]
    [InlineData("1", AndroidManager.Enum_PayChannel.CMCC_MM, "Pay(016, 000000000000000000000001)", null)]
    [InlineData("2", AndroidManager.Enum_PayChannel.CMCC_MM, "Pay(5163746, )", null)]
    public void J4_PayGoesToTheSimsChannel_AndIsCounted(string sim, AndroidManager.Enum_PayChannel cmcc, string java, string billing)
    {
        Run("AndroidObject SetOperator " + sim);
        AndroidManager.ins.enum_CMCC_PayChannel = cmcc;
        Pay(PayCode.装备升级);
        // List.Find gives null when no call matches, which is what the null columns expect.
        Assert.Equal(java, AndroidJavaObject.calls.Find(c => c.StartsWith("Pay(")));
        Assert.Equal(billing, CmBillingAndroid.Instance.calls.Find(c => c.StartsWith("DoBilling")));
        Assert.Single(TalkingData.events);
        Assert.Equal(new[] { Enum_PayResult.Lose }, results);
    }

    [Fact]
    public void Pay_CmccWithoutAPayChannel_ShowsTheError()
    {
        Run("AndroidObject SetOperator 0");
        AndroidManager.ins.enum_CMCC_PayChannel = AndroidManager.Enum_PayChannel.None;
        Pay(PayCode.装备升级);
        Assert.Contains("MessageBox/Text: 暂时无法支付", Screen);
        Assert.Equal(new[] { Enum_PayResult.Lose }, results);
    }

    /// <summary>
    /// Each answer is sent twice; a single result shows the second reaches no callback. For
    /// OnBillingResult, 1 after the bar wins, while 0 or nothing loses.
    /// </summary>
    [Theory]
    [InlineData("ShowMessage1 54486792", Enum_PayResult.Win)]
    [InlineData("ShowMessage1 80043099", Enum_PayResult.Lose)]
    [InlineData("OnBillingResult 003|1", Enum_PayResult.Win)]
    [InlineData("OnBillingResult 003|0", Enum_PayResult.Lose)]
    [InlineData("OnBillingResult 003|", Enum_PayResult.Lose)]
    [InlineData("PayError 5001", Enum_PayResult.Lose)]
    public void J5_AnswerCallsTheWaitingCallbackOnce(string answer, Enum_PayResult expected)
    {
        AndroidManager.ins.CallPayCallBack = (list, result) => results.Add(result);
        Run("AndroidObject " + answer);
        Run("AndroidObject " + answer);
        Assert.Equal(new[] { expected }, results);
    }

    [Fact]
    public void PaySuccessWins_AndPayErrorNamesTheError()
    {
        AndroidManager.ins.CallPayCallBack = (list, result) => results.Add(result);
        AndroidManager.ins.PaySuccess(null);
        Assert.Equal(new[] { Enum_PayResult.Win }, results);
        Run("AndroidObject PayError 5001");
        Assert.Contains("MessageBox/Text: 网络异常", Screen);
        // The error box offers no close button; its yes button removes it.
        Assert.DoesNotContain("MessageBox/ButtonClose", Screen);
        Run("MessageBox ClickYes");
        Assert.DoesNotContain("MessageBox", Screen);
    }

    [Fact]
    public void J6_OrderIdsGoOnAfterARestart()
    {
        Assert.Equal(1, AndroidManager.GetOrderIDAndAdd());
        Assert.Equal(2, AndroidManager.GetOrderIDAndAdd());
        // Reloading PlayerPrefs from its file shows the counter was saved: the next id is 3, not
        // 1.
        PlayerPrefs.Reload();
        Assert.Equal(3, AndroidManager.GetOrderIDAndAdd());
    }

    [Fact]
    public void J7_MoreGameAsksJava()
    {
        Run("AndroidObject MoreGame");
        Assert.Equal("OnMoreGame()", AndroidJavaObject.calls[AndroidJavaObject.calls.Count - 1]);
    }

    [Fact]
    public void J8_QuitThroughTheSdk()
    {
        Run("AndroidObject QuitGame_SDK");
        Assert.Equal("OnExitGame()", AndroidJavaObject.calls[AndroidJavaObject.calls.Count - 1]);
        Run("AndroidObject CancelQuitGame x");
        Assert.False(Application.isQuit);
        Run("AndroidObject DoQuitGame x");
        Assert.True(Application.isQuit);
    }

    [Theory]
    [InlineData("1", "yes")]
    [InlineData("0", "no")]
    public void J9_GameBaseExitRunsTheAnswerOnce(string answer, string ran)
    {
        List<string> log = new List<string>();
        CmBillingAndroid.Instance.exitResult = answer;
        // The first delegate is the no path and the second the yes path, so answer 1 runs the
        // second and answer 0 the first, each exactly once.
        AndroidManager.YXJD_Exit(() => log.Add("no"), () => log.Add("yes"));
        Run("AndroidObject YXJD_ExitResult " + answer);
        Assert.Equal(new[] { ran }, log);
    }

    [Fact]
    public void J10_MusicFollowsTheGameBase()
    {
        CmBillingAndroid.Instance.isMusicEnabled = false;
        // Game-base music off turns off both the music and the sound effects.
        AndroidManager.CheckGameBackgroundMusic();
        Assert.False(SoundManager.soundOn);
        Assert.False(SoundManager.soundEffect);
    }

    [Fact]
    public void J12_GetPriceReadsArrRMB()
    {
        Assert.Equal(5, SomeCode.GetPrice(PayCode.装备升级));
    }
}
