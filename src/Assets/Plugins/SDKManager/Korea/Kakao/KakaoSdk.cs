/*
 * Singleton bridge that sends named calls to the current Android activity, using the method names
 * held as constants in KaKaoSdkAndroidFunction. Instance() creates the object on first use, and
 * the constructor binds the activity's Call method once. Every public method then goes through
 * CallKakaoSdkFunction with one constant name and its arguments in a fixed order. Nothing is
 * returned to C#, so any outcome has to reach the game by a separate route.
 */
namespace Assets.Plugins.SDKManager.Korea.Kakao
{
    using UnityEngine;

    public class KakaoSdk
    {
        /// <summary>
        /// Matches the signature of AndroidJavaObject.Call(string, params object[]), so that method
        /// can be stored as this delegate.
        /// </summary>
        private delegate void CallAndroid(string funname, params object[] args);
        /// <summary>
        /// The one shared instance, created lazily by Instance().
        /// </summary>
        private static KakaoSdk _instance;

        /// <summary>
        /// Bound once in init; all calls go through it.
        /// </summary>
        private CallAndroid _callAndroid;

        public KakaoSdk()
        {
            init();
        }

        /// <summary>
        /// The first call constructs the object, which binds the activity; every later call returns
        /// that same object.
        /// </summary>
        public static KakaoSdk Instance()
        {
            if (_instance == null)
            {
                _instance = new KakaoSdk();
            }

            return _instance;
        }

        private void init()
        {
            // Reads Unity's current activity from UnityPlayer; this runs on the first Instance()
            // call and needs the Android Java runtime.
            AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
            // Method-group conversion stores the activity's Call method, so later invocations send
            // a Java method name plus argument array to that activity.
            _callAndroid = obj_Activity.Call;
        }


        private void CallKakaoSdkFunction(string funName, params object[] args)
        {
            // Guards against an unbound delegate; in that case the call is dropped without error.
            if (_callAndroid != null)
            {
                // The args array is handed over as the params array, so each element becomes one
                // positional Java argument.
                this._callAndroid(funName, args);
            }
        }
        /// <summary>
        /// 初始化sdk
        /// </summary>
        public void InitKakaoSdk()
        {
            // Sends the init call with no arguments.
            CallKakaoSdkFunction(KaKaoSdkAndroidFunction.InitKoreaSdk);

        }
        /// <summary>
        ///显示服务条款
        /// </summary> 

        public void TermsOfUse()
        {

            CallKakaoSdkFunction(KaKaoSdkAndroidFunction.TermsPersonalInfomation);
        }

        /// <summary>
        /// 是否已经同意服务条款
        /// </summary>
        public void IsAgreeTermsOfUse()
        {
            CallKakaoSdkFunction(KaKaoSdkAndroidFunction.IsAgreeTermsPersonalInfomation);
        }
        /// <summary>
        /// Kakao登陆
        /// </summary>
        public void LoginTheGame()
        {
            CallKakaoSdkFunction(KaKaoSdkAndroidFunction.LoginTheGame);
        }
        /// <summary>
        /// 清除上一个登陆验证
        /// </summary>
        public void CleanCustomerLogin()
        {
            CallKakaoSdkFunction(KaKaoSdkAndroidFunction.CleanCustomerLogin);
        }
        /// <summary>
        /// 是否自动登陆
        /// </summary>
        public void LocalUser()
        {
            CallKakaoSdkFunction(KaKaoSdkAndroidFunction.LocalUser);
        }

        /// <summary>
        /// 联系客服
        /// </summary>
        public void CustomerService()
        {
            CallKakaoSdkFunction(KaKaoSdkAndroidFunction.CustomerService);
        }


        /// <summary>
        /// 跳转官网
        /// </summary>
        /// <param name="url">网站地址</param>
        public void OpenWebsite(string url)
        {
            // The url is the single argument to the website method.
            CallKakaoSdkFunction(KaKaoSdkAndroidFunction.Open4399Website, url);
        }

        /// <summary>
        /// 弹出广告
        /// </summary>
        public void ShowBannerAds()
        {
            CallKakaoSdkFunction(KaKaoSdkAndroidFunction.ShowBannerAds);
        }

        /// <summary>
        /// Kakao 邀请好友
        /// </summary>
        /// <param name="text">分享的文字</param>
        /// <param name="imgUrl">图片地址</param>
        public void EntertainKktFriend(string text, string imgUrl)
        {
            // Text first, then image url.
            CallKakaoSdkFunction(KaKaoSdkAndroidFunction.EntertainKktFriend, text, imgUrl);
        }

        public void ActivityOpenLog()
        {
            CallKakaoSdkFunction(KaKaoSdkAndroidFunction.ActivityOpenLog);
        }

        public void OpenLoginBeforeLog()
        {
            CallKakaoSdkFunction(KaKaoSdkAndroidFunction.OpenLoginBeforeLog);
        }

