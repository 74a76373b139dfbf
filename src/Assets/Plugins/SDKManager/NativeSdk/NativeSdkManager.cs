/*
 * A singleton that owns a PhoneInfo holder and an Android-backed INativeSdk, and triggers the
 * device queries in one call.
 */
using UnityEngine;

namespace Assets.Plugins.SDKManager.NativeSdk
{
    public class NativeSdkManager
    {
        private static NativeSdkManager _instance;
        private INativeSdk _nativeSdk;
        public PhoneInfo PhoneInfo;

        public NativeSdkManager()
        {
            PhoneInfo = new PhoneInfo();
            _nativeSdk = new AndroidNativeSdk();
        }

        public static NativeSdkManager Instance()
        {
            if (_instance == null)
            {
                _instance = new NativeSdkManager();
            }
            return _instance;
        }
     
        /// <summary>
        /// Calls the three queries in this order; their return values, if any, are not read here.
        /// </summary>
        public void RequestNativeInfo()
        {
            _nativeSdk.GetDeviceWorkType();
            _nativeSdk.GetOperator();
            _nativeSdk.GetOSVersion();
        }
    
    }
}
