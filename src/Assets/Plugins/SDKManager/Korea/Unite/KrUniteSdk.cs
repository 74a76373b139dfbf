/*
 * Wraps calls into the Android side of a Korean SDK. The singleton binds once to the Unity
 * player's current activity. Each public method then forwards a method name from
 * KrUniteSdkAndroidFunction, plus its string arguments, to that activity's Call. Nothing comes
 * back to C#, so methods named like getters, such as NetworkType and Operator, discard whatever
 * the Java method yields.
 */
using UnityEngine;
namespace Assets.Plugins.SDKManager.Korea.Unite
{
    public class KrUniteSdk    
    {
        /// <summary>
        /// The signature matches AndroidJavaObject.Call(string, params object[]), so the activity's
        /// Call method group can be bound to it directly.
        /// </summary>
        delegate void CallAndroid(string funname, params object[] args);
        /// <summary>
        /// Filled lazily by Instance() and shared by every caller that goes through it.
        /// </summary>
        private static KrUniteSdk _instance;
        /// <summary>
        /// Bound to the activity object in init; every SDK call in this class funnels through it.
        /// </summary>
        private CallAndroid _callAndroid;
        /// <summary>
        /// Public, so constructing the class directly builds a separate instance with its own
        /// binding instead of returning the cached one.
        /// </summary>
        public KrUniteSdk()
        {
            init();
        }

        /// <summary>
        /// The first call creates the instance, which runs init and binds to the activity; later
        /// calls return that same object.
        /// </summary>
        public static KrUniteSdk Instance()
        {
            if (_instance == null)
            {
                _instance = new KrUniteSdk();
            }
            return _instance;
        }

        private void init()
        {
            // UnityPlayer.currentActivity is the Java activity hosting the game, so the SDK method
            // names are looked up on that activity.
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            // Binding the method group captures jo, which keeps the activity reference for later
            // calls. Because the void Call overload is chosen, any Java return value is dropped.
            _callAndroid = jo.Call;
        }

        /// <summary>
        /// The params array is forwarded as is, not wrapped as a single element. For example,
        /// ChooseServerLog's four strings reach Java as four arguments. When no extra arguments are
        /// given, args is an empty array.
        /// </summary>
        private void CallKrUniteSdkFunction(string funName, params object[] args)
        {
            if (_callAndroid != null)
            {
                _callAndroid(funName, args);
            }
        }

        #region 自定义SDK操作

        /// <summary>
        /// 每次登陆记录统计
        /// </summary>
        public void ActivityOpenLog()
        {
            CallKrUniteSdkFunction(KrUniteSdkAndroidFunction.ActivityOpenLog);
        }
        /// <summary>
        /// 选择区服统计
        /// </summary>
        /// <param name="roleLevel">玩家等级</param>
        /// <param name="userName">玩家userName</param>
        /// <param name="uid">玩家uid</param>
        /// <param name="serverId">玩家服务器id</param>
        public void ChooseServerLog(string roleLevel, string userName, string uid, string serverId)
        {
            CallKrUniteSdkFunction(KrUniteSdkAndroidFunction.ChooseServerLog, roleLevel, userName, uid, serverId);
        }
        /// <summary>
        /// 清除账户
        /// </summary>
        public void CleanCustomerLogin()
        {
            CallKrUniteSdkFunction(KrUniteSdkAndroidFunction.CleanCustomerLogin);
        }
        /// <summary>
        /// 创建角色统计
        /// </summary>
        /// <param name="roleName">角色名称</param>
        /// <param name="userName">玩家userName</param>
        /// <param name="uid">玩家uid</param>
        /// <param name="serverId">玩家服务器id</param>
        /// <param name="roleId">玩家角色id</param>
        public void CreateRoleLog(string roleName, string userName, string uid, string serverId, string roleId)
        {
            CallKrUniteSdkFunction(KrUniteSdkAndroidFunction.CreateRoleLog, roleName, userName, uid, serverId, roleId);
        }
        /// <summary>
        /// 打开客服界面 
        /// </summary>
        public void CustomerService()
        {
            CallKrUniteSdkFunction(KrUniteSdkAndroidFunction.CustomerService);
        }
        /// <summary>
        /// KKT娱乐     
        /// </summary>
        /// <param name="text">文字</param>
        /// <param name="imgUrl">图片url地址</param> 
        public void EntertainKktFriend(string text, string imgUrl)
        {
            CallKrUniteSdkFunction(KrUniteSdkAndroidFunction.EntertainKktFriend, text, imgUrl);
        }


