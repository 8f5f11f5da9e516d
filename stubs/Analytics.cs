// Stand-ins for the Umeng and TalkingData analytics SDKs (not the SDKs): each call is recorded
// and printed, nothing is sent.
using System;
using System.Collections.Generic;

namespace Umeng
{
    public static class Analytics
    {
        public static readonly List<string> events = new List<string>();

        private static void Record(string e)
        {
            events.Add(e);
            Console.WriteLine("[Umeng] " + e);
        }

        public static void SetLogEnabled(bool value) { Record("SetLogEnabled " + value); }

        public static void Start(string appKey, string channelId) { Record("Start " + appKey + " " + channelId); }

        public static void Buy(string item, int amount, double price) { Record("Buy " + item + " " + amount + " " + price); }

        public static void Pay(double cash, string item, int amount, double price)
        {
            Record("Pay " + cash + " " + item + " " + amount + " " + price);
        }
    }
}

public static class TalkingData
{
    public static readonly List<string> events = new List<string>();

    public static void OnChargeRequest(string orderId, string iapId, double amount, string paymentType)
    {
        string e = "OnChargeRequest " + iapId + " " + amount + " " + paymentType;
        events.Add(e);
        Console.WriteLine("[TalkingData] " + e + " " + orderId);
    }
}
