/*
 * Checks how an AppStart component, built fresh by StartApp, sets itself up for each SDK run mode.
 * Each test picks the mode either through Application.platform or by setting AppStart.RunMode
 * before StartApp. It then reads the private platform SDK field by reflection, looks for the
 * receiver components added to the same GameObject, and compares the recorded Calls list in order.
 * World's constructor resets the statics and singletons before each test, so one test's mode does
 * not carry into the next.
 */
using System.Collections.Generic;
using System.Reflection;
using Assets.Plugins.SDKManager;
using Assets.Plugins.SDKManager.NativeSdk;
using Assets.Plugins.SDKManager.Platform;
using Assets.Plugins.SDKManager.PlatformSdk;
using Assets.Plugins.SDKManager.SpeakSdk;
using com.game.start;
using UnityEngine;
using Xunit;

/// <summary>
/// AppStart's start: the run mode, the platform SDK, the receivers, the device queries, and quitting.
/// </summary>
public class StartTests : World
{
    private static object PlatformSdk()
    {
        // Reads the private instance field _platformSdk of the PlatformSdkManager singleton by
        // reflection, so tests can check which SDK type was chosen; if that field is renamed,
        // GetField returns null and the call throws.
        return typeof(PlatformSdkManager).GetField("_platformSdk", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(PlatformSdkManager.Instance());
    }

    [Fact]
    public void DeveloperStartTakesTheBlankSdk()
    {
        // With World's defaults (LinuxPlayer platform, developer mode), the mode stays developer
        // and no device queries are recorded.
        AppStart app = StartApp();
        Assert.Equal(SdkRunMode.RunModeDeveloper, AppStart.RunMode);
        Assert.IsType<BlankSdk>(PlatformSdk());
        Assert.NotNull(app.GetComponent<SpeakSdkCallback>());
        Assert.NotNull(app.GetComponent<TestinInit>());
        Assert.NotNull(app.GetComponent<AndroidNativeSdkCallback>());
        Assert.Empty(Calls);
    }

    [Fact]
    public void AndroidStartRunsEnAndAsksForDeviceInfo()
    {
        // An Android platform with the mode left at developer is expected to switch the mode to
        // RunModeEn and issue three device queries in this order.
        Application.platform = RuntimePlatform.Android;
        AppStart app = StartApp();
        Assert.Equal(SdkRunMode.RunModeEn, AppStart.RunMode);
        Assert.IsType<EnAndroidSdk>(PlatformSdk());
        Assert.NotNull(app.GetComponent<EnAndroidSdkCallback>());
        Assert.Equal(new List<string> { "getNetWorkType()", "getOperator()", "getOSVersion()" }, Calls);

        // Replies come in through the native callback's Receive methods, and each is expected to
        // land in the matching PhoneInfo field of NativeSdkManager.
        AndroidNativeSdkCallback callback = app.GetComponent<AndroidNativeSdkCallback>();
        callback.ReceiveNetWorkType("wifi");
        callback.ReceiveOperator("ChinaMobile");
        callback.ReceiveOSVersion("4.4");
        PhoneInfo phone = NativeSdkManager.Instance().PhoneInfo;
        Assert.Equal("wifi", phone.netWorkType);
        Assert.Equal("ChinaMobile", phone.phoneOperator);
        Assert.Equal("4.4", phone.OSversion);
    }

    [Fact]
    public void KrStartStartsTheKoreanSdkAndSendsItsLogs()
    {
        AppStart.RunMode = SdkRunMode.RunModeKr;
        AppStart app = StartApp();
        // The sequence is checked after one Host.Frame and lists InitKoreaSDK twice, so one more
        // or one fewer init call fails the test.
        Host.Frame();
        Assert.NotNull(app.GetComponent<KrAndroidSdkCallback>());
        Assert.Equal(new List<string> { "InitKoreaSDK()", "InitKoreaSDK()", "showBannerAds()", "getNetWorkType()",
            "activityOpenLog()", "openLoginBeforeLog()", "getOperator()" }, Calls);
    }

    [Fact]
    public void KakaoFirstStartCleansTheLoginOnce()
    {
        AppStart.RunMode = SdkRunMode.RunModeKakao;
        StartApp();
        Host.Frame();
        Assert.Equal(new List<string> { "InitKoreaSDK()", "InitKoreaSDK()", "showBannerAds()", "getIsAgreeTermsOfUse()",
            "activityOpenLog()", "openLoginBeforeLog()", "getNetWorkType()", "getOperator()", "isCleanCustomerLogin()" }, Calls);
        // PlayerPrefs.GetInt returns the -1 default only when the key is missing, so 1 proves the
        // first start stored isFirstRun.
        Assert.True(PlatformSdkCallbackManager.Instance().IsFirstRun);
        Assert.Equal(1, PlayerPrefs.GetInt("isFirstRun", -1));

        // Only Host.Reset runs between the two starts, not World's constructor, so
        // AppStart.RunMode keeps the mode set above; the second start must not call
        // isCleanCustomerLogin again.
        Host.Reset();
        StartApp();
        Host.Frame();
        Assert.DoesNotContain("isCleanCustomerLogin()", Calls);
    }

    [Fact]
    public void UnionAndTencentModesAddTheirReceivers()
    {
        // Each StartApp makes a new GameObject, so the second receiver check looks only at the
        // second object.
        AppStart.RunMode = SdkRunMode.RunModeUnion;
        Assert.NotNull(StartApp().GetComponent<CyraRixCallbackUnity>());
        Assert.IsType<CyraRix>(PlatformSdk());
        AppStart.RunMode = SdkRunMode.RunModeWeiXin;
        Assert.NotNull(StartApp().GetComponent<TencentAndroidSdkCallback>());
    }

    [Fact]
    public void QuitGameShowsTheUnionExitDialogOnceSupported()
    {
        Application.platform = RuntimePlatform.Android;
        AppStart app = StartApp();
        // The union SDK is initialised and its receiver added by hand after an Android start, and
        // Calls is cleared so that only calls made by QuitGame are checked.
        PlatformSdkManager.Instance().InitPlatformSdk(SdkRunMode.RunModeUnion);
        CyraRixCallbackUnity callback = app.gameObject.AddComponent<CyraRixCallbackUnity>();
        Calls.Clear();
        // Before any support report, QuitGame is expected to quit directly and call nothing on the
        // SDK.
        app.QuitGame();
        Assert.True(Host.QuitRequested);
        Assert.Empty(Calls);

        Host.QuitRequested = false;
        // Reporting showPlatformExitDialog as supported through the receiver makes QuitGame ask
        // the SDK for its exit dialog instead of quitting.
        callback.CyraRixInitSupprotFunction("showPlatformExitDialog\u0001true");
        app.QuitGame();
        Assert.False(Host.QuitRequested);
        Assert.Equal(new List<string> { "showExitDialog()" }, Calls);
    }

    [Fact]
    public void EscapeQuitsOnAndroidOnlyBeforeTheUpdateFinished()
    {
        // Escape should quit only while the platform is Android and the update has not finished;
        // the two other cases below must leave QuitRequested false.
        Application.platform = RuntimePlatform.Android;
        StartApp();
        Host.PressKey(KeyCode.Escape);
        Assert.True(Host.QuitRequested);

        Host.QuitRequested = false;
        AppStart.UpdateFinished = true;
        Host.PressKey(KeyCode.Escape);
        Assert.False(Host.QuitRequested);

        AppStart.UpdateFinished = false;
        Application.platform = RuntimePlatform.LinuxPlayer;
        Host.PressKey(KeyCode.Escape);
        Assert.False(Host.QuitRequested);
    }
}
