// Stand-in for China Mobile's game-base billing SDK (not the SDK): prints and records each call.
// DoBilling answers unpaid ("<code>|0") to the named object and method unless a test's own call
// sets isPaid; ExitWithUI answers exitResult through the named method.
using System;
using System.Collections.Generic;
using UnityEngine;

public class CmBillingAndroid
{
    public static readonly CmBillingAndroid Instance = new CmBillingAndroid();

    public readonly List<string> calls = new List<string>();
    public bool isPaid = false;
    public bool isMusicEnabled = true;
    public string exitResult = "1";

    private void Record(string call)
    {
        calls.Add(call);
        Console.WriteLine("[CmBilling] " + call);
    }

    public void InitializeApp()
    {
        Record("InitializeApp");
    }

    public bool IsMusicEnabled()
    {
        return isMusicEnabled;
    }

    public void DoBilling(bool showUI, bool repeated, string billingIndex, string cpParam,
        string objectName, string methodName)
    {
        Record("DoBilling " + billingIndex);
        GameObject.Find(objectName).SendMessage(methodName, billingIndex + (isPaid ? "|1" : "|0"));
    }

    public void ExitWithUI(string objectName, string methodName)
    {
        Record("ExitWithUI");
        GameObject.Find(objectName).SendMessage(methodName, exitResult);
    }
}
