namespace Assets.Plugins.SDKManager.NativeSdk
{
    /// <summary>
    /// Device queries; the answers arrive later through AndroidNativeSdkCallback.
    /// </summary>
    public interface INativeSdk
    {
        void GetDeviceWorkType();

        void GetOSVersion();

        void GetOperator();
    }
}
