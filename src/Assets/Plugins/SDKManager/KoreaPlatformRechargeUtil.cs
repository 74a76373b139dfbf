/*
 * Does the same recharge-id-to-store-product translation as the Kakao variant, but for the tags
 * google_KR, Nstore_KR and Tstore_KR, with their own tables. GetDifferentPlatfromToRechage picks
 * the product table by tag, while SetNStoreBuyId and SetTStoreBuyId are called separately. Every
 * lookup is an exact, case-sensitive string match that falls back to an empty string.
 */
namespace Assets.Plugins.SDKManager
{
    public class KoreaPlatformRechargeUtil
    {
        /// <summary>
        /// Example: ("Tstore_KR", "1650") goes to SetTStoreProduct and returns "0910020797". A
        /// Kakao tag such as "Tstore_KR_ForKakao" matches no case here and returns empty. A null
        /// tag does the same.
        /// </summary>
        public static string GetDifferentPlatfromToRechage(string platfrom, string id)
        {
            string receiveString = string.Empty;
            switch (platfrom)
            {
                case "google_KR":
                    receiveString =SetGooglePlayProduct(id);
                    break;
                case "Nstore_KR":
                    receiveString = SetNStoreProduct(id);
                    break;
                case "Tstore_KR":
                    receiveString = SetTStoreProduct(id);
                    break;
            }
            return receiveString;
        }

        /// <summary>
        /// Returned as strings so the leading zeros in "000001" are kept.
        /// </summary>
        private static string SetGooglePlayProduct(string id)
        {
            switch (id)
            {
                case "165":
                    return "000001";
                case "250":
                    return "000002";
                case "550":
                    return "000003";
                case "1650":
                    return "000004";
                case "2750":
                    return "000005";
                case "5500":
                    return "000006";
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Product ids rise by one per key, from "1000010376" for "165" to "1000010381" for "5500".
        /// </summary>
        private static string SetNStoreProduct(string id)
        {
            switch (id)
            {
                case "165":
                    return "1000010376";
                case "250":
                    return "1000010377";
                case "550":
                    return "1000010378";
                case "1650":
                    return "1000010379";
                case "2750":
                    return "1000010380";
                case "5500":
                    return "1000010381";
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Yields "23" through "28" in key order. SetTStoreBuyId holds the same values, so both
        /// stores get the same buy id for a given recharge id.
        /// </summary>
        public static string SetNStoreBuyId(string id)
        {
            switch (id)
            {
                case "165":
                    return "23";
                case "250":
                    return "24";
                case "550":
                    return "25";
                case "1650":
                    return "26";
                case "2750":
                    return "27";
                case "5500":
                    return "28";
                default:
                    return string.Empty;
            }
        }

        private static string SetTStoreProduct(string id)
        {
            switch (id)
            {
                case "165":
                    return "0910020794";
                case "250":
                    return "0910020795";
                case "550":
                    return "0910020796";
                case "1650":
                    return "0910020797";
                case "2750":
                    return "0910020798";
                case "5500":
                    return "0910020799";
                default:
                    return string.Empty;
            }

        }

        public static string SetTStoreBuyId(string id)
        {
            switch (id)
            {
                case "165":
                    return "23";
                case "250":
                    return "24";
                case "550":
                    return "25";
                case "1650":
                    return "26";
                case "2750":
                    return "27";
                case "5500":
                    return "28";
                default:
                    return string.Empty;
            }
        }

  
    }
}
