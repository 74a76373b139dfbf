/*
 * Takes login, payment and update-check results as strings and records them on the shared
 * PlatformSdkCallbackManager instance. Login handlers set loginResult.result to 1 for success, or
 * to 3 with a prefixed message for errors and exceptions. Each of them clears the re-login flag
 * before firing ReLoginCallback. Update handlers set updateResult.Result to 1 when no new version
 * exists, 2 when a normal update is cancelled or the check fails, and 3 for the other failures. A
 * cancelled forced update also quits the app.
 */
using UnityEngine;

namespace Assets.Plugins.SDKManager
{
    public class TwAndroidSdkCallback : MonoBehaviour
    {
        /// <summary>
        /// Needs at least six comma-separated fields, which are reordered: "a,b,c,d,e,f" becomes
        /// UpdateLoginInfo(d, f, a, b, c, e, "", ""). Extra fields are ignored, and fewer fields
        /// make the indexing throw before the result is set.
        /// </summary>
        public void LoginComplete(string msg)
        {
            string[] param = msg.Split(',');
            PlatformSdkCallbackManager.Instance()
                .UpdateLoginInfo(param[3], param[5], param[0], param[1], param[2], param[4], string.Empty, string.Empty);
            PlatformSdkCallbackManager.Instance().loginResult.result = 1;
            if (PlatformSdkCallbackManager.Instance().isReLogin)
            {
                PlatformSdkCallbackManager.Instance().isReLogin = false;
                PlatformSdkCallbackManager.Instance().ReLoginCallback();
            }
        }

        public void LoginError(string errmsg)
        {
            PlatformSdkCallbackManager.Instance().loginResult.result = 3;
            // Unlike the update handlers, the SDK text is appended to the fixed prefix, so the
            // caller sees both.
            PlatformSdkCallbackManager.Instance().loginResult.msg = "登陆错误：" + errmsg;
            if (PlatformSdkCallbackManager.Instance().isReLogin)
            {
                PlatformSdkCallbackManager.Instance().isReLogin = false;
                PlatformSdkCallbackManager.Instance().ReLoginCallback();
            }
        }

        /// <summary>
        /// Does nothing, so a cancelled login leaves loginResult and the re-login flag unchanged
        /// and fires no callback.
        /// </summary>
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

        /// <summary>
        /// msg is ignored; the success callback runs only if one is set.
        /// </summary>
        public void PaySuccess(string msg)
        {
            if (PlatformSdkCallbackManager.Instance().PaySuccess != null)
            {
                PlatformSdkCallbackManager.Instance().PaySuccess();
            }
        }

        public void NotNewVersion(string msg)
        {
            // Sets only Result; Msg keeps whatever an earlier handler wrote.
            PlatformSdkCallbackManager.Instance().updateResult.Result = 1;
        }
        public void NotSDCard(string msg)
        {
            PlatformSdkCallbackManager.Instance().updateResult.Result = 3;
            PlatformSdkCallbackManager.Instance().updateResult.Msg = "没有SD卡";
        }
        public void CancelForceUpdate(string msg)
        {
            // Result and message are stored first; Application.Quit has no effect in the Unity
            // editor, so there the game goes on with result 3.
            PlatformSdkCallbackManager.Instance().updateResult.Result = 3;
            PlatformSdkCallbackManager.Instance().updateResult.Msg = "用户取消强制更新,退出游戏";
            Application.Quit();
        }
        public void CancelNormalUpdate(string msg)
        {
            PlatformSdkCallbackManager.Instance().updateResult.Result = 2;
            PlatformSdkCallbackManager.Instance().updateResult.Msg = "用户取消普通更新";
        }
        public void CheckVersionFailure(string msg)
        {
            PlatformSdkCallbackManager.Instance().updateResult.Result = 2;
            PlatformSdkCallbackManager.Instance().updateResult.Msg = "新版本检测失败";
        }
        public void NetWorkError(string msg)
        {
            PlatformSdkCallbackManager.Instance().updateResult.Result = 3;
            PlatformSdkCallbackManager.Instance().updateResult.Msg = "网络链接错误";
        }
        /// <summary>
        /// msg is dropped; only the fixed text is stored in Msg.
        /// </summary>
        public void SsjjsyException(string msg)
        {
            PlatformSdkCallbackManager.Instance().updateResult.Result = 3;
            PlatformSdkCallbackManager.Instance().updateResult.Msg = "更新发生异常";
        }

    }
}
