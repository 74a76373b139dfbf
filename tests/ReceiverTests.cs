/*
 * Feeds the Android callback receivers the strings the activity would send, then checks the
 * manager returned by PlatformSdkCallbackManager.Instance(). Some strings are comma separated and
 * some are plain. PendReLogin arms the relogin flag and a counting callback, so a test can see
 * whether a receiver answered a pending relogin and cleared the flag. Since that manager outlives
 * each test, every test first sets the fields it later asserts on.
 */
using System.IO;
using Assets.Plugins.SDKManager;
using com.game.start;
using UnityEngine;
using Xunit;

/// <summary>
/// The receivers turn the activity's messages into PlatformSdkCallbackManager's state.
/// </summary>
public class ReceiverTests : World
{
    private static PlatformSdkCallbackManager State
    {
        get { return PlatformSdkCallbackManager.Instance(); }
    }

    /// <summary>
    /// xUnit builds a new test class instance for each test, so this count starts at zero in every
    /// test.
    /// </summary>
    private int reLogins;

    private void PendReLogin()
    {
        State.isReLogin = true;
        State.ReLoginCallback = delegate { reLogins++; };
    }

    [Fact]
    public void LoginCompleteStoresTheFieldsAndAnswersAPendingReLogin()
    {
        GameObject go = new GameObject("sdk");
        PendReLogin();
        // The asserted mapping gives the message field order: userName, timestamp, sign, suid,
        // fromRegister, token.
        go.AddComponent<EnAndroidSdkCallback>().LoginComplete("name,123,sign,42,0,token");
        LoginResult login = State.loginResult;
        Assert.Equal(new string[] { "42", "token", "name", "123", "sign", "0" },
            new string[] { login.suid, login.token, login.userName, login.timestamp, login.sign, login.fromRegister });
        Assert.Equal(1, login.result);
        Assert.False(State.isReLogin);
        Assert.Equal(1, reLogins);

        // The login reference read above is checked again after the Tw and Kr receivers, so they
        // must write into that same LoginResult. With the flag already cleared, the relogin count
        // must stay at one.
        go.AddComponent<TwAndroidSdkCallback>().LoginComplete("tw,1,s,7,1,t");
        Assert.Equal("7", login.suid);
        go.AddComponent<KrAndroidSdkCallback>().LoginComplete("kr,1,s,9,1,t");
        Assert.Equal("kr", login.userName);
        Assert.Equal(1, reLogins);
    }

    [Fact]
    public void LoginErrorsGiveResultThree()
    {
        GameObject go = new GameObject("sdk");
        PendReLogin();
        go.AddComponent<EnAndroidSdkCallback>().LoginError("denied");
        // An error sets result 3 and prefixes the message. It still answers the pending relogin.
        Assert.Equal(3, State.loginResult.result);
        Assert.Equal("登陆错误：denied", State.loginResult.msg);
        Assert.Equal(1, reLogins);

        // The result is reset to zero before each receiver, so each assertion reflects only that
        // call.
        State.loginResult.result = 0;
        go.AddComponent<TwAndroidSdkCallback>().LoginException("crash");
        Assert.Equal(3, State.loginResult.result);
        Assert.Equal("登陆发生异常：crash", State.loginResult.msg);

        State.loginResult.result = 0;
        go.AddComponent<KrAndroidSdkCallback>().LoginCancel("cancel");
        // Cancel on the Kr receiver leaves the result at zero and does not call the relogin
        // callback again.
        Assert.Equal(0, State.loginResult.result);
        Assert.Equal(1, reLogins);
    }

    [Fact]
    public void PayAndUpdateRepliesReachTheState()
    {
        int paid = 0;
        State.PaySuccess = delegate { paid++; };
        GameObject go = new GameObject("sdk");
        go.AddComponent<EnAndroidSdkCallback>().PaySuccess("ok");
        go.AddComponent<TwAndroidSdkCallback>().PaySuccess("ok");
        KrAndroidSdkCallback kr = go.AddComponent<KrAndroidSdkCallback>();
        kr.PaySuccess("ok");
        // Each of the three receivers must invoke PaySuccess exactly once.
        Assert.Equal(3, paid);

        // The update results asserted are 1 for no new version, 2 for a failed version check, and
        // 3 for a network error, which also stores a message.
        kr.NotNewVersion(string.Empty);
        Assert.Equal(1, State.updateResult.Result);
        kr.CheckVersionFailure(string.Empty);
        Assert.Equal(2, State.updateResult.Result);
        kr.NetWorkError(string.Empty);
        Assert.Equal(3, State.updateResult.Result);
        Assert.Equal("网络链接错误", State.updateResult.Msg);
        // The quit flag is checked first, so its change can only come from CancelForceUpdate.
        Assert.False(Host.QuitRequested);
        go.GetComponent<EnAndroidSdkCallback>().CancelForceUpdate(string.Empty);
        Assert.True(Host.QuitRequested);
    }

