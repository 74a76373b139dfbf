namespace Assets.Plugins.SDKManager
{
    /// <summary>
    /// A region's platform SDK, as PlatformSdkManager calls it.
    /// </summary>
    public interface IPlatformSdk
    {
        void Init();

        void BannerAds();

        void NetworkType();

        void ActivityOpenLog();

        void OpenLoginBeforeLog();

        void Operator();

        void IsAgreeTermsOfUse();

        void CleanCustomerLogin();

        void ShowExitDialog();

        void InitSupportFuncCallBackUnity();
    }
}
