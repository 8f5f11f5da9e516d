/*
 * Sends analytics events. Umeng is started with the channel's enum name, and each charge request
 * goes to TalkingData with its price and a payment type of the form sim_channel.
 */
namespace dradevan.Tools
{
    /// <summary>
    /// 统计打点: 友盟 TalkingData
    /// </summary>
    public class CountTools
    {
        public const string strUM_AppKey = "YOUR_UMENG_APP_KEY";

        public static void UM_Init(AndroidManager.Enum_Channel channel)
        {
            Umeng.Analytics.Start(strUM_AppKey, channel.ToString());
        }

        /// <summary>
        /// 发起支付时计数
        /// </summary>
        public static void TD_OnChargeRequest(SomeCode.Enum_PayCodeType type, AndroidManager.Enum_SimType sim, AndroidManager.Enum_Channel channel)
        {
            // The order id is the local time down to the millisecond, so two requests in the same
            // millisecond share one id.
            string orderId = System.DateTime.Now.ToString("yyyyMMddHHmmssfff");
            TalkingData.OnChargeRequest(orderId, type.ToString(), SomeCode.GetPrice(type), sim + "_" + channel);
        }
    }
}