    [Fact]
    public void KakaoRepliesReachTheState()
    {
        KrAndroidSdkCallback kakao = new GameObject("sdk").AddComponent<KrAndroidSdkCallback>();
        // With IsFirstRun set, the first agreement call only clears it and records false. Later
        // calls record true only for the text true, so yes gives false.
        State.IsFirstRun = true;
        kakao.IsAgreePersonalInfomation("true");
        Assert.Equal("false", State.isAgreeTermOfUse);
        Assert.False(State.IsFirstRun);
        kakao.IsAgreePersonalInfomation("true");
        Assert.Equal("true", State.isAgreeTermOfUse);
        kakao.IsAgreePersonalInfomation("yes");
        Assert.Equal("false", State.isAgreeTermOfUse);

        kakao.IsMessageBlocked("true");
        Assert.Equal("true", State.isMessageBlocked);
        kakao.SendFriendLinkMessageFail("no");
        Assert.Equal("false", State.isInvitationKakaoFriendSuccessful);
        kakao.InvitationKakaoFriend("ok");
        // InvitationKakaoFriend sets the unite invitation flag, not the Kakao one.
        Assert.Equal("true", State.isInvitationUniteFriendSuccessful);
        kakao.FriendListInfo("[a,b]");
        Assert.Equal("[a,b]", State.kakaoFriendInfomation.FriendList);

        Assert.False(Host.QuitRequested);
        // IsCleanCUstomerLogin must request quitting.
        kakao.IsCleanCUstomerLogin(string.Empty);
        Assert.True(Host.QuitRequested);
    }

    [Fact]
    public void TencentLoginSwitchesTheRunModeByPlatform()
    {
        TencentAndroidSdkCallback tencent = new GameObject("sdk").AddComponent<TencentAndroidSdkCallback>();
        PendReLogin();
        // The sixth field selects the run mode as asserted: 6 gives WeiXin, 5 gives ShouQ and 8
        // gives Guest. Login also stores openId, sets result 1 and answers the pending relogin.
        tencent.LoginTencentComplete("open,access,pay,pf,key,6,42,name,123");
        Assert.Equal(SdkRunMode.RunModeWeiXin, AppStart.RunMode);
        Assert.Equal("open", State.loginResult.openId);
        Assert.Equal(1, State.loginResult.result);
        Assert.True(State.isLoginSuccess);
        Assert.Equal(1, reLogins);
        tencent.LoginTencentComplete("open,access,pay,pf,key,5,42,name,123");
        Assert.Equal(SdkRunMode.RunModeShouQ, AppStart.RunMode);
        tencent.LoginTencentComplete("open,access,pay,pf,key,8,42,name,123");
        Assert.Equal(SdkRunMode.RunModeGuest, AppStart.RunMode);
    }

    [Fact]
    public void TencentFailureAndShareReachTheState()
    {
        TencentAndroidSdkCallback tencent = new GameObject("sdk").AddComponent<TencentAndroidSdkCallback>();
        int failed = 0;
        int shared = 0;
        State.LoginFailCallBack = delegate { failed++; };
        State.ShareCallBack = delegate { shared++; };
        tencent.LoginTencentFail("timeout");
        Assert.Equal("timeout", State.LoginErrorMsg);
        Assert.Equal(1, failed);

        // A real file is written first so the test can see that ShareResult deletes the image at
        // lastShareImgPath.
        tencent.lastShareImgPath = Path.Combine(Persistent, "share.png");
        File.WriteAllText(tencent.lastShareImgPath, "png");
        tencent.ShareResult("0");
        Assert.Equal("0", State.ShareResultMsg);
        Assert.False(File.Exists(tencent.lastShareImgPath));
        Assert.Equal(1, shared);
    }

    [Fact]
    public void FacebookAndGoogleRepliesReachTheirHandlers()
    {
        EnAndroidSdkCallback en = new GameObject("sdk").AddComponent<EnAndroidSdkCallback>();
        string received = string.Empty;
        EnAndroidSdkCallback.FBShareHandler = delegate(string msg) { received += "share:" + msg + " "; };
        EnAndroidSdkCallback.FBLoginHandler = delegate(string msg) { received += "login:" + msg + " "; };
        EnAndroidSdkCallback.GoogleLoginHandler = delegate(string msg) { received += "google:" + msg; };
        en.OnFBShareFailt("f");
        en.FacebookLoginSuccess("s");
        en.GoogleApiClientConnectionFailed("g");
        // The handlers are static, so they are cleared before the assertion. This keeps them from
        // reaching other tests even when the assertion fails. The expected text also fixes the
        // call order: share, login, google.
        EnAndroidSdkCallback.FBShareHandler = null;
        EnAndroidSdkCallback.FBLoginHandler = null;
        EnAndroidSdkCallback.GoogleLoginHandler = null;
        Assert.Equal("share:f login:s google:g", received);
    }
}
