/*
 * Wraps calls into Java methods on the current Android activity, so that each public method sends
 * a fixed Java method name and its arguments there. The class is meant to be reached through
 * Instance(), which builds the object once; the constructor binds the activity's Call method to a
 * delegate. Every wrapper then goes through CallCyraRixAndroidFunction, which drops the call when
 * no delegate was bound. Off Android the delegate stays null, so every method does nothing and
 * none of them fail.
 */
using UnityEngine;

public class CyraRix : Assets.Plugins.SDKManager.IPlatformSdk
{

	/// <summary>
	/// Built lazily by Instance() and kept for the life of the process.
	/// </summary>
	private static CyraRix _instance = null;
	
	
	/// <summary>
	/// Bound only on Android, to the activity's AndroidJavaObject.Call; null elsewhere.
	/// CallCyraRixAndroidFunction checks this null so every wrapper is a no-op off device.
	/// </summary>
	private CallAndroid _callAndroid = null;

    /// <summary>
    /// The Java binding has to exist before any wrapper runs, so it is built here and not on first
    /// call.
    /// </summary>
    public CyraRix(){
		InitJavaFunction ();
	}

	/// <summary>
	/// The first call constructs the object and later calls return that same object, so the Java
	/// binding is looked up only once.
	/// </summary>
	public static CyraRix Instance()
	{
		if(_instance == null)
		{
			_instance = new CyraRix();
		}
		return _instance;
	}
    
	private void InitJavaFunction()
	{
		if (Application.platform == RuntimePlatform.Android) {
			// UnityPlayer's static currentActivity field is the running activity, and each Java
			// method named below is called on that object.
			AndroidJavaClass playerClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject playerActivityObj = playerClass.GetStatic<AndroidJavaObject> ("currentActivity");
			// Binding the method group keeps a reference to the activity object, so later calls
			// need no further lookup.
			_callAndroid = playerActivityObj.Call;
		} 
	}


	/// <summary>
	/// The name must match a Java method on the activity exactly, including case. Unity picks the
	/// overload from the runtime types of args, so both their order and their types must fit the
	/// Java signature.
	/// </summary>
	private void CallCyraRixAndroidFunction(string funname, params object[] args)
	{
		if (_callAndroid != null) {
			// Calls without arguments get an empty params array here. The Java method's return
			// value is not read.
			_callAndroid(funname, args);
		}

	}

	// 2.2.7 setDebug
	public void SetDebug(string isDebug)
	{
		// The flag is passed as a string, so the Java overload taken is the one with a String
		// parameter, not a boolean.
		CallCyraRixAndroidFunction("setDebug", new object[] { isDebug });
	}

	// 2.2.7 setAndroidCallbackUnityObjectName
	public void SetAndroidCallbackUnityObjectName(string gameObjectName)
	{
		CallCyraRixAndroidFunction("setAndroidCallbackUnityObjectName", new object[] { gameObjectName });
	}

	// 2.2.7 0.登录接口
	// 2.2.7 login
	public void Login()
	{
		// Calls a Java method with no parameters.
		CallCyraRixAndroidFunction("login");
	}

	// 2.2.7 2.支付
	// 2.2.7 pay
	public void Pay(
        string productName,          // 商品名称
		string productDesc,          // 商品描述
		string price,                // 商品价格(以元为单位，红包传0)
		string productCount,          // 购买数量
		int rate,                  // 兑换比例(如100，则表示1元等于100虚拟币)
		string productId,            // 游戏内商品ID
		string coinName,             // 虚拟币名称(元宝)
		string serverId,             // 服务器ID
		string roleName,              // 角色名称
		string roleId,               // 角色ID
        string level,                // 角色等级
		string callbackInfo)		// 游戏方透传信息
	{
		// The array order must equal the Java parameter order. Here rate is the only int and
		// reaches Java as an int; all other fields are strings.
		CallCyraRixAndroidFunction("pay",
			new object[] {
			    productName,
				productDesc,
				price,
				productCount,
				rate,
				productId,
				coinName,
                serverId,
                roleName,
                roleId,
                level,
				callbackInfo});
	}

	// 2.2.7 3.显示玩家中心接口
	// 2.2.7 showUserCenter
	public void ShowUserCenter()
	{
		CallCyraRixAndroidFunction("showUserCenter");
	}

    // 2.2.7 4.显示游戏中心接口
    // 2.2.7 showGameCenter
    public void ShowGameCenter()
    {
        CallCyraRixAndroidFunction("showGameCenter");
    }

    // 2.2.7 5.进入论坛接口
    // 2.2.7 showBBS
    public void ShowBBS()
    {
        CallCyraRixAndroidFunction("showBBS");
    }

