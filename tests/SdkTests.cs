/*
 * Calls each platform SDK wrapper and compares Calls with the exact expected sequence. Calls is
 * the recorded list of forwarded activity calls, written as name(args). The constructor selects
 * Android because several wrappers forward only there, and tests that switch to LinuxPlayer check
 * that later calls are dropped. A wrapper call with no entry in an expected list, such as Tw's
 * Login, forwards nothing.
 */
using System.Collections.Generic;
using Assets.Plugins.SDKManager;
using Assets.Plugins.SDKManager.Korea.Kakao;
using Assets.Plugins.SDKManager.Korea.Unite;
using com.game.start;
using UnityEngine;
using Xunit;

/// <summary>
/// Each platform SDK's calls reach the Android activity with the names and arguments its code gives.
/// </summary>
public class SdkTests : World
{
    public SdkTests()
    {
        // Runs before every test, so a test that switches to LinuxPlayer does not leave later
        // tests on it.
        Application.platform = RuntimePlatform.Android;
    }

    [Fact]
    public void EnAndroidSdkForwardsLoginLogsAndPay()
    {
        EnAndroidSdk sdk = new EnAndroidSdk();
        sdk.Login();
        sdk.Logout();
        sdk.LogSelectServer("12", "user", "s1", "u1");
        sdk.LogCreateRole("r1", "role", "s1", "server", "plat", "u1");
        sdk.LogRoleLevel("12", "s1", "plat", "u1");
        // Of the twelve Pay arguments, only some reach the activity, in a different order and
        // together with a boolean.
        sdk.Pay("Gems", "desc", "165", "1", 10, "165", "coin", "s1", "role", "r1", "12", "cb");
        sdk.ShareToFB("title", "desc", "url", "code", "link");
        sdk.UserLoginFB();
        sdk.ShowGoogleGameRank();
        Assert.Equal(new List<string> { "Login()", "Logout()", "LoginServerLog(s1)", "CreateRoleLog(role)", "RoleLevelLog(12)",
            "Pay(cb, 12, 165, True, s1, r1)", "ShareToFB(title, desc, url, code, link)", "UserLoginFB()", "ShowGoogleGameRank()" }, Calls);
    }

    [Fact]
    public void TwAndroidSdkForwardsLogoutLogsAndPay()
    {
        TwAndroidSdk sdk = new TwAndroidSdk();
        sdk.Login();
        sdk.Logout();
        sdk.SwitchUser();
        sdk.LogSelectServer("12", "user", "s1", "u1");
        sdk.LogCreateRole("r1", "role", "s1", "server", "plat", "u1");
        sdk.LogRoleLevel("12", "s1", "plat", "u1");
        sdk.Pay("Gems", "desc", "165", "1", 10, "165", "coin", "s1", "role", "r1", "12", "cb");
        // Tw's Login forwards nothing and Logout becomes logout(). The role logs also carry the
        // server id.
        Assert.Equal(new List<string> { "logout()", "ChangeLoginUser_tw()", "LoginServerLog_tw(s1)", "CreateRoleLog_tw(role, s1)",
            "RoleLevelLog_tw(12, s1)", "PayNew_tw(s1, 165, cb)" }, Calls);
    }

    [Fact]
    public void KrAnroidSdkStartsTheSdkAtLoginAndPassesNativeArguments()
    {
        KrAnroidSdk sdk = new KrAnroidSdk();
        sdk.Init();
        sdk.Login();
        sdk.Logout();
        sdk.SwitchUser();
        sdk.LogSelectServer("12", "user", "s1", "u1");
        sdk.CallNativeFunction("showNotice", "n1");
        // Per the test's name, InitKoreaSDK comes from Login rather than Init. chooseServerLog
        // puts the user id before the server id, the reverse of LogSelectServer's arguments.
        Assert.Equal(new List<string> { "InitKoreaSDK()", "logout()", "cleanCustomerLogin()", "getTermsPersonalInfomation()",
            "chooseServerLog(12, user, u1, s1)", "showNotice(n1)" }, Calls);
    }

