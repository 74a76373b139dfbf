/*
 * Receives string messages from the Android side and turns them into game state. Login and
 * update-check outcomes are written into the shared PlatformSdkCallbackManager instance, a pay
 * success runs that manager's PaySuccess delegate, and share and social-login messages go to
 * static handlers. Each method takes one string, and several ignore it. A pending relogin flagged
 * by isReLogin is resumed from every login outcome except LoginCancel, which does nothing. Only
 * LoginComplete fills in login info; the error paths set just a code and a message.
 */
using System;
using UnityEngine;


namespace Assets.Plugins.SDKManager
{
    public class EnAndroidSdkCallback : MonoBehaviour
    {
        public void LoginComplete(string msg)
        {
            Debug.Log("平台登录成功............" + msg);
            // The message is comma separated and needs at least six fields, or the indexing
            // throws; fields are passed in the order 3, 5, 0, 1, 2, 4 with two empty strings last.
            // For example "a,b,c,d,e,f" passes d, f, a, b, c, e.
            string[] strings = msg.Split(',');
            PlatformSdkCallbackManager.Instance().UpdateLoginInfo(strings[3], strings[5], strings[0], strings[1], strings[2], strings[4], string.Empty, string.Empty);
            // Success is recorded as 1; the error and exception paths below record 3.
            PlatformSdkCallbackManager.Instance().loginResult.result = 1;
            if (PlatformSdkCallbackManager.Instance().isReLogin)
            {
                // The flag is cleared before ReLoginCallback runs, so the callback sees false and
                // a later login message will not call it again unless the flag is set anew.
                PlatformSdkCallbackManager.Instance().isReLogin = false;
                PlatformSdkCallbackManager.Instance().ReLoginCallback();
            }
        }

        public void LoginError(string errmsg)
        {
            PlatformSdkCallbackManager.Instance().loginResult.result = 3;
            PlatformSdkCallbackManager.Instance().loginResult.msg = "登陆错误：" + errmsg;
            if (PlatformSdkCallbackManager.Instance().isReLogin)
            {
                PlatformSdkCallbackManager.Instance().isReLogin = false;
                PlatformSdkCallbackManager.Instance().ReLoginCallback();
            }
        }

        public void LoginCancel(string msg)
        {
        }
        
        public void LoginException(string msg)
        {
            PlatformSdkCallbackManager.Instance().loginResult.result = 3;
            PlatformSdkCallbackManager.Instance().loginResult.msg = "登陆发生异常：" + msg;
            if (PlatformSdkCallbackManager.Instance().isReLogin)
            {
                PlatformSdkCallbackManager.Instance().isReLogin = false;
                PlatformSdkCallbackManager.Instance().ReLoginCallback();
            }
        }

        #region 支付

        /// <summary>
        /// Failure and closing the pay view only log; no result is stored, so PaySuccess is the
        /// only pay message that reaches the manager.
        /// </summary>
        public void PayFailt(string msg)
        {
            Debug.Log(msg);
        }

        public void PaySuccess(string msg)
        {
            // The delegate is null-checked, so a success with no subscriber is dropped silently;
            // msg itself is never passed on.
            if (PlatformSdkCallbackManager.Instance().PaySuccess != null)
            {
                PlatformSdkCallbackManager.Instance().PaySuccess();
            }
        }

        public void ClosePayView(string msg)
        {
            Debug.Log(msg);
        }
        #endregion

