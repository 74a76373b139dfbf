/*
 * Satisfies IPlatformSdk with no behavior: every method body is empty, so calls return at once,
 * forward nothing to native code and produce no login, pay or update result. It can be used
 * wherever the interface is expected. Callers that wait for a callback after calling one of these
 * methods get none from this class.
 */
using Assets.Plugins.SDKManager;

namespace Assets.Plugins.SDKManager.PlatformSdk
{
    public class BlankSdk: IPlatformSdk
    {
        #region IPlatformSdk 成员
        public void Init()
        {
        }

        /// <summary>
        /// Starts no login, so no login message follows from this call.
        /// </summary>
        public void Login()
        {
        }

        public void Logout()
        { 
        }
        /// <summary>
        /// 显示小助手
        /// </summary>
        public void ShowAssistant(string serverId)
        { 
        }

        /// <summary>
        /// All twelve arguments are ignored; this class triggers no pay outcome.
        /// </summary>
        public void Pay(string productName,string productDesc,string price,string productCount, int rate, string productId, string coinName, string serverId ,string roleName, string roleId,string level,string callbackInfo)
        { 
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

        #region 防成人、软更新、二次分享接口
        /// <summary>
        /// Records no update outcome of its own.
        /// </summary>
        public void CheckUpdate()
        {
        }

        public void YybShare(string title, string desc, string url, string imgUrl,byte[] wxImgData,bool isShowQqShare)
        {
        }

        public void YybShareWithPhoto(string title, string desc, string url, string imgUrl, string imgPath, bool isShowQqShare)
        {
        }
        #endregion

        #region 统计相关
        /// <summary>
        /// The logging methods accept their arguments and record nothing.
        /// </summary>
        public void LogLoginFinish(string userId)
        {
        }

        //选服日志
        public void LogSelectServer(string roleLevel, string userName, string serverId, string uid)
        {
        }

        //被创建角色成功
        public void LogCreateRole(string roleId,string roleName, string serverId, string serverName, string platformName, string uid)
        {
        }

        //角色升级
        public void LogRoleLevel(string roleLevel, string serverId, string platformName, string suid)
        { 
        }

        //进入游戏
        public void LogEnterGame(string roleId, string roleName, string roleLevel, string serverId, string serverName)
        { 
        }
		#endregion
		#region 公共接口

        /// <summary>
        /// Discards the function name and args, so code that routes native calls through this
        /// method sends nothing.
        /// </summary>
        public void CallNativeFunction(string functionName, params object[] args)
        { 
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
        /// N微客登录前日志L记录
        /// <summary>
        public void OpenLoginBeforeLog()
        {
        }
		//获取网络类型
        public void NetworkType()
        {
        }
		//获取运营商
        public void Operator()
        { 
        }
		//显示自定义登录
        public void CleanCustomerLogin(){
        }
		//协议
        public void IsAgreeTermsOfUse()
        {
        }
		//登录游戏
         public void LoginTheGame(){
         }
		//获取user
        public void LocalUser()
        {
        }
		//拦截
         public void MessageBlockDialog()
        {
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
        #endregion
    }
}
