using Assets.Plugins.SDKManager;

namespace com.game.SDK
{
    /// <summary>
    /// Hands the downloaded client to the Android activity for installing.
    /// </summary>
    public class SDKManager
    {
        public static SDKManager instance = new SDKManager();
        private AndroidSdkBase _androidSdkBase;

        public void InstallApk(string path)
        {
            if (_androidSdkBase == null)
            {
                _androidSdkBase = new AndroidSdkBase();
            }
            _androidSdkBase.CallAndroidFunction("installApk", path);
        }
    }
}
