/*
 * A second IPlatformSdk for the unified Korean build that, like KrAndroidSdk, delegates to the
 * KrUniteSdk singleton but sends InitKrSdk from Login while Init stays empty. Logout and any
 * CallNativeFunction call reach activity methods through a lazily created AndroidSdkBase, so they
 * do nothing off Android. Pay and the log methods mirror KrAndroidSdk: the store is chosen by
 * AppStart.Plantform, ids come from KoreaUnitePlatformRechargeUtil, and log arguments are
 * reordered. EntertianFriend and the friend, message and login-query methods have empty bodies
 * here.
 */
namespace Assets.Plugins.SDKManager
{
    using Assets.Plugins.SDKManager.Korea.Unite;
    using com.game.start;
    using UnityEngine;


    using System.Collections.Generic;

    public class KrAnroidSdk : IPlatformSdk
    {
        private AndroidSdkBase _androidSdkBase;
        private static Dictionary<string, int> _rechargeMap = null;

        #region plantformOperation

        /// <summary>
        /// Empty; InitKrSdk is sent from Login instead.
        /// </summary>
        public void Init()
        {

        }

        public void Login()
        {
            // Login sends the init call rather than a login call, and each repeated Login sends it
            // again.
            Assets.Plugins.SDKManager.Korea.Unite.KrUniteSdk.Instance().InitKrSdk();

        }

        public void ShowAssistant(string serverId)
        {
            
        }

