/*
 * Implements IPlatformSdk for the Kakao build by forwarding each supported call to the KakaoSdk
 * singleton, which turns it into a named Java method call on the Android activity. Interface
 * members with no forwarding have empty bodies. Pay picks the store path from AppStart.Plantform
 * and converts the game product id through KoreaKakaoPlatformRechargeUtil before calling the
 * store-specific KakaoSdk method. KakaoSdk.Instance() builds the Java bridge on first use, so
 * whichever method here runs first also creates that bridge.
 */
namespace Assets.Plugins.SDKManager.Korea.Kakao
{
    using System.Collections.Generic;
    using UnityEngine;
    using com.game.start;

    //Kakao 安卓平台SDk
    public  class KakaoAnroidSdk : IPlatformSdk
    {

        private static Dictionary<string, int> _rechargeMap = null;

        /// <summary>
        /// 初始化
        /// </summary>
        public void Init()
        {    
            // Goes through KakaoSdk.Instance(), so besides sending InitKoreaSDK this creates the
            // Java bridge if nothing has yet.
            KakaoSdk.Instance().InitKakaoSdk(); 
        }

        public void Login()
        {
        }

        public void Logout()
        {

        }
        /// <summary>
        /// 支付
        /// </summary>
        /// <param name="productName">商品名</param>
        /// <param name="price">支付价格</param>
        /// <param name="productId">商品Id</param>
        /// <param name="serverId">服务器Id</param>
        /// <param name="roleId">角色Id</param>
        public void Pay(string productName, string productDesc, string price, string productCount, int rate, string productId, string coinName, string serverId, string roleName, string roleId, string level, string callbackInfo)
        {
            // The whole purchase is skipped off Android, so editor or desktop runs never reach the
            // Java bridge.
            if (Application.platform == RuntimePlatform.Android)
            {
                // The platform string must match a case label exactly; any other value, including
                // the labels KrAndroidSdk uses such as "google_KR", makes Pay do nothing.
                switch (AppStart.Plantform)
                {

                    case "google_KR_ForKakao":

                        // Google Play needs only the store-specific product id, which goes second
                        // after serverId because KakaoSdk.GooglePlayPay sends its arguments to
                        // Java in that order.
                        string googleiapId = KoreaKakaoPlatformRechargeUtil.GetDifferentPlatfromToRechage("google_KR_ForKakao", productId.ToString());
                        KakaoSdk.Instance().GooglePlayPay(serverId, googleiapId, price, productName, roleId);

                        break;

                    case "Nstore_KR_ForKakao":
                        // The Nstore path needs two derived ids, a buy id from SetNStoreBuyId and
                        // a store product id from GetDifferentPlatfromToRechage, both computed
                        // from the same game product id.
                        string nStoreBuyId = KoreaKakaoPlatformRechargeUtil.SetNStoreBuyId(productId);
                        string nStoreiapId = KoreaKakaoPlatformRechargeUtil.GetDifferentPlatfromToRechage("Nstore_KR_ForKakao", productId);
                        // Argument order here is price, buy id, product id, server, role, which
                        // differs from the Google and Tstore calls; the Java method receives them
                        // by position.
                        KakaoSdk.Instance().NstorePay(price, nStoreBuyId, nStoreiapId, serverId, roleId);

                        break;

                    case "Tstore_KR_ForKakao":
                        string tStoreBuyId = KoreaKakaoPlatformRechargeUtil.SetTStoreBuyId(productId);
                        string tStoreiapId = KoreaKakaoPlatformRechargeUtil.GetDifferentPlatfromToRechage("Tstore_KR_ForKakao", productId);

                        // Tstore takes the product name instead of the price, in the order buy id,
                        // product id, name, server, role.
                        KakaoSdk.Instance().TstorePay(tStoreBuyId, tStoreiapId, productName, serverId, roleId);
                        break;

                }
            }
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

        public void CheckUpdate()
        {
        }

        public void YybShare(string title, string desc, string url, string imgUrl, byte[] wxImgData, bool isShowQqShare)
        {
        }

        public void LogLoginFinish(string userId)
        {
        }
        /// <summary>
        /// 选择服务器的Log
        /// </summary>
        public void LogSelectServer(string roleLevel, string userName, string serverId, string uid)
        {
            // The interface passes serverId before uid, but ChooseServerLog expects uid third and
            // serverId last, so the two are swapped here.
            KakaoSdk.Instance().ChooseServerLog(roleLevel, userName, uid, serverId);
        }
        /// <summary>
        /// 创角成功的Log
        /// </summary>
        public void LogCreateRole(string roleId, string roleName, string serverId, string serverName, string platformName, string uid)
        {
            // Only the role name, server id and role id reach the native log, in that order.
            KakaoSdk.Instance().CreateRoleLog(roleName, serverId, roleId);
        }
        /// <summary>
        /// 角色升级
        /// </summary>
        public void LogRoleLevel(string roleLevel, string serverId, string platformName, string suid)
        {
            // Forwards just the level and server id to the native upgrade log.
            KakaoSdk.Instance().RoleUpgradeLevel(roleLevel, serverId);
        }

        public void LogEnterGame(string roleId, string roleName, string roleLevel, string serverId, string serverName)
        {

        }

        public void CallNativeFunction(string functionName, params object[] args)
        {

        }

        public void InitSupportFuncCallBackUnity()
        {

        }

        #region sdkFunction

        /// <summary>
        /// 显示服务条款
        /// </summary>
        public void ShowTermOfUse()
        {
            // Shares the native terms call with TermsOfUse below; both end at the same Java
            // method.
            KakaoSdk.Instance().TermsOfUse();
        }

        /// <summary>
        /// 联系客服
        /// </summary>
        public void CustomerService()
        {
            KakaoSdk.Instance().CustomerService();
        }

        /// <summary>
        ///跳转官网
        /// </summary>
        ///<param  name="url">网站地址</param>
        public void WebSite(string url)
        {
            // The url is the only argument sent with the website call.
            KakaoSdk.Instance().OpenWebsite(url);
        }

        /// <summary>
        /// 弹出广告
        /// </summary>
        public void BannerAds()
        {
            KakaoSdk.Instance().ShowBannerAds();
        }

        /// <summary>
        /// 邀请好友
        /// </summary>
        /// <param name="txt">分享的文字</param>
        /// <param name="imgUrl">图片地址</param> 
        public void EntertianFriend(string txt, string imgUrl)
        {
            // Text goes first and the image url second, matching KakaoSdk.EntertainKktFriend.
            KakaoSdk.Instance().EntertainKktFriend(txt, imgUrl);
        }

        public void ActivityOpenLog()
        {
            KakaoSdk.Instance().ActivityOpenLog();
        }

        public void OpenLoginBeforeLog()
        {
            KakaoSdk.Instance().OpenLoginBeforeLog();
        }

        /// <summary>
        /// 检查当前网络类型
        /// </summary>
        public void NetworkType()
        {
            KakaoSdk.Instance().NetworkType();
        }

        /// <summary>
        /// 检查运营商
        /// </summary>
        public void Operator()
        {
            KakaoSdk.Instance().Operator();
        }


        /// <summary>
        /// 清除上一个登陆验证
        /// </summary>
        public void CleanCustomerLogin()
        {
            KakaoSdk.Instance().CleanCustomerLogin();

        }
        /// <summary>
        /// 获取是否已经阅读过服务条款
        /// </summary>
        public void IsAgreeTermsOfUse()
        {
            KakaoSdk.Instance().IsAgreeTermsOfUse();
        }

        /// <summary>
        /// Kakao登陆
        /// </summary>
        public void LoginTheGame()
        {
            KakaoSdk.Instance().LoginTheGame();
        }
        /// <summary>
        /// 设置账户为自动登陆
        /// </summary>
        public void LocalUser()
        {
            KakaoSdk.Instance().LocalUser();
        }

        /// <summary>
        /// 检测账户是否已经激活
        /// </summary>
        public void MessageBlockDialog()
        {
            KakaoSdk.Instance().MessageBlockDialog();
        }

        #endregion

        /// <summary>
        /// These shorter overloads of the log methods do nothing; only the longer overloads above
        /// send logs to the native side.
        /// </summary>
        public void LogSelectServer(string roleLevel, string userName, string serverId)
        {

        }
        public void LogCreateRole(string roleId, string roleName, string serverId, string serverName)
        {

        }
        public void LogRoleLevel(string roleLevel, string serverId)
        {

        }

        public void TermsOfUse()
        {
            // Same native call as ShowTermOfUse.
            KakaoSdk.Instance().TermsOfUse();
        }

        public void FriendList()
        {
            // Nothing is returned here, because the bridge call is void.
            KakaoSdk.Instance().FriendList();
        }
        /// <summary>
        /// KaKao发送模板消息
        /// </summary>
        /// <param name="userId">用户id</param>
        public void SendLinkMessage(string userId)
        {
            // KakaoSdk sends the user id with the template-message call named by SendListMessage.
            KakaoSdk.Instance().SendLinkMessage(userId);
        }
        public void UnRegister()
        {
            // Forwards the unregister call with no arguments.
            KakaoSdk.Instance().UnRegister();
        }

        public void YybShareWithPhoto(string title, string desc, string url, string imgUrl, string imgPath, bool isShowQqShare)
        {
        }

        public void CopyClipboardText(string copyTextStr, string tipStr)
        {
        }


        public void ShowAssistant(string serverId)
        {
            
        }
    }
}
