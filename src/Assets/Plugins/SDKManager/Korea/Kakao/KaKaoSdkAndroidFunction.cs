namespace Assets.Plugins.SDKManager.Korea.Kakao
{
    /// <summary>
    /// Kakao Sdk 对应做的Android项目的名字
    /// </summary>
    public class KaKaoSdkAndroidFunction
    {
        /// <summary>
        /// 初始化KakaoSdk
        /// </summary>
        public const string InitKoreaSdk = "InitKoreaSDK";
        /// <summary>
        /// 显示服务条款
        /// </summary>
        public const string TermsPersonalInfomation = "getTermsPersonalInfomation";
        /// <summary>
        /// 是否已经同意服务条款
        /// </summary>
        public const string IsAgreeTermsPersonalInfomation = "getIsAgreeTermsOfUse";
        /// <summary>
        /// Kakao登陆
        /// </summary>
        public const string LoginTheGame = "loginTheGame";
        /// <summary>
        /// 清除上一个登陆验证
        /// </summary>
        public const string CleanCustomerLogin = "isCleanCustomerLogin";
        /// <summary>
        /// 是否自动登陆
        /// </summary>
        public const string LocalUser = "localUser";
        /// <summary>
        /// 联系客服
        /// </summary>
        public const string CustomerService = "getCustomerService";
        /// <summary>
        /// 官网
        /// </summary>
        public const string Open4399Website = "open4399Website";
        /// <summary>
        /// 弹出广告
        /// </summary>
        public const string ShowBannerAds = "showBannerAds";
        /// <summary>
        /// 邀请好友
        /// </summary>
        public const string EntertainKktFriend = "entertainKKTFriend";
        /// <summary>
        /// Like every constant here, the value must match a method name on the Android activity
        /// exactly. A mismatch compiles and only fails at runtime.
        /// </summary>
        public const string ActivityOpenLog = "activityOpenLog";
        /// <summary>
        /// Sent by KakaoSdk.OpenLoginBeforeLog with no arguments, so the Java method must take
        /// none.
        /// </summary>
        public const string OpenLoginBeforeLog = "openLoginBeforeLog";
        /// <summary>
        /// Sent with role name, server id and role id, in that order. The Java parameters must
        /// follow the same order.
        /// </summary>
        public const string CreateRoleLog = "createRoleLog";
        /// <summary>
        /// Sent with role level first, then server id.
        /// </summary>
        public const string RoleUpgradeLevel = "roleUpgradeLevel";
        /// <summary>
        /// Sent with role level, user name, uid and server id. Uid comes before server id here.
        /// </summary>
        public const string ChooseServerLog = "chooseServerLog";
        /// <summary>
        /// 显示网络类型
        /// </summary>
        public const string NetWorkType = "getNetWorkType";

        /// <summary>
        /// 显示网络运营商
        /// </summary>
        public const string Operator = "getOperator";

        /// <summary>
        /// Invoked by KakaoSdk.UnRegister with no arguments.
        /// </summary>
        public const string UnRegister = "unRegister";

        /// <summary>
        /// 显示账户是否激活
        /// </summary>
        public const string MessageBlockDialog = "messageBlockDialog";

        /// <summary>
        /// 获取好友信息
        /// </summary>
        public const string FriendList = "getFriendList";

        /// <summary>
        /// 获取已领取的好友信息
        /// </summary>
        public const string AppFriendList = "getAppFriendList";

        /// <summary>
        /// 发送模板消息
        /// </summary>
        public const string SendListMessage = "sendTemplateMessage";
        /// <summary>
        /// 在Google商店购买Google渠道服务器
        /// </summary>
        public const string GooglePlayPay = "googlePlayPay";
        /// <summary>
        /// 在t store 商店购买tstore渠道服务器
        /// </summary>
        public const string TstorePay = "tStorePay";
        /// <summary>
        /// 在Nstore 商店购买nstore渠道服务器
        /// </summary>
        public const string NstorePay = "nStorePay";



    }
}
