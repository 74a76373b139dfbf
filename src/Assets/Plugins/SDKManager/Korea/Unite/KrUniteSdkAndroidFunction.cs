/*
 * Holds the Java method names that KrUniteSdk invokes by string on the current activity.
 */
namespace Assets.Plugins.SDKManager.Korea.Unite
{
    /// <summary>
    /// Each value must match its Java method name exactly, including case, because
    /// AndroidJavaObject.Call resolves names at run time. A mismatch only shows up when that call
    /// is made.
    /// </summary>
    public class KrUniteSdkAndroidFunction
    {
        public const string InitKoreaSdk = "InitKoreaSDK";

        public const string TermsPersonalInfomation = "getTermsPersonalInfomation";

        public const string CleanCustomerLogin = "cleanCustomerLogin";

        public const string CustomerService = "getCustomerService";

        public const string Open4399Website = "open4399Website";

        public const string ShowBannerAds = "showBannerAds";

        public const string EntertainKktFriend = "entertainKKTFriend";

        public const string ActivityOpenLog = "activityOpenLog";

        public const string OpenLoginBeforeLog = "openLoginBeforeLog";

        public const string CreateRoleLog = "createRoleLog";

        public const string RoleUpgradeLevel = "roleUpgradeLevel";

        public const string ChooseServerLog = "chooseServerLog";

        public const string NetWorkType = "getNetWorkType";

        public const string Operator = "getOperator";

        public const string GooglePlayPay = "googlePlayPay";

        public const string TstorePay = "tStorePay";

        public const string NstorePay = "nStorePay";


    }
}