        /// <summary>
        /// GOOGLE-APP充值
        /// </summary>
        /// <param name="serverId">服务器ID</param>
        /// <param name="productId">产品ID</param>
        /// <param name="productPrice">产品价格 1个单位100</param>
        /// <param name="productName">产品名称</param>
        /// <param name="roleId">rolId</param>      
        public void GooglePlayPay(string serverId, string productId,string productPrice,string productName,string roleId)
        {
            // Arguments are positional, so Java receives them in exactly this order: serverId,
            // productId, productPrice, productName, roleId.
            CallKrUniteSdkFunction(KrUniteSdkAndroidFunction.GooglePlayPay, serverId, productId,productPrice,productName,roleId);
        }

        /// <summary>
        /// NStore充值     
        /// </summary>
        /// <param name="productPrice">产品价格 1个单位100</param>
        /// <param name="productBuyId">产品ID</param>
        /// <param name="productId">商品ID</param>
        /// <param name="serverId">服务ID</param>
        /// <param name="roleId">角色id</param> 
        public void NstorePay(string productPrice, string productBuyId,string productId,string serverId,string roleId)
        {
            // Here the price comes first, unlike GooglePlayPay, and the Java side receives the
            // values in this order.
            CallKrUniteSdkFunction(KrUniteSdkAndroidFunction.NstorePay, productPrice,productBuyId,  productId,  serverId,  roleId);
        }

        /// <summary>
        /// TStore充值     
        /// </summary>
        /// <param name="productBuyId">产品购买ID</param>
        /// <param name="productId">产品ID</param>
        /// <param name="productName">产品名称</param>
        /// <param name="roleId">角色ID</param>
        /// <param name="serverId">服务器ID</param>
        public void TstorePay(string productBuyId, string productId,string productName,string serverId,string roleId)
        {
            // Java receives serverId before roleId, following the order of this method's
            // signature.
            CallKrUniteSdkFunction(KrUniteSdkAndroidFunction.TstorePay, productBuyId,productId,productName,serverId,roleId);
        }

        #endregion

        /// <summary>
        /// 初始化SDK
        /// </summary>
        public void InitKrSdk()
        {
            CallKrUniteSdkFunction(KrUniteSdkAndroidFunction.InitKoreaSdk);
        }

        /// <summary>
        /// 用于跳转到4399主页
        /// </summary>
        public void Open4399Website(string url)
        {
            CallKrUniteSdkFunction(KrUniteSdkAndroidFunction.Open4399Website, url);
        }

        /// <summary>
        /// 获取当前的网络类型
        /// </summary>
        public void NetworkType()
        {
            // Returns nothing to C#; the network type produced by the Java method is discarded by
            // the void Call.
            CallKrUniteSdkFunction(KrUniteSdkAndroidFunction.NetWorkType);
        }

        /// <summary>
        /// 获取当前手机运营商
        /// </summary>
        public void Operator()
        {
            // The operator name from Java is likewise not returned here.
            CallKrUniteSdkFunction(KrUniteSdkAndroidFunction.Operator);
        }

        /// <summary>
        /// 优先登陆统计
        /// </summary>
        public void OpenLoginBeforeLog()
        {
            CallKrUniteSdkFunction(KrUniteSdkAndroidFunction.OpenLoginBeforeLog);
        }

        /// <summary>
        /// 角色升级统计
        /// </summary>
        public void RoleUpgradeLevel(string roleLevel, string platformName, string uid, string serverId)
        {
            // Same four-argument positional shape as ChooseServerLog, but the second argument is
            // platformName rather than userName.
            CallKrUniteSdkFunction(KrUniteSdkAndroidFunction.RoleUpgradeLevel, roleLevel, platformName, uid, serverId);
        }

        public void ShowBannerAds()
        {
            CallKrUniteSdkFunction(KrUniteSdkAndroidFunction.ShowBannerAds);
        }

        public void TermsOfUse()
        {
            // Calls the Java method named by the TermsPersonalInfomation constant.
            CallKrUniteSdkFunction(KrUniteSdkAndroidFunction.TermsPersonalInfomation);
        }

    }
}