    [Fact]
    public void KrAndroidSdkForwardsLogsAndPaysPerStore()
    {
        KrAndroidSdk sdk = new KrAndroidSdk();
        sdk.Init();
        sdk.LogSelectServer("12", "user", "s1", "u1");
        sdk.LogCreateRole("r1", "role", "s1", "server", "plat", "u1");
        sdk.LogRoleLevel("12", "s1", "plat", "u1");
        sdk.EntertianFriend("hi", "img");
        sdk.CallNativeFunction("showNotice", "n1");
        // Pay picks its store call from AppStart.Plantform. The Google, Nstore and Tstore stores
        // each give one call, and the Kakao Google store gives none, so only three pay calls are
        // expected.
        foreach (string store in new string[] { AppStart.GoogleKr, AppStart.NstoreKr, AppStart.TstoreKr, AppStart.GoogleKrForKakao })
        {
            AppStart.Plantform = store;
            sdk.Pay("Gems", "desc", "165", "1", 10, "165", "coin", "s1", "role", "r1", "12", "cb");
        }
        Assert.Equal(new List<string> { "InitKoreaSDK()", "chooseServerLog(12, user, u1, s1)", "createRoleLog(role, plat, u1, s1, r1)",
            "roleUpgradeLevel(12, plat, u1, s1)", "entertainKKTFriend(hi, img)", "showNotice(n1)",
            "googlePlayPay(s1, 000001, 165, Gems, r1)", "nStorePay(165, 23, 1000010376, s1, r1)", "tStorePay(23, 0910020794, Gems, s1, r1)" }, Calls);
    }

    [Fact]
    public void KakaoAnroidSdkForwardsLoginLogsAndPaysPerStoreOnAndroidOnly()
    {
        KakaoAnroidSdk sdk = new KakaoAnroidSdk();
        sdk.Init();
        sdk.LoginTheGame();
        sdk.LogSelectServer("12", "user", "s1", "u1");
        sdk.LogCreateRole("r1", "role", "s1", "server", "plat", "u1");
        sdk.LogRoleLevel("12", "s1", "plat", "u1");
        sdk.SendLinkMessage("u2");
        foreach (string store in new string[] { AppStart.GoogleKrForKakao, AppStart.NstoreKrForKakao, AppStart.TstoreKrForKakao, AppStart.GoogleKr })
        {
            AppStart.Plantform = store;
            sdk.Pay("Gems", "desc", "165", "1", 10, "165", "coin", "s1", "role", "r1", "12", "cb");
        }
        // Once the platform is no longer Android, this last Pay must forward nothing.
        Application.platform = RuntimePlatform.LinuxPlayer;
        sdk.Pay("Gems", "desc", "165", "1", 10, "165", "coin", "s1", "role", "r1", "12", "cb");
        // Unlike the Kr wrapper, the role logs here drop the platform and user id. Google pay uses
        // the 4399god_ product id form.
        Assert.Equal(new List<string> { "InitKoreaSDK()", "loginTheGame()", "chooseServerLog(12, user, u1, s1)", "createRoleLog(role, s1, r1)",
            "roleUpgradeLevel(12, s1)", "sendTemplateMessage(u2)", "googlePlayPay(s1, 4399god_165, 165, Gems, r1)",
            "nStorePay(165, 37, 1000013150, s1, r1)", "tStorePay(37, 0910025088, Gems, s1, r1)" }, Calls);
    }

    [Fact]
    public void CyraRixSendsTheJavaNamesOnAndroidOnly()
    {
        CyraRix cyraRix = new CyraRix();
        cyraRix.YybWxLogin();
        cyraRix.YybQqLogin();
        cyraRix.MomoGetUserInfo();
        cyraRix.MomoGetOtherUserInfo("u2");
        cyraRix.Pay("Gems", "desc", "6", "1", 10, "p1", "coin", "s1", "role", "r1", "12", "cb");
        cyraRix.LogRoleLevel("12", "s1");
        Application.platform = RuntimePlatform.LinuxPlayer;
        // A CyraRix created after the switch forwards nothing from Login. The Android calls above
        // pass every Pay argument in order, and MomoGetOtherUserInfo becomes momoGetUserInfo with
        // the user id.
        new CyraRix().Login();
        Assert.Equal(new List<string> { "yybWXLogin()", "yybQQLogin()", "momoGetUserInfo()", "momoGetUserInfo(u2)",
            "pay(Gems, desc, 6, 1, 10, p1, coin, s1, role, r1, 12, cb)", "logRoleLevel(12, s1)" }, Calls);
    }

    [Fact]
    public void CyraRixInitSupprotFunctionReadsNameValuePairs()
    {
        CyraRixCallbackUnity callback = new GameObject("union").AddComponent<CyraRixCallbackUnity>();
        callback.CyraRixInitSupprotFunction("logout\u0001true\u0001showBBS\u0001True\u0001QQSVipPay\u0001true\u0001switchUser");
        Assert.True(callback.IsSupportFunction(CyraRixSupportFunction.FUNC_logout));
        Assert.False(callback.IsSupportFunction(CyraRixSupportFunction.FUNC_showBBS));
        Assert.True(callback.IsSupportFunction(CyraRixSupportFunction.FUNC_showQqSVipPay));
        Assert.False(callback.IsSupportFunction(CyraRixSupportFunction.FUNC_switchUser));
        Assert.False(callback.IsSupportFunction("unknown"));
    }
}