	// 2.2.7 6.退出接口
	// 2.2.7 showExitDialog
	public void ShowExitDialog()
	{
		CallCyraRixAndroidFunction("showExitDialog");
	}

	// 2.2.7 7.显示悬浮窗接口
	// 2.2.7 showFloatBar
	public void ShowFloatBar()
	{
		CallCyraRixAndroidFunction("showFloatBar");
	}

	// 2.2.7 8.隐藏悬浮窗接口
	// 2.2.7 hideFloatBar
	public void HideFloatBar()
	{
		CallCyraRixAndroidFunction("hideFloatBar");
	}

	// 2.2.7 9.登出接口
	// 2.2.7 logout
	public void Logout()
	{
		CallCyraRixAndroidFunction("logout");
	}

	// 2.2.7 10.切换账号接口
	// 2.2.7 switchUser
	public void SwitchUser()
	{
		CallCyraRixAndroidFunction("switchUser");
	}

	// 2.2.7 11.销毁SDK资源接口
	// 2.2.7 releaseSDKAndExitApp
	public void ReleaseSDKAndExitApp()
	{
		CallCyraRixAndroidFunction("releaseSDKAndExitApp");
	}

 	// 2.2.7 12.检查更新接口
	// 2.2.7 checkUpdate
	public void CheckUpdate()
	{
		CallCyraRixAndroidFunction("checkUpdate");
	}

	// initSupportFuncCallBackUnity
	public void InitSupportFuncCallBackUnity()
	{
		CallCyraRixAndroidFunction("initSupportFuncCallBackUnity");
	}


	// loginVerifyback
	public void LoginVerifyback(string userId){
		// Hands the user id to the Java side after login.
		CallCyraRixAndroidFunction("loginVerifyback", new object[] { userId });
	}

	// 2.2.8 启动实名注册/青少年模式
	// qihooRegRealName
	public void QihooRegRealName()
	{
		CallCyraRixAndroidFunction("qihooRegRealName");
	}

	// 2.2.8 启动防沉迷查询接口
	// qihooQueryAntiAddiction
	public void QihooQueryAntiAddiction()
	{
		CallCyraRixAndroidFunction("qihooQueryAntiAddiction");
	}

    // 2.2.9 UC高级SDK种子文件：UC会员充值
    // ucShowVipPage
    public void UcShowVipPage()
    {
        CallCyraRixAndroidFunction("ucShowVipPage");
    }

    // 3.1.4 获取关注好友接口
    // momoGetFriendList
    public void MomoGetFriendList()
    {
        CallCyraRixAndroidFunction("momoGetFriendList");
    }

    // 3.1.5 获取当前用户信息接口
    // momoGetUserInfo
    public void MomoGetUserInfo()
    {
        CallCyraRixAndroidFunction("momoGetUserInfo");
    }

    // 3.1.5 获取其他用户信息接口
    // momoGetUserInfo
    public void MomoGetOtherUserInfo(string otherUserId)
    {
        // Uses the same Java name as MomoGetUserInfo, but with one string argument, so the Java
        // overload that takes a user id is chosen over the one with no parameters.
        CallCyraRixAndroidFunction("momoGetUserInfo", new object[] { otherUserId });
    }

    // 3.1.6 获取带用户界面的分享接口
    // momoGetShareWithUiItent
    public void MomoGetShareWithUiItent()
    {
        CallCyraRixAndroidFunction("momoGetShareWithUiItent");
    }

    // 3.1.7 分享到动态接口
    // momoShareToFeed
    public void MomoShareToFeed()
    {
        CallCyraRixAndroidFunction("momoShareToFeed");
    }

    // 3.1.7 分享给好友接口
    // momoShareToFriend
    public void MomoShareToFriend()
    {
        CallCyraRixAndroidFunction("momoShareToFriend");
    }

    // 3.1.8 显示用户中心悬浮窗接口
    // momoShowUserCenterLogo
    public void MomoShowUserCenterLogo()
    {
        CallCyraRixAndroidFunction("momoShowUserCenterLogo");
    }

    // 3.1.9 关闭用户中心悬浮窗接口
    // momoHideUserCenterLogo
    public void MomoHideUserCenterLogo()
    {
        CallCyraRixAndroidFunction("momoHideUserCenterLogo");
    }

    // 3.1.10 显示用户中心界面
    // momoShowUserCenter
    public void MomoShowUserCenter()
    {
        CallCyraRixAndroidFunction("momoShowUserCenter");
    }

