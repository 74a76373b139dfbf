/*
 * Holds login, update, sharing and consent state as public fields of one lazily made shared
 * object, which platform SDK receivers fill in and game code reads. The two Update…LoginInfo
 * methods write into the same LoginResult, each covering a different subset of its fields.
 * InitSupportFunction and IsSupportFunction form a round trip: the first asks the current platform
 * SDK, through PlatformSdkManager, to report what it supports, and the second reads the answer
 * from the union SDK's receiver.
 */
using System;

namespace Assets.Plugins.SDKManager
{
    /// <summary>
    /// 登录结果: result 1 for success, 3 for failure
    /// </summary>
    public class LoginResult
    {
        /// <summary>
        /// Stays 0, the default, until something sets it, which is neither the success value 1 nor
        /// the failure value 3.
        /// </summary>
        public int result;
        public string msg;
        public string faceUrl;
        public string nickName;
        public string platform;
        public string suid;
        public string token;
        public string userName;
        public string timestamp;
        public string sign;
        public string fromRegister;
        public string openId;
        public string accessToken;
        public string payToken;
        public string pf;
        public string pfKey;
    }

    public class KakaoFriendInfomation
    {
        public string FriendList;
    }

    /// <summary>
    /// The state that the platform SDKs' receivers write and the game reads.
    /// </summary>
    public class PlatformSdkCallbackManager
    {
        private static PlatformSdkCallbackManager _instance;

        /// <summary>
        /// One object for the whole run: later logins overwrite its fields in place rather than
        /// replacing it, so a reference taken earlier sees the new values.
        /// </summary>
        public LoginResult loginResult = new LoginResult();
        public bool isReLogin;
        /// <summary>
        /// The Action fields are null until game code assigns them, so whoever raises them has to
        /// check first.
        /// </summary>
        public Action ReLoginCallback;
        public Action PaySuccess;
        public AutoUpdateResult updateResult = new AutoUpdateResult();
        public bool isLoginSuccess;
        public string LoginErrorMsg;
        public Action LoginFailCallBack;
        public string ShareResultMsg;
        public Action ShareCallBack;
        public bool IsFirstRun;
        public string isAgreeTermOfUse;
        public string isMessageBlocked;
        public string isInvitationKakaoFriendSuccessful;
        public string isInvitationUniteFriendSuccessful;
        public KakaoFriendInfomation kakaoFriendInfomation = new KakaoFriendInfomation();
        public PhoneInfo phoneInfo = new PhoneInfo();

        public static PlatformSdkCallbackManager Instance()
        {
            if (_instance == null)
            {
                _instance = new PlatformSdkCallbackManager();
            }
            return _instance;
        }

        /// <summary>
        /// Leaves result, msg, faceUrl, nickName, accessToken, payToken, pf and pfKey as they were,
        /// so values from an earlier QQ login can remain beside the new ones.
        /// </summary>
        public void UpdateLoginInfo(string suid, string token, string userName, string timestamp, string sign, string fromRegister, string platform, string openId)
        {
            loginResult.suid = suid;
            loginResult.token = token;
            loginResult.userName = userName;
            loginResult.timestamp = timestamp;
            loginResult.sign = sign;
            loginResult.fromRegister = fromRegister;
            loginResult.platform = platform;
            loginResult.openId = openId;
        }

        /// <summary>
        /// Leaves token, sign, fromRegister, result, msg, faceUrl and nickName untouched, so a
        /// plain login's token and sign survive a later QQ login.
        /// </summary>
        public void UpdateQQLoginInfo(string openId, string accessToken, string payToken, string pf, string pfKey, string platform, string suid, string userName, string timestamp)
        {
            loginResult.openId = openId;
            loginResult.accessToken = accessToken;
            loginResult.payToken = payToken;
            loginResult.pf = pf;
            loginResult.pfKey = pfKey;
            loginResult.platform = platform;
            loginResult.suid = suid;
            loginResult.userName = userName;
            loginResult.timestamp = timestamp;
        }

        /// <summary>
        /// 让当前平台SDK上报支持的功能
        /// </summary>
        public void InitSupportFunction()
        {
            // Needs PlatformSdkManager.InitPlatformSdk to have run first, since the manager
            // forwards without checking its SDK.
            Platform.PlatformSdkManager.Instance().InitSupportFuncCallBackUnity();
        }

        /// <summary>
        /// Answered from the union SDK's receiver; false while none is awake.
        /// </summary>
        public bool IsSupportFunction(string functionName)
        {
            // The && stops at the null test, so the receiver's IsSupportFunction runs only when a
            // receiver exists.
            return CyraRixCallbackUnity.Instance != null && CyraRixCallbackUnity.Instance.IsSupportFunction(functionName);
        }
    }
}
