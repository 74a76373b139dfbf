/*
 * Receives string messages from the native Korean SDK and writes their results into fields of the
 * PlatformSdkCallbackManager singleton: login, update, terms, friend and phone state. Each public
 * method takes one string, the shape Unity uses to deliver native messages to a GameObject by
 * method name, so the method names must match what the native side sends. Update outcomes become a
 * byte code plus text in updateResult. Login outcomes set loginResult and, when a relogin is
 * pending, clear isReLogin and invoke ReLoginCallback.
 */
using Assets.Plugins.SDKManager.Korea.Unite;
using com.game.start;
using UnityEngine;

namespace Assets.Plugins.SDKManager
{
    public class KrAndroidSdkCallback : MonoBehaviour
    {
        /// <summary>
        /// The message text is ignored; only the registered PaySuccess delegate is invoked, and
        /// nothing happens when none is set.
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
            // Sets only the code; Msg keeps whatever value it had.
            PlatformSdkCallbackManager.Instance().updateResult.Result = 1;
        }

        public void NotSDCard(string msg)
        {
            PlatformSdkCallbackManager.Instance().updateResult.Result = 3;
            PlatformSdkCallbackManager.Instance().updateResult.Msg = "没有SD卡";
        }

        public void CancelForceUpdate(string msg)
        {
            // Records code 3 with its message, then asks the application to quit; Application.Quit
            // has no effect in the editor.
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

        public void VelmetraException(string msg)
        {
            PlatformSdkCallbackManager.Instance().updateResult.Result = 3;
            PlatformSdkCallbackManager.Instance().updateResult.Msg = "更新发生异常";
        }

        public void LoginComplete(string msg)
        {
            // Precondition: msg holds at least six comma-separated fields; fewer makes temp[5]
            // throw IndexOutOfRangeException before any state changes.
            string[] temp = msg.Split(',');
            // Fields are reordered for UpdateLoginInfo: for "a,b,c,d,e,f" the call receives d, f,
            // a, b, c, e and two empty strings; the logs below label field 3 suid, 0 username, 1
            // timestamp and 4 fromRegister.
            PlatformSdkCallbackManager.Instance().UpdateLoginInfo(temp[3], temp[5], temp[0], temp[1], temp[2], temp[4], string.Empty, string.Empty);
            Debug.Log("suid = " + temp[3]);


            Debug.Log("username = " + temp[0]);


            Debug.Log("timestamp = " + temp[1]);

            Debug.Log("fromRegister = " + temp[4]);
            // Success is recorded as result 1 only after the login info is stored.
            PlatformSdkCallbackManager.Instance().loginResult.result = 1;
            if (PlatformSdkCallbackManager.Instance().isReLogin)
            {

                // The flag is cleared before ReLoginCallback runs, so the callback sees it false
                // and may set it again without being overwritten.
                PlatformSdkCallbackManager.Instance().isReLogin = false;
                PlatformSdkCallbackManager.Instance().ReLoginCallback();
            }
        }

        public void LoginError(string errmsg)
        {
            // Errors and exceptions both record result 3; only the message prefix differs.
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


        public void IsAgreePersonalInfomation(string msg)
        {
            Debug.Log("-----------是否同意服务条款-------------" + msg);
            // On the first run the answer is forced to "false" whatever msg says, and IsFirstRun
            // is cleared; for example, msg "true" on the first run still stores "false".
            if (PlatformSdkCallbackManager.Instance().IsFirstRun)
            {

                //第一次安装游戏
                PlatformSdkCallbackManager.Instance().isAgreeTermOfUse = "false";
                PlatformSdkCallbackManager.Instance().IsFirstRun = false;

            }
            else
            {
                // Only the exact string "true" counts as agreement; any other value, including
                // "True" or empty, stores "false".
                if (msg == "true")
                {
                    PlatformSdkCallbackManager.Instance().isAgreeTermOfUse = "true";
                }
                else
                {

                    PlatformSdkCallbackManager.Instance().isAgreeTermOfUse = "false";
                }
            }
        }

        public void IsCloseTermsPersonalInfomation(string msg)
        {
            Debug.Log("-----------同意后关闭服务条款-------------" + msg);
            // Only an exact "true" ends first-run mode, both in the manager and through
            // AppStart.SetIsFirstRun.
            if (msg == "true")
            {
                PlatformSdkCallbackManager.Instance().IsFirstRun = false;
                AppStart.Instance.SetIsFirstRun();
            }
        }
        public void IsMessageBlocked(string msg)
        {
            // Normalizes the reply to the strings "true" or "false"; anything but an exact "true"
            // becomes "false".
            if (msg == "true")
            {
                PlatformSdkCallbackManager.Instance().isMessageBlocked = "true";

            }
            else
            {
                PlatformSdkCallbackManager.Instance().isMessageBlocked = "false";

            }
        }

        public void SendFriendLinkMessageSuccess(string msg)
        {
            Debug.Log("成功邀请kakao好友 = " + msg);
            PlatformSdkCallbackManager.Instance().isInvitationKakaoFriendSuccessful = "true";
        }
        public void SendFriendLinkMessageFail(string msg)
        {
            Debug.Log("好友拒绝邀请 = " + msg);
            PlatformSdkCallbackManager.Instance().isInvitationKakaoFriendSuccessful = "false";
        }

        public void FriendListInfo(string msg)
        {
            // The raw message is stored as the friend list without parsing.
            PlatformSdkCallbackManager.Instance().kakaoFriendInfomation.FriendList = msg;
        }

        public void InvitationKakaoFriend(string msg)
        {
            PlatformSdkCallbackManager.Instance().isInvitationUniteFriendSuccessful = "true";
        }
        public void IsCleanCUstomerLogin(string msg)
        {
            // A reply to the clear-login request quits the app regardless of its content.
            QuitGame();
        }

        public void ReceiveNetWorkType(string msg)
        {
            // Stored as received, with no validation.
            PlatformSdkCallbackManager.Instance().phoneInfo.netWorkType = msg;
        }
        public void ReceiveOperator(string msg)
        {
            PlatformSdkCallbackManager.Instance().phoneInfo.phoneOperator = msg;
        }

        public void SetPictureUrl(string info)
        {
            PlatformSdkCallbackManager.Instance().loginResult.faceUrl = info;
        }
        //玩家昵称
        public void SetNickName(string name)
        {
            PlatformSdkCallbackManager.Instance().loginResult.nickName = name;
        }

        public void QuitGame()
        {
            Application.Quit();
        }
    }
}
