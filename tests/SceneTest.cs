using System.IO;
using UnityEngine;
using Xunit;
using yys.Tools;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test is a new run of the example's scene: a save with 1000 coins, the billing stand-ins
/// unpaid, the first frame run. Input goes through the example host's own Run.
/// </summary>
public abstract class SceneTest
{
    protected SceneTest()
    {
        PlayerPrefs.path = Path.Combine(Path.GetTempPath(), "PlayerPrefs.tests.txt");
        PlayerPrefs.DeleteAll();
        PlayerPrefs.SetInt(Enum_PlayerPrefsKey.KeyJinBi.ToString(), 1000);
        AndroidJavaObject.calls.Clear();
        AndroidJavaObject.isPaid = false;
        CmBillingAndroid.Instance.calls.Clear();
        CmBillingAndroid.Instance.isPaid = false;
        CmBillingAndroid.Instance.isMusicEnabled = true;
        CmBillingAndroid.Instance.exitResult = "1";
        Umeng.Analytics.events.Clear();
        TalkingData.events.Clear();
        AudioSource.played.Clear();
        Application.isQuit = false;
        SoundManager.soundEffect = SoundManager.soundOn = true;
        ConstValue.iZhuangBeiState = 0;
        Start();
    }

    protected static void Start()
    {
        Scene.Build();
        EngineLoop.RunFrame();
    }

    protected static string Screen { get { return Scene.Show(); } }

    protected static void Run(string line)
    {
        Program.Run(line);
    }

    protected static T Find<T>(string name) where T : class
    {
        return GameObject.Find(name).GetComponent<T>();
    }
}
