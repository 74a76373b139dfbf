/*
 * Translates a recharge id ("165", "250", "550", "1650", "2750" or "5500") into a store's product
 * id for the Kakao build. GetDifferentPlatfromToRechage picks a product table by platform tag. The
 * public buy-id lookups supply the separate NStore and TStore buy ids. Every lookup is an exact
 * string match and returns an empty string when the tag or id is not listed.
 */
namespace Assets.Plugins.SDKManager
{
    public class KoreaKakaoPlatformRechargeUtil
    {
        /// <summary>
        /// Example: ("Nstore_KR_ForKakao", "550") selects SetNStoreProduct and returns
        /// "1000013152". An unlisted tag matches no case and leaves the result empty; this includes
        /// a tag without the _ForKakao suffix, and null, since a C# string switch treats null as no
        /// match. An empty string therefore signals that no product was found.
        /// </summary>
        public static string GetDifferentPlatfromToRechage(string platfrom, string id)
        {
            string receiveString = string.Empty;
            switch (platfrom)
            {
                case "google_KR_ForKakao":
                    receiveString =SetGooglePlayProduct(id);
                    break;
                case "Nstore_KR_ForKakao":
                    receiveString = SetNStoreProduct(id);
                    break;
                case "Tstore_KR_ForKakao":
                    receiveString = SetTStoreProduct(id);
                    break;
            }
            return receiveString;
        }

        /// <summary>
        /// Google Play has no buy-id table in this class; only the product id is produced.
        /// </summary>
        static string SetGooglePlayProduct(string id)
        {
            switch (id)
            {
                case "165":
                    return "4399god_165";
                case "250":
                    return "4399god_250";
                case "550":
                    return "4399god_550";
                case "1650":
                    return "4399god_1650";
                case "2750":
                    return "4399god_2750";
                case "5500":
                    return "4399god_5500";
                default:
                    return string.Empty;
            }
        }
        static string SetNStoreProduct(string id)
        {
            switch (id)
            {
                case "165":
                    return "1000013150";
                case "250":
                    return "1000013151";
                case "550":
                    return "1000013152";
                case "1650":
                    return "1000013153";
                case "2750":
                    return "1000013154";
                case "5500":
                    return "1000013155";
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Not reached through GetDifferentPlatfromToRechage, so callers invoke it separately. For
        /// any listed id it returns the same value as SetTStoreBuyId; for example, "1650" gives
        /// "40".
        /// </summary>
        public static string SetNStoreBuyId(string id)
        {
            switch (id)
            {
                case "165":
                    return "37";
                case "250":
                    return "38";
                case "550":
                    return "39";
                case "1650":
                    return "40";
                case "2750":
                    return "41";
                case "5500":
                    return "42";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Ids stay strings so leading zeros survive, as in "0910025088".
        /// </summary>
        static string SetTStoreProduct(string id)
        {
            switch (id)
            {
                case "165":
                    return "0910025088";
                case "250":
                    return "0910025089";
                case "550":
                    return "0910025090";
                case "1650":
                    return "0910025091";
                case "2750":
                    return "0910025092";
                case "5500":
                    return "0910025093";
                default:
                    return string.Empty;
            }
        }

        public static string SetTStoreBuyId(string id)
        {
            switch (id)
            {
                case "165":
                    return "37";
                case "250":
                    return "38";
                case "550":
                    return "39";
                case "1650":
                    return "40";
                case "2750":
                    return "41";
                case "5500":
                    return "42";
                default:
                    return string.Empty;
            }
        }
    }
}