        public void Logout()
        {
            // Calls the activity's "logout" method directly by name through AndroidSdkBase,
            // bypassing KrUniteSdk.
            CallNativeFunction("logout");
        }
        public void Pay(string productName, string productDesc, string price, string productCount, int rate, string productId, string coinName, string serverId, string roleName, string roleId, string level, string callbackInfo)
        {

            // No platform check; the labels are the same as in KrAndroidSdk.Pay, and unmatched
            // strings send nothing.
            switch (AppStart.Plantform)
            {
                case "google_KR":
                    string googleiapId = KoreaUnitePlatformRechargeUtil.GetDifferentPlatfromToRechage("google_KR", productId.ToString());
                    // Google: server id, mapped store id, price, name, role id.
                    Assets.Plugins.SDKManager.Korea.Unite.KrUniteSdk.Instance().GooglePlayPay(serverId, googleiapId, price.ToString(), productName, roleId);
                    break;

                case "Nstore_KR":
                    string nStoreBuyId = KoreaUnitePlatformRechargeUtil.SetNStoreBuyId(productId.ToString());
                    string nStoreiapId = KoreaUnitePlatformRechargeUtil.GetDifferentPlatfromToRechage("Nstore_KR", productId.ToString());
                    // Nstore: price first, then buy id, store id, server id, role id.
                    Assets.Plugins.SDKManager.Korea.Unite.KrUniteSdk.Instance().NstorePay(price.ToString(), nStoreBuyId, nStoreiapId, serverId, roleId);
                    break;

                case "Tstore_KR":
                    string tStoreBuyId = KoreaUnitePlatformRechargeUtil.SetTStoreBuyId(productId.ToString());
                    string tStoreiapId = KoreaUnitePlatformRechargeUtil.GetDifferentPlatfromToRechage("Tstore_KR", productId.ToString());
                    // Tstore: buy id, store id, product name, server id, role id; no price.
                    Assets.Plugins.SDKManager.Korea.Unite.KrUniteSdk.Instance().TstorePay(tStoreBuyId, tStoreiapId, productName, serverId, roleId);
                    break;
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
            // Same two-step order as KrAndroidSdk.SwitchUser: clear the login, then open the terms
            // screen.
            Assets.Plugins.SDKManager.Korea.Unite.KrUniteSdk.Instance().CleanCustomerLogin();
            Assets.Plugins.SDKManager.Korea.Unite.KrUniteSdk.Instance().TermsOfUse();
        }

        public void CleanCustomerLogin()
        {
            Assets.Plugins.SDKManager.Korea.Unite.KrUniteSdk.Instance().CleanCustomerLogin();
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

        public void LogSelectServer(string roleLevel, string userName, string serverId, string uid)
        {
            // serverId and uid swap places to fit ChooseServerLog's parameter order.
            Assets.Plugins.SDKManager.Korea.Unite.KrUniteSdk.Instance().ChooseServerLog(roleLevel, userName, uid, serverId);
        }

        public void LogCreateRole(string roleId, string roleName, string serverId, string serverName, string platformName, string uid)
        {
            // Sends role name, platform name, uid, server id, role id.
            Assets.Plugins.SDKManager.Korea.Unite.KrUniteSdk.Instance().CreateRoleLog(roleName, platformName, uid, serverId, roleId);
        }

        public void LogEnterGame(string roleId, string roleName, string roleLevel, string serverId, string serverName)
        {

        }

        public void LogRoleLevel(string roleLevel, string serverId, string platformName, string uid)
        {
            // Level, platform, uid, then server id.
            Assets.Plugins.SDKManager.Korea.Unite.KrUniteSdk.Instance().RoleUpgradeLevel(roleLevel, platformName, uid, serverId);
        }

        public void CallNativeFunction(string functionName, params object[] args)
        {
            // The wrapper is built on first use; Logout is one path that triggers it.
            if (_androidSdkBase == null)
            {
                _androidSdkBase = new AndroidSdkBase();
            }

            // Off Android the wrapper's delegate is null, so this call does nothing.
            _androidSdkBase.CallAndroidFunction(functionName, args);
        }

        public void InitSupportFuncCallBackUnity()
        {

        }

        #endregion

        #region sdkFunction
        /// <summary>
        /// 显示服务条款
        /// </summary>
        public void ShowTermOfUse()
        {
            // Also the second step of SwitchUser.
            Assets.Plugins.SDKManager.Korea.Unite.KrUniteSdk.Instance().TermsOfUse();

        }

        /// <summary>
        /// 联系客服
        /// </summary>
        public void CustomerService()
        {
            Assets.Plugins.SDKManager.Korea.Unite.KrUniteSdk.Instance().CustomerService();
        }

        /// <summary>
        /// 跳转官网
        /// </summary>
        /// <param name="url">网站地址</param>
        public void WebSite(string url)
        {
            // Forwards the url unchanged to KrUniteSdk's website method.
            Assets.Plugins.SDKManager.Korea.Unite.KrUniteSdk.Instance().Open4399Website(url);
        }

        /// <summary>
        /// 弹出广告
        /// </summary>
        public void BannerAds()
        {
            Assets.Plugins.SDKManager.Korea.Unite.KrUniteSdk.Instance().ShowBannerAds();
        }

        /// <summary>
        /// Empty here, although KrAndroidSdk forwards the same call.
        /// </summary>
        public void EntertianFriend(string txt, string imgUrl)
        {
        }

        /// <summary>
        /// 应用活动数据传输
        /// </summary>
        public void ActivityOpenLog()
        {
            // Forwarded without arguments, like the other log and query calls in this region.
            Assets.Plugins.SDKManager.Korea.Unite.KrUniteSdk.Instance().ActivityOpenLog();
        }

        public void OpenLoginBeforeLog()
        {
            Assets.Plugins.SDKManager.Korea.Unite.KrUniteSdk.Instance().OpenLoginBeforeLog();
        }

        /// <summary>
        /// 网路类型
        /// </summary>
        public void NetworkType()
        {
            Assets.Plugins.SDKManager.Korea.Unite.KrUniteSdk.Instance().NetworkType();
        }

        /// <summary>
        /// 运营商
        /// </summary>
        public void Operator()
        {
            Assets.Plugins.SDKManager.Korea.Unite.KrUniteSdk.Instance().Operator();
        }


        /// <summary>
        /// These members send nothing on this build; only TermsOfUse below is forwarded.
        /// </summary>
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
            // Same native call as ShowTermOfUse.
            Assets.Plugins.SDKManager.Korea.Unite.KrUniteSdk.Instance().TermsOfUse();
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
        #endregion
    }
}