        /// <summary>
        /// 创建角色Log
        /// </summary>
        /// <param name="roleName">角色名</param>
        /// <param name="serverId">区服ID</param>
        /// <param name="roleId">角色ID</param>
        public void CreateRoleLog(string roleName, string serverId, string roleId)
        {
            // Sent to Java as roleName, serverId, roleId.
            CallKakaoSdkFunction(KaKaoSdkAndroidFunction.CreateRoleLog, roleName, serverId, roleId);
        }

        /// <summary>
        /// 角色升级Log
        /// </summary>
        /// <param name="roleLevel">角色等级</param>
        /// <param name="serverId">区服Id</param>
        public void RoleUpgradeLevel(string roleLevel, string serverId)
        {
            // Level is sent before server id.
            CallKakaoSdkFunction(KaKaoSdkAndroidFunction.RoleUpgradeLevel, roleLevel, serverId);
        }

        /// <summary>
        /// 选择服务器Log
        /// </summary>
        /// <param name="roleLevel">玩家选择的区服的最高级别</param>
        /// <param name="userName">玩家名</param>
        /// <param name="uid">SDK用户ID</param>
        /// <param name="serverId">玩家选择的区服Id</param>
        public void ChooseServerLog(string roleLevel, string userName, string uid, string serverId)
        {
            // Order sent is level, user name, uid, server id; callers that hold serverId before
            // uid must reorder, as KakaoAnroidSdk.LogSelectServer does.
            CallKakaoSdkFunction(KaKaoSdkAndroidFunction.ChooseServerLog, roleLevel, userName, uid, serverId);
        }
        
        /// <summary>
        /// 检查当前网络类型
        /// </summary>
        public void NetworkType()
        {
            CallKakaoSdkFunction(KaKaoSdkAndroidFunction.NetWorkType);
        }

        /// <summary>
        /// 检查运营商
        /// </summary>
        public void Operator()
        {
            CallKakaoSdkFunction(KaKaoSdkAndroidFunction.Operator);
        }

        /// <summary>
        /// 账户解绑
        /// </summary>
        public void UnRegister()
        {
            CallKakaoSdkFunction(KaKaoSdkAndroidFunction.UnRegister);
        }

        /// <summary>
        /// 检测账户是否已经激活
        /// </summary>
        public void MessageBlockDialog()
        {
            CallKakaoSdkFunction(KaKaoSdkAndroidFunction.MessageBlockDialog);
        }

        /// <summary>
        /// 获取好友信息
        /// </summary>
        public void FriendList()
        {
            // FriendList and AppFriendList use separate native names, so each triggers a different
            // Java method.
            CallKakaoSdkFunction(KaKaoSdkAndroidFunction.FriendList);
        }
        /// <summary>
        /// 获取已领取的好友信息
        /// </summary>
        public void AppFriendList()
        {
            CallKakaoSdkFunction(KaKaoSdkAndroidFunction.AppFriendList);
        }
        /// <summary>
        /// 邀请Kakao好友
        /// </summary>
        /// <param name="userId">用户Id</param>
        public void SendLinkMessage(string userId)
        {
            // The user id is the only argument to the template-message method named by
            // SendListMessage.
            CallKakaoSdkFunction(KaKaoSdkAndroidFunction.SendListMessage, userId);
        }

        /// <summary>
        /// 在Google商店购买google渠道服务器
        /// </summary> 
        /// <param name="serverId">服务器Id</param>
        /// <param name="productId">产品Id</param>
        /// <param name="productPrice">产品价格</param>
        /// <param name="productName">产品名称</param>
        /// <param name="roleId">角色Id</param>
        public void GooglePlayPay(string serverId, string productId, string productPrice, string productName, string roleId)
        {
            // Five strings in this order: server id, product id, price, name, role id.
            CallKakaoSdkFunction(KaKaoSdkAndroidFunction.GooglePlayPay, serverId, productId, productPrice, productName, roleId);
        }

        /// <summary>
        /// 在Tstore商店购买Tstore渠道服务器
        /// </summary>
        /// <param name="productBuyId">商品Id</param>
        /// <param name="productId">产品Id</param>
        /// <param name="productName">产品名称</param>
        /// <param name="serverId">服务器Id</param>
        /// <param name="roleId">角色Id</param>
        public void TstorePay(string productBuyId, string productId, string productName, string serverId, string roleId)
        {
            // Five strings: buy id, product id, name, server id, role id; no price is sent on this
            // store.
            CallKakaoSdkFunction(KaKaoSdkAndroidFunction.TstorePay, productBuyId, productId, productName, serverId, roleId);
        }

        /// <summary>
        /// 在Nstore商店购买nstore渠道服务器
        /// </summary>
        /// <param name="productPrice">产品价格</param>
        /// <param name="productBuyId">购买产品Id</param>
        /// <param name="productId">产品Id</param>
        /// <param name="serverId">服务器Id</param>
        /// <param name="roleId">角色Id</param>
        public void NstorePay(string productPrice, string productBuyId, string productId, string serverId, string roleId)
        {
            // Five strings: price, buy id, product id, server id, role id; the price leads here,
            // unlike GooglePlayPay.
            CallKakaoSdkFunction(KaKaoSdkAndroidFunction.NstorePay, productPrice, productBuyId, productId, serverId, roleId);
        }
    }
}
