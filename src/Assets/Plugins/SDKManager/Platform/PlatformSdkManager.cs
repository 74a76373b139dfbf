/*
 * Lazily creates one shared manager, lets InitPlatformSdk pick the IPlatformSdk that matches the
 * run mode, and forwards each start-up call to that SDK unchanged. InitPlatformSdk must run before
 * any forwarding method: until then _platformSdk is null, and every call through it throws
 * NullReferenceException. Calling InitPlatformSdk again replaces the held SDK.
 */
using Assets.Plugins.SDKManager.Korea.Kakao;
using Assets.Plugins.SDKManager.Korea.Unite;
using Assets.Plugins.SDKManager.PlatformSdk;
using com.game.start;

namespace Assets.Plugins.SDKManager.Platform
{
    /// <summary>
    /// Holds the platform SDK of the run mode and forwards the start-up calls to it.
    /// </summary>
    public class PlatformSdkManager
    {
        /// <summary>
        /// Made on the first Instance() call and kept for the rest of the run.
        /// </summary>
        private static PlatformSdkManager _instance;
        private IPlatformSdk _platformSdk;

        public static PlatformSdkManager Instance()
        {
            if (_instance == null)
            {
                _instance = new PlatformSdkManager();
            }
            return _instance;
        }

        public void InitPlatformSdk(SdkRunMode runMode)
        {
            switch (runMode)
            {
                case SdkRunMode.RunModeEn:
                    _platformSdk = new EnAndroidSdk();
                    break;
                case SdkRunMode.RunModeTw:
                    _platformSdk = new TwAndroidSdk();
                    break;
                case SdkRunMode.RunModeKr:
                    _platformSdk = new KrAndroidSdk();
                    break;
                case SdkRunMode.RunModeKakao:
                    _platformSdk = new KakaoAnroidSdk();
                    break;
                case SdkRunMode.RunModeUnion:
                    // The union mode takes its SDK from CyraRix.Instance() rather than
                    // constructing a new one like the other cases.
                    _platformSdk = global::CyraRix.Instance();
                    break;
                // RunModeDeveloper, RunMode91, RunModeShouQ, RunModeWeiXin, RunModeGuest and any
                // value outside the enum land here, so after InitPlatformSdk the forwarding calls
                // always have a BlankSdk target rather than null.
                default:
                    _platformSdk = new BlankSdk();
                    break;
            }
        }

        public void Init()
        {
            _platformSdk.Init();
        }

        public void ShowBannerAds()
        {
            _platformSdk.BannerAds();
        }

        public void NetworkType()
        {
            _platformSdk.NetworkType();
        }

        public void ActivityOpenLog()
        {
            _platformSdk.ActivityOpenLog();
        }

        public void OpenLoginBeforeLog()
        {
            _platformSdk.OpenLoginBeforeLog();
        }

        public void Operator()
        {
            _platformSdk.Operator();
        }

        public void IsAgreeTermsOfUse()
        {
            _platformSdk.IsAgreeTermsOfUse();
        }

        public void CleanCustomerLogin()
        {
            _platformSdk.CleanCustomerLogin();
        }

        public void ShowExitDialog()
        {
            _platformSdk.ShowExitDialog();
        }

        public void InitSupportFuncCallBackUnity()
        {
            _platformSdk.InitSupportFuncCallBackUnity();
        }
    }
}
