/// <summary>
/// Lists the string names of platform SDK functions, one constant per operation, covering login,
/// payment, user-center and float-bar UI, exit, update checks and logging, plus Qihoo, UC, Momo and
/// Yyb specific calls. The values are the lower camel case names as written, and several of them
/// equal the support-flag keys in CyraRixSupportFunction.
/// </summary>
public class CyraRixAndroidFunction
{
    public const string SetDebug = "setDebug";

    public const string SetAndroidCallbackUnityObjectName = "setAndroidCallbackUnityObjectName";

    public const string Login = "login";

    public const string Pay = "pay";

    /// <summary>
    /// The values of ShowUserCenter, ShowBBS, ShowGameCenter, ShowFloatBar, HideFloatBar, Logout
    /// and SwitchUser equal the matching CyraRixSupportFunction keys. Passing the same string to
    /// CyraRixCallbackUnity.IsSupportFunction therefore reads that call's support flag.
    /// </summary>
    public const string ShowUserCenter = "showUserCenter";

    public const string ShowBBS = "showBBS";

    public const string ShowGameCenter = "showGameCenter";

    public const string ShowFloatBar = "showFloatBar";

    public const string HideFloatBar = "hideFloatBar";

    public const string Logout = "logout";

    public const string SwitchUser = "switchUser";

    public const string ReleaseSDKAndExitApp = "releaseSDKAndExitApp";

    /// <summary>
    /// This string differs from the support-flag key
    /// CyraRixSupportFunction.FUNC_showPlatformExitDialog, so the two can't be swapped.
    /// </summary>
    public const string ShowExitDialog = "showExitDialog";

    public const string CheckUpdate = "checkUpdate";

    public const string InitSupportFuncCallBackUnity = "initSupportFuncCallBackUnity";

    public const string LoginVerifyback = "loginVerifyback";

    public const string QihooRegRealName = "qihooRegRealName";

    public const string QihooQueryAntiAddiction = "qihooQueryAntiAddiction";

    //UC打开VIP页面
    public const string UcShowVipPage = "ucShowVipPage";

    public const string MomoGetFriendList = "momoGetFriendList";

    public const string MomoGetUserInfo = "momoGetUserInfo";

    public const string MomoGetShareWithUiItent = "momoGetShareWithUiItent";

    public const string MomoShareToFeed = "momoShareToFeed";

    public const string MomoShareToFriend = "momoShareToFriend";

    public const string MomoShowUserCenterLogo = "momoShowUserCenterLogo";

    public const string MomoHideUserCenterLogo = "momoHideUserCenterLogo";

    public const string MomoShowUserCenter = "momoShowUserCenter";

    public const string MomoFeedback = "momoFeedback";

    public const string YybShare = "yybShare";

    public const string YybShareWithPhoto = "yybShareWithPhoto";

    public const string YybShowNotice = "yybShowNotice";

    public const string YybOpenUrl = "yybOpenUrl";

    /// <summary>
    /// The value spells WX and QQ in capitals while the constant names use Wx and Qq, so use the
    /// value as written.
    /// </summary>
    public const string YybWxLogin = "yybWXLogin";

    public const string YybQqLogin = "yybQQLogin";

    public const string SetBuglyUserId = "setBuglyUserId";

    /// <summary>
    /// This value also matches CyraRixSupportFunction.FUNC_copyClipboardText, which has no default
    /// entry in the support map.
    /// </summary>
    public const string CopyClipboardText = "copyClipboardText";

    /// <summary>
    /// The Log entries from here to the end form one group of reporting calls.
    /// </summary>
    public const string LogLoginFinish = "logLoginFinish";

    public const string LogSelectServer = "logSelectServer";

    public const string LogCreateRole = "logCreateRole";

    public const string LogEnterGame = "logEnterGame";

    public const string LogRoleLevel = "logRoleLevel";
}
