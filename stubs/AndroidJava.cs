// Stand-in for Unity's Android Java bridge and the game's Java activity (not the real Java side):
// UnityPlayer.currentActivity prints each call and records it. Its Pay is a billing service, so
// it answers unpaid through ShowMessage1 unless a test's own call sets isPaid.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        public static readonly List<string> calls = new List<string>();
        public static bool isPaid = false;

        public void Call(string methodName, params object[] args)
        {
            string call = methodName + "(" + string.Join(", ", args) + ")";
            calls.Add(call);
            Console.WriteLine("[Java] " + call);
            if (methodName == "Pay")
            {
                // UnityPlayer.UnitySendMessage
                GameObject.Find("AndroidObject").SendMessage("ShowMessage1", isPaid ? "54486792" : "-1");
            }
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className)
        {
        }

        public T GetStatic<T>(string fieldName) where T : AndroidJavaObject, new()
        {
            return new T();
        }
    }
}
