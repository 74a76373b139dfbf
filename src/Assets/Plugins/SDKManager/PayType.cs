namespace Assets.Plugins.SDKManager
{
    /// <summary>
    /// String keys for the kinds of purchase; the values are the exact strings exchanged with other
    /// code, so they must not change.
    /// </summary>
    public class PayType
    {
        /// <summary>
        /// 月卡
        /// </summary>
        public const string MonthCard = "monthCard";

        /// <summary>
        /// 钻石
        /// </summary>
        public const string Diamond = "diamond";       
    }
}
