using UnityEngine;

namespace Assets.Plugins.SDKManager.NativeSdk
{
    /// <summary>
    /// Sends device queries to the native Android layer. The calls return nothing here; the answers
    /// arrive later through AndroidNativeSdkCallback and are stored in PhoneInfo.
    /// </summary>
    public class AndroidNativeSdk : INativeSdk
    {
        private AndroidSdkBase _androidSdkBase;
  
        #region 媒体相关方法

        /// <summary>
        /// 得到设备网络类型，是手机上网还是wifi上网
        /// </summary>
        /// <returns> 
        /// NETWORK_TYPE_EDGE :EDGE (2.75G 增强数据速率GSM演进技术) 
        /// NETWORK_TYPE_UMTS :UMTS (3G 通用分组无线业务) 
        /// NETWORK_TYPE_CDMA :CDMA (2G/3 码分多址) 
        /// NETWORK_TYPE_EVDO_0 EVDO (3.5G 演进的数据优化) : 
        /// NETWORK_TYPE_EVDO_A EVDO (3.5G 演进的数据优化) : 
        /// NETWORK_TYPE_1xRTT : 1xRTT (2.5G)  
        /// NETWORK_TYPE_HSDPA : HSDPA (3.5G 高速下行分组接入) 
        /// NETWORK_TYPE_HSPA : HSPA  
        /// NETWORK_TYPE_HSUPA : HSUPA (3.5G 高速上行分组接入) 
        /// NETWORK_TYPE_GPRS, : GPRS (2.5G 通用分组无线服务) 
        /// NETWORK_TYPE_UNKNOWN : 未知
        /// 
        /// </returns>
        public void GetDeviceWorkType()
        {
            // The native function name must match the Android side exactly; the result comes back
            // through ReceiveNetWorkType.
            this.CallNativeFunction("getNetWorkType");
        }

        /// <summary>
        /// 获取系统版本
        /// </summary>
        public void GetOSVersion()
        {
            this.CallNativeFunction("getOSVersion");
        }

        /// <summary>
        /// 获取手机运营商
        /// </summary>
        /// <returns> 返回值 NotFound 表示没有SIM卡，Unknown 表示未知卡，ChinaUnicom 表示中国联通卡，ChinaMobile 表示中国移动卡</returns>
        public void GetOperator()
        {
            this.CallNativeFunction("getOperator");
        }
		#endregion
	
        #region 公共方法

        //调用数组,封装Android调用方法
        public void CallNativeFunction(string functionName, params object[] args)
        {
            // The Android bridge is created lazily on the first call and then reused for every
            // later call on this instance.
            if (_androidSdkBase == null)
            {
                _androidSdkBase = new AndroidSdkBase();
            }

            _androidSdkBase.CallAndroidFunction(functionName, args);
        }

        #endregion
		
    }
}