        #region 更新
        /// <summary>
        /// Update results use 1 for no new version, 2 when the user cancels a normal update or the
        /// check fails, and 3 for the SD card, forced-cancel, network and exception cases; only
        /// this case leaves Msg untouched.
        /// </summary>
        public void NotNewVersion(string msg)
        {
            //没有新版本
            PlatformSdkCallbackManager.Instance().updateResult.Result = 1;
        }
        public void NotSDCard(string msg)
        {
            PlatformSdkCallbackManager.Instance().updateResult.Result = 3;
            PlatformSdkCallbackManager.Instance().updateResult.Msg = "没有SD卡";
        }
        public void CancelForceUpdate(string msg)
        { 
            //退出游戏
            PlatformSdkCallbackManager.Instance().updateResult.Result = 3;
            PlatformSdkCallbackManager.Instance().updateResult.Msg = "用户取消强制更新,退出游戏";
            // Quits right after recording the result, so this path does not return to normal flow;
            // Application.Quit is ignored in the editor.
            Application.Quit();
        }
        public void CancelNormalUpdate(string msg)
        { 
            //进游戏
            PlatformSdkCallbackManager.Instance().updateResult.Result = 2;
            PlatformSdkCallbackManager.Instance().updateResult.Msg = "用户取消普通更新";
        }
        public void CheckVersionFailure(string msg)
        {
            //不进游戏
            PlatformSdkCallbackManager.Instance().updateResult.Result = 2;
            PlatformSdkCallbackManager.Instance().updateResult.Msg = "新版本检测失败";
        }
        public void NetWorkError(string msg)
        { 
            //退出游戏
            PlatformSdkCallbackManager.Instance().updateResult.Result = 3;
            PlatformSdkCallbackManager.Instance().updateResult.Msg = "网络链接错误";
        }
        public void SsjjsyException(string msg)
        { 
            //退出游戏
            PlatformSdkCallbackManager.Instance().updateResult.Result = 3;
            PlatformSdkCallbackManager.Instance().updateResult.Msg = "更新发生异常";
        }
        #endregion

        #region 分享
		//Facebook分享成功回调
		public static System.Action<string> FBShareHandler;
	    
        public void OnFBShareSuccess(string msg)
        {
            Debug.Log("Facebook分享成功");
			// All three share messages reach the same FBShareHandler with the raw msg, so a
			// subscriber can tell success from failure only by the message text.
			if (FBShareHandler != null)
				FBShareHandler (msg);
        }
        public void OnFBShareFailt(string msg)
        {
            Debug.Log("Facebook分享失败");
			if (FBShareHandler != null)
				FBShareHandler (msg);
        }
		public void OnFBShareResult(string msg)
		{
            Debug.Log ("Facebook分享结果" + msg);
			if (FBShareHandler != null)
				FBShareHandler (msg);
		}
        #endregion

        #region facebook
		/// <summary>
		/// Static, so it is shared by every instance; failure, success and result messages all
		/// arrive here unchanged.
		/// </summary>
		public static System.Action<string> FBLoginHandler;
        /// <summary>
        /// fb登录失败
        /// </summary>
        /// <param name="msg"></param>
        public void FacebookLoginFail(string msg)
        {
            Debug.Log("Facebook登录失败" + msg);
			if (FBLoginHandler != null)
				FBLoginHandler(msg);
        }

        /// <summary>
        /// fb登录成功
        /// </summary>
        /// <param name="msg"></param>
        public void FacebookLoginSuccess(string msg)
        {
            Debug.Log("Facebook登录成功" + msg);
			if (FBLoginHandler != null)
				FBLoginHandler(msg);
        }

        /// <summary>
        /// fb登录状态回调
        /// </summary>
        /// <param name="msg"></param>
        public void FacebookLoginResult(string msg)
        {
            Debug.Log("Facebook登录结果" +msg);
			if (FBLoginHandler != null)
				FBLoginHandler(msg);
        }
        #endregion

        #region GoogleGame
		/// <summary>
		/// Receives both the connected and the failed message with no flag attached, so subscribers
		/// must read msg to tell them apart.
		/// </summary>
		public static System.Action<string> GoogleLoginHandler;
        public void GoogleApiClientConnected(string msg)//Google服务器端跟客服端连接成功以及账户在GooleGame中的状态
        {
            Debug.Log("google登录 成功" + msg);
			if (GoogleLoginHandler != null)
				GoogleLoginHandler(msg);
        }

        public void GoogleApiClientConnectionFailed(string msg)
        {
            Debug.Log("google 登录 失败" + msg);
			if (GoogleLoginHandler != null)
				GoogleLoginHandler(msg);
        }

        #endregion
    }
}
