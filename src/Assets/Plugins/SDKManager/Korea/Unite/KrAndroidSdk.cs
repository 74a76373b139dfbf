    /*
     * Implements IPlatformSdk for the unified Korean build by delegating to the KrUniteSdk
     * singleton. Init calls InitKrSdk, Pay selects a store by AppStart.Plantform and derives store
     * ids through KoreaUnitePlatformRechargeUtil, and the log methods reorder arguments for
     * KrUniteSdk. CallNativeFunction instead uses a lazily created AndroidSdkBase to reach
     * arbitrary activity methods. Several calls that KakaoAnroidSdk forwards, such as friend lists
     * and message blocking, have empty bodies here.
     */
    namespace Assets.Plugins.SDKManager.Korea.Unite
    {
        using UnityEngine;

        using System.Collections.Generic;
        using com.game.start;

        public  class KrAndroidSdk : IPlatformSdk
        {
            /// <summary>
            /// Created on the first CallNativeFunction call and reused afterwards.
            /// </summary>
            private AndroidSdkBase _androidSdkBase;
            private static Dictionary<string, int> _rechargeMap = null;

            #region plantformOperation

            public void Init()
            {
                // The init call is made here; KrAnroidSdk makes the same call from Login instead.
                KrUniteSdk.Instance().InitKrSdk();
            }

            public void Login()
            {
            }

            public void Logout()
            {
                
            }

            public void Pay(string productName, string productDesc, string price, string productCount, int rate, string productId, string coinName, string serverId, string roleName, string roleId, string level, string callbackInfo)
            {
                // Unlike KakaoAnroidSdk.Pay, this switch runs on every platform; an unmatched
                // platform string sends nothing.
                switch (AppStart.Plantform)
                {
                    //google渠道
                    case "google_KR":
                        // The game product id is mapped to the Google store id, which goes second
                        // after serverId in the call below.
                        string googleiapId = KoreaUnitePlatformRechargeUtil.GetDifferentPlatfromToRechage("google_KR", productId.ToString());
                        KrUniteSdk.Instance().GooglePlayPay(serverId, googleiapId, price.ToString(), productName, roleId);
                        break;

                    case "Nstore_KR":
                        // Nstore needs both a buy id and a store product id derived from the same
                        // game id.
                        string nStoreBuyId = KoreaUnitePlatformRechargeUtil.SetNStoreBuyId(productId.ToString());
                        string nStoreiapId = KoreaUnitePlatformRechargeUtil.GetDifferentPlatfromToRechage("Nstore_KR", productId.ToString());
                        // Price leads the Nstore argument list, unlike the Google call.
                        KrUniteSdk.Instance().NstorePay(price.ToString(), nStoreBuyId, nStoreiapId, serverId, roleId);
                        break;

                    case "Tstore_KR":
                        string tStoreBuyId = KoreaUnitePlatformRechargeUtil.SetTStoreBuyId(productId.ToString());
                        string tStoreiapId = KoreaUnitePlatformRechargeUtil.GetDifferentPlatfromToRechage("Tstore_KR", productId.ToString());
                        // Tstore receives the product name in place of a price.
                        KrUniteSdk.Instance().TstorePay(tStoreBuyId, tStoreiapId, productName, serverId, roleId);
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
                // Switching user is done as two native calls in order: clear the previous login,
                // then open the terms screen.
                KrUniteSdk.Instance().CleanCustomerLogin();
                KrUniteSdk.Instance().TermsOfUse();
            }

            public void CleanCustomerLogin()
            {
                // Clears the stored login alone, without the terms screen that SwitchUser adds.
                KrUniteSdk.Instance().CleanCustomerLogin();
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

        

            public void LogLoginFinish(string userId)
            {
               
            }

            public void LogSelectServer(string roleLevel, string userName, string serverId, string uid)
            {
                // serverId and uid are swapped because ChooseServerLog takes uid third and
                // serverId last.
                KrUniteSdk.Instance().ChooseServerLog(roleLevel, userName, uid, serverId);
            }

            public void LogCreateRole(string roleId, string roleName, string serverId, string serverName, string platformName, string uid)
            {
                // Unlike the Kakao build, the platform name and uid are also sent, in the order
                // role name, platform, uid, server id, role id.
                KrUniteSdk.Instance().CreateRoleLog(roleName, platformName, uid, serverId, roleId);
            }

            public void LogEnterGame(string roleId, string roleName, string roleLevel, string serverId, string serverName)
            {

            }

            public void LogRoleLevel(string roleLevel, string serverId, string platformName, string uid)
            {
                // Sent as level, platform name, uid, server id; the interface's serverId moves to
                // the end.
                KrUniteSdk.Instance().RoleUpgradeLevel(roleLevel, platformName, uid, serverId);
            }

            public void CallNativeFunction(string functionName, params object[] args)
            {
                // Lazy creation binds the activity only when a native call is first needed; off
                // Android the wrapper drops every call.
                if (_androidSdkBase == null)
                {
                    _androidSdkBase = new AndroidSdkBase();
                }

                // The function name and args go straight through to the activity method of that
                // name.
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
                // Sends the same native terms call that SwitchUser makes second.
                KrUniteSdk.Instance().TermsOfUse();

            }

            /// <summary>
            /// 联系客服
            /// </summary>
            public void CustomerService()
            {
                KrUniteSdk.Instance().CustomerService();
            }

            /// <summary>
            /// 跳转官网
            /// </summary>
            /// <param name="url">网站地址</param>
            public void WebSite(string url)
            {
                // Forwards the url to KrUniteSdk's website method.
                KrUniteSdk.Instance().Open4399Website(url);
            }

            /// <summary>
            /// 弹出广告
            /// </summary>
            public void BannerAds()
            {
                KrUniteSdk.Instance().ShowBannerAds();
            }

            /// <summary>
            /// 邀请好友
            /// </summary>
            /// <param name="txt">分享的文字</param>
            /// <param name="imgUrl">图片地址</param> 
            public void EntertianFriend(string txt, string imgUrl)
            {
                // Passes text and image url in the order received.
                KrUniteSdk.Instance().EntertainKktFriend(txt, imgUrl);
            }


            /// <summary>
            /// 应用活动数据传输
            /// </summary>
            public void ActivityOpenLog()
            {
                KrUniteSdk.Instance().ActivityOpenLog();
            }

            public void OpenLoginBeforeLog()
            {
                KrUniteSdk.Instance().OpenLoginBeforeLog();
            }

            /// <summary>
            /// 网路类型
            /// </summary>  
            public void NetworkType()
            {
                KrUniteSdk.Instance().NetworkType();
            }

            /// <summary>
            /// 运营商
            /// </summary> 
            public void Operator()
            {
                KrUniteSdk.Instance().Operator();
            }


            /// <summary>
            /// The following members are part of IPlatformSdk but send nothing on this build.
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

            /// <summary>
            /// These shorter log overloads are empty; only the longer ones above send logs.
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

            public void FriendList()
            {
            }

            public void SendLinkMessage(string userId)
            {
            }

            public void UnRegister()
            {
            }

            #endregion

            #region EmptyMethod
            public void YybShareWithPhoto(string title, string desc, string url, string imgUrl, string imgPath, bool isShowQqShare)
            {

            }
            public void CopyClipboardText(string copyTextStr, string tipStr)
            {

            }

            public void ShowAssistant(string serverId)
            {
                
            }
            #endregion
        }
    }
