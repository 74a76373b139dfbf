/*
 * Implements IPlatformSdk for an Android build by turning a handful of calls (login, logout,
 * payment, three log calls, sharing, the assistant and a rank view) into named native calls. Each
 * of these passes a function name and some of its arguments to CallNativeFunction, which hands
 * them to one shared AndroidSdkBase. Every method returns void, so nothing comes back through
 * these calls. The other members have empty bodies, and Init only writes a log line. No call order
 * is required, because the AndroidSdkBase is created on the first forwarded call.
 */
using Assets.Plugins.SDKManager.NativeSdk;
using UnityEngine;

namespace Assets.Plugins.SDKManager
{
    public class EnAndroidSdk : IPlatformSdk
    {
        /// <summary>
        /// Stays null until the first forwarded call creates it; that one instance then serves
        /// every later call on this object.
        /// </summary>
        private AndroidSdkBase _androidSdkBase;

        #region IPlatformSdk 成员

        public void Init()
        {
            // Only logs; it does not create the native bridge, so other calls work whether or not
            // Init ran first.
            Debug.Log("初始化 EnAndroidSdk");
        }

        public void Login()
        {
            Debug.Log("登陆游戏Login");
            this.CallNativeFunction("Login");
        }

        public void Logout()
        {
            this.CallNativeFunction("Logout");
        }

        //原本的支付接口， 联网校验判断支付成功与失败
        public void Pay(string productName, string productDesc, string price, string productCount, int rate, string productId, string coinName, string serverId, string roleName, string roleId, string level, string callbackInfo)
        {
            // Of the twelve parameters only callbackInfo, level, productId, serverId and roleId
            // reach the native side, in that order, with a literal true between productId and
            // serverId; reordering these changes what the native function receives.
            this.CallNativeFunction("Pay", callbackInfo, level, productId, true,serverId,roleId);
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
        }

        public void ReleaseSDKAndExitApp()
        {
        }

        public void LoginVerifyback(string userId)
        {
        }

        #region 更新
        public void CheckUpdate()
        {
        }

        public void YybShare(string title, string desc, string url, string imgUrl, byte[] imgData, bool isShowQqShare)
        {
        }

        public void YybShareWithPhoto(string title, string desc, string url, string imgUrl, string imgPath, bool isShowQqShare)
        {
        }
        #endregion

        #region 统计相关
        public void LogLoginFinish(string userId)
        {
        }

        //选服日志
        public void LogSelectServer(string roleLevel, string userName, string serverId, string suid)
        {
            Debug.Log("SDK调用选服：" + serverId);
            // Only serverId is forwarded, under the native name LoginServerLog; roleLevel,
            // userName and suid are unused.
            this.CallNativeFunction("LoginServerLog", serverId);
        }

        /// <summary>
        /// 创建账号
        /// </summary>
        /// <param name="roleId">角色ID，sdk内部需要记录</param>
        /// <param name="roleName">角色名</param>
        /// <param name="serverId">服务器ID</param>
        /// <param name="serverName">服务器名</param>
        /// <param name="platformName">平台名</param>
        /// <param name="suid">账号ID</param>
        public void LogCreateRole(string roleId, string roleName, string serverId, string serverName, string platformName, string suid)
        {
            Debug.Log("SDK调用 创建角色：" +roleName );
            // Forwards roleName alone as CreateRoleLog; roleId, server and account arguments are
            // not passed on.
            this.CallNativeFunction("CreateRoleLog", roleName);

        }

        //角色升级
        public void LogRoleLevel(string roleLevel, string serverId, string platformName, string suid)
        {
            Debug.Log("SDK调用 升级" + roleLevel);
            // roleLevel is parsed before the call, e.g. "12" becomes 12; a null or non-numeric
            // value makes int.Parse throw, and then no native call is made.
            this.CallNativeFunction("RoleLevelLog", int.Parse(roleLevel));
        }

        /// <summary>
        /// 【选角后点进入游戏时】标记玩家进入游戏，如玩家中途切换账号重新登录，也需要标记。
        /// </summary>
        /// <param name="roleId">角色ID，sdk内部需要记录</param>
        /// <param name="roleName">角色名</param>
        /// <param name="roleLevel">角色等级</param>
        /// <param name="serverId">服务器ID</param>
        /// <param name="serverName">服务器名</param>
        public void LogEnterGame(string roleId, string roleName, string roleLevel, string serverId, string serverName)
        {
        }
        #endregion

        #region 公共接口

        //调用数组,封装Android调用方法
        public void CallNativeFunction(string functionName, params object[] args)
        {
            if (_androidSdkBase == null)
            {
                _androidSdkBase = new AndroidSdkBase();
            }

            // args go through as the params array, so a call with no extra arguments passes an
            // empty array rather than null.
            _androidSdkBase.CallAndroidFunction(functionName, args);
        }


        #endregion

        public void InitSupportFuncCallBackUnity()
        {
        }

        public void ShowTermOfUse()
        {
        }

		//N微客客服
        public void CustomerService()
        {
        }
		//N微客官网
        public void WebSite(string str)
        {
        }
		//N微客广告
        public void BannerAds()
        {
        }
		
		//N微客广告告知
        public void EntertianFriend(string txt, string imgUrl)
        {
        }
		
		/// <summary>
        /// N微客活动日志记录
        /// <summary>
		public void ActivityOpenLog()
        {
        }

		/// <summary>
        /// N微客登录前日志记录
        /// <summary>
		public void OpenLoginBeforeLog()
        {
        }

		//获取网络类型
		public void NetworkType(){
		}

		//获取运营商
		public void Operator(){
		}

		//显示自定义登录
		public void CleanCustomerLogin(){
		}	
				
		//协议
         public void IsAgreeTermsOfUse()
		{
		}
		//登录游戏
		public void LoginTheGame()
		{
		}
		//获取user
		public void LocalUser()
		{
		}
		//拦截
	    public void MessageBlockDialog()
		{
		}
		
		public void TermsOfUse(){
		}
		//好友列表
        public void FriendList()
		{
		}
		/// <summary>
        /// 分享链接
        /// </summary>
		public void SendLinkMessage(string userId)
		{
		}
		
		/// <summary>
        /// 注销
        /// </summary>
		public void UnRegister()
		{

		}
		
		public void CopyClipboardText(string copyTextStr,string tipStr)
		{
		
		}
		
		public void ShowAssistant(string serverId)
        {
            Debug.Log("SDK调用 小助手 serverId：" + serverId);
            this.CallNativeFunction("ShowAssistant", serverId);
        }

        public void ShareToFB(string title, string desc, string url, string inviteCode,string link)
        {
            Debug.Log("SDK调用 ShareToFB ：" + title);
            // All five strings are passed by position, so the native side gets them as title,
            // desc, url, inviteCode, link.
            this.CallNativeFunction("ShareToFB", title, desc, url,inviteCode,link);
        }

        #region facebook
        public void UserLoginFB()
        {
            Debug.Log("SDK调用 UserLoginFB  登录fb");
            this.CallNativeFunction("UserLoginFB");
        }
        #endregion

        #region google Game

        public void ShowGoogleGameRank()
        {
            Debug.Log("SDK调用 ShowGoogleGameRank");
            this.CallNativeFunction("ShowGoogleGameRank");
        }

        #endregion

        #endregion


    }
}
