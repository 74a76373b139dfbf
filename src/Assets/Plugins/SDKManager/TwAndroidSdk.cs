/*
 * Implements IPlatformSdk for an Android build by turning a few calls into named native function
 * calls; most members are empty. Logout, Pay, SwitchUser and the select-server, create-role and
 * role-level logs each pass a fixed function name plus a subset of their arguments to
 * CallNativeFunction. That method creates one AndroidSdkBase on first use and reuses it for every
 * later call. Because of this, no setup call is needed before the first native call, and Init does
 * nothing.
 */
using com.game.start;


namespace Assets.Plugins.SDKManager
{
    public class TwAndroidSdk : IPlatformSdk
    {
        /// <summary>
        /// Stays null until the first CallNativeFunction call creates it; Init does not set it.
        /// </summary>
        private AndroidSdkBase _androidSdkBase = null;

        public void Init()
        {
        }

        /// <summary>
        /// 登陆
        /// </summary>
        public void Login()
        {
        }

        public void Logout()
        {
            // Sends the function name with an empty argument array, as nothing is passed to
            // params.
            CallNativeFunction("logout");
        }

        public void ShowAssistant(string serverId)
        {

        }
        /// <summary>
        /// 充值
        /// </summary>
        public void Pay(string productName, string productDesc,
            string price, string productCount, int rate, string productId, string coinName,
            string serverId, string roleName, string roleId, string level, string callbackInfo)
        {
            // Only serverId, price and callbackInfo reach the native side, in that order; product
            // name, description, count, rate, product ID, coin name, role and level are dropped.
            CallNativeFunction("PayNew_tw", serverId, price, callbackInfo);
        }

        public void ShowUserCenter()
        {

        }

        public void ShowGameCenter()
        {

        }

        public void ShowBBS()
        {

        }

        public void ShowExitDialog()
        {

        }

        public void ShowFloatBar()
        {

        }

        public void HideFloatBar()
        {

        }

        public void SwitchUser()
        {
            // Sends the name alone, with an empty argument array.
            CallNativeFunction("ChangeLoginUser_tw");
        }

        public void ReleaseSDKAndExitApp()
        {
        }

        public void LoginVerifyback(string userId)
        {

        }

        public void CheckUpdate()
        {
        }

        public void YybShare(string title, string desc, string url, string imgUrl, byte[] imgData, bool isShowQqShare)
        {
        }
        public void YybShareWithPhoto(string title, string desc, string url, string imgUrl, string imgPath, bool isShowQqShare)
        {
        }

        public void LogLoginFinish(string userId)
        {

        }

        public void LogSelectServer(string roleLevel, string userName, string serverId, string suid)
        {
            // Only serverId is forwarded; role level, user name and suid are dropped.
            CallNativeFunction("LoginServerLog_tw" ,serverId);
        }

        public void LogCreateRole(string roleId, string roleName, string serverId, string serverName, string platformName, string suid)
        {
            // Forwards role name then server ID; role ID, server name, platform name and suid are
            // dropped.
            CallNativeFunction("CreateRoleLog_tw", roleName, serverId);
        }

        public void LogEnterGame(string roleId, string roleName, string roleLevel, string serverId, string serverName)
        {

        }

        public void LogRoleLevel(string roleLevel, string serverId, string platformName, string suid)
        {
            // Forwards role level then server ID; platform name and suid are dropped.
            CallNativeFunction("RoleLevelLog_tw" ,roleLevel, serverId);
        }

        /// <summary>
        /// 调用安卓的具体接口
        /// </summary>
        public void CallNativeFunction(string functionName, params object[] args)
        {
            // Lazy creation means the first native call of any kind builds the shared
            // AndroidSdkBase, and later calls reuse that same object.
            if (_androidSdkBase == null)
            {
                _androidSdkBase = new AndroidSdkBase();
            }
            // The args array is passed on unchanged, in the order the caller gave it.
            _androidSdkBase.CallAndroidFunction(functionName, args);
        }

        public void InitSupportFuncCallBackUnity()
        {

        }

        public void ShowTermOfUse()
        {

        }

        public void CustomerService()
        {

        }
        public void WebSite(string str)
        {

        }

        public void BannerAds()
        {

        }

        public void EntertianFriend(string txt, string imgUrl)
        {

        }

        public void ActivityOpenLog()
        {

        }

        public void OpenLoginBeforeLog()
        {

        }

        public void NetworkType()
        {

        }

        public void Operator()
        {

        }
        public void CleanCustomerLogin()
        {

        }

        public void IsAgreeTermsOfUse()
        {

        }

        public void LoginTheGame()
        {

        }

        public void LocalUser()
        {

        }

        public void MessageBlockDialog()
        {

        }

        public void TermsOfUse()
        {

        }

        public void FriendList()
        {

        }

        public void SendLinkMessage(string userId)
        {

        }

        public void UnRegister()
        {

        }

        public void CopyClipboardText(string copyTextStr, string tipStr)
        {

        }
    }
}
