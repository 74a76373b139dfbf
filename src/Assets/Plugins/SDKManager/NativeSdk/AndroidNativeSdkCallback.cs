/*
 * Stores device details sent from the native side in NativeSdkManager's PhoneInfo: each method
 * writes its content string, unparsed, to one field, and a later message overwrites the earlier
 * value.
 */
using UnityEngine;

namespace Assets.Plugins.SDKManager.NativeSdk
{
    public class AndroidNativeSdkCallback : MonoBehaviour
    {
        #region 媒体相关

        public void ReceiveNetWorkType(string content)
        {
            NativeSdkManager.Instance().PhoneInfo.netWorkType = content;
        }

        public void ReceiveOperator(string content)
        {
            NativeSdkManager.Instance().PhoneInfo.phoneOperator = content;
        }

        public void ReceiveOSVersion(string content)
        {
            NativeSdkManager.Instance().PhoneInfo.OSversion = content;
        }
		#endregion
    }
}