    // 3.1.11 反馈接口
    // momoFeedback
    public void MomoFeedback()
    {
        CallCyraRixAndroidFunction("momoFeedback");
    }

    // 3.4.4 应用宝分享接口
    // yybShare
    public void YybShare(string title, string desc, string url, string imgUrl, byte[] imgData, bool isShowQqShare)
    {
        // imgData goes across as a Java byte array and isShowQqShare as a Java boolean. The Java
        // method must take these types in this order.
        CallCyraRixAndroidFunction("yybShare", new object[] { title, desc, url, imgUrl, imgData, isShowQqShare });
    }

    // 3.4.5 应用宝分享接口(带图片)
    // yybShareWithPhoto
    public void YybShareWithPhoto(string title, string desc, string url, string imgUrl, string imgPath, bool isShowQqShare)
    {
        // Same as YybShare, but a file path string takes the place of the image byte array.
        CallCyraRixAndroidFunction("yybShareWithPhoto", new object[] { title, desc, url, imgUrl, imgPath, isShowQqShare });
    }

    // 3.4.6 应用宝弹出公告接口
    // yybShowNotice
    public void YybShowNotice(string sceneId)
    {
        CallCyraRixAndroidFunction("yybShowNotice", new object[] { sceneId });
    }

    // 3.4.7 应用宝内打开页面接口
    // yybOpenUrl
    public void YybOpenUrl(string url)
    {
        CallCyraRixAndroidFunction("yybOpenUrl", new object[] { url });
    }

    // 3.4.8 应用宝微信登录接口
    // yybWxLogin
    public void YybWxLogin()
    {
        // The name sent is spelled "yybWXLogin" with capital WX; Java matches method names case by
        // case, so this exact spelling is what the activity must declare.
        CallCyraRixAndroidFunction("yybWXLogin");
    }

    // 3.4.9 应用宝QQ登录接口
    // yybQqLogin
    public void YybQqLogin()
    {
        // As above, the name sent uses capital QQ: "yybQQLogin".
        CallCyraRixAndroidFunction("yybQQLogin");
    }


    // 设置bugly用户ID
    // setBuglyUserId
    public void SetBuglyUserId(string userId)
    {
        CallCyraRixAndroidFunction("setBuglyUserId", new object[] { userId });
    }

    // 复制文本到剪贴板
    // copyClipboardText
    public void CopyClipboardText(string copyTextStr,string tipStr)
    {
        // Passes the text to copy and a second message string to the Java side, in that order.
        CallCyraRixAndroidFunction("copyClipboardText", new object[] { copyTextStr, tipStr });
    }

    // 统计登录
    // logLoginFinish
    public void LogLoginFinish(string userId)
    {
        CallCyraRixAndroidFunction("logLoginFinish", new object[] { userId });
    }

    // 统计选服
    // logSelectServer
    public void LogSelectServer(string roleLevel, string userName,string serverId)
    {
        // Argument order is level, user name, server id, which differs from the order in
        // LogCreateRole and LogEnterGame.
        CallCyraRixAndroidFunction("logSelectServer", new object[] { roleLevel, userName, serverId });
    }

    // 统计创建角色
    // logCreateRole
    public void LogCreateRole(string roleId, string roleName, string serverId, string serverName)
    {
        CallCyraRixAndroidFunction("logCreateRole", new object[] { roleId, roleName, serverId, serverName });
    }

    // 统计进入游戏
    // logEnterGame
    public void LogEnterGame(string roleId, string roleName,string roleLevel, string serverId,string serverName)
    {
        // Sends five strings, role id first and server name last.
        CallCyraRixAndroidFunction("logEnterGame", new object[] { roleId, roleName,roleLevel, serverId, serverName });
    }

    // 统计角色等级
    // logRoleLevel
    public void LogRoleLevel(string roleLevel, string serverId)
    {
        CallCyraRixAndroidFunction("logRoleLevel", new object[] { roleLevel, serverId });
    }

    /// <summary>
    /// These interface members have empty bodies, so calling them does nothing and sends nothing to
    /// Java.
    /// </summary>
    public void Init()
    {
    }

    public void BannerAds()
    {
    }

    public void NetworkType()
    {
    }

    public void ActivityOpenLog()
    {
    }

    public void OpenLoginBeforeLog()
    {
    }

    public void Operator()
    {
    }

    public void IsAgreeTermsOfUse()
    {
    }

    public void CleanCustomerLogin()
    {
    }

    /// <summary>
    /// Its signature matches AndroidJavaObject.Call(string, params object[]), which is why that
    /// method group can be assigned to it in InitJavaFunction.
    /// </summary>
    private delegate void CallAndroid (string funname, params object[] args);
}
