/*
 * Takes login, profile and share results as strings and writes them into the shared
 * PlatformSdkCallbackManager instance, which holds the login result and the registered callbacks.
 * A successful login splits nine comma-separated fields and marks the result as 1. It then fires
 * any pending re-login callback, picks AppStart.RunMode from the platform code and sets
 * isLoginSuccess last. Failures and share results store their message before calling the matching
 * callback, if one is set. Anti-data buffers are copied into a managed array before being passed
 * on.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using com.game.start;
using com.tencent.tss.sdk;
using UnityEngine;

namespace Assets.Plugins.SDKManager
{
    public class TencentAndroidSdkCallback : MonoBehaviour
    {
        public const int QQ_APPID = 0;
        public const string WX_APPID = "YOUR_WX_APPID";

        /// <summary>
        /// Path of the image from the last share; ShareResult deletes that file once a share result
        /// arrives.
        /// </summary>
        public string lastShareImgPath;

        private int m_frame;

        private void Start()
        {
        }

        public void SetPictureUrl(string info)
        {
            PlatformSdkCallbackManager.Instance().loginResult.faceUrl = info;
        }

        public void SetNickName(string name)
        {
            PlatformSdkCallbackManager.Instance().loginResult.nickName = name;
        }

        /// <summary>
        /// Expects at least nine comma-separated values, which go to UpdateQQLoginInfo in order;
        /// fewer values make the indexing throw before anything is marked. The result is set to 1
        /// before the re-login check, so ReLoginCallback already sees a success, and isLoginSuccess
        /// becomes true only after the run mode is chosen.
        /// </summary>
        public void LoginTencentComplete(string msg)
        {
            string[] param = msg.Split(',');
            PlatformSdkCallbackManager.Instance()
                .UpdateQQLoginInfo(param[0], param[1], param[2], param[3], param[4], param[5], param[6], param[7],
                    param[8]);
            PlatformSdkCallbackManager.Instance().loginResult.result = 1;
            if (PlatformSdkCallbackManager.Instance().isReLogin)
            {
                // Cleared before the callback runs, so code inside ReLoginCallback sees the flag
                // as false.
                PlatformSdkCallbackManager.Instance().isReLogin = false;
                PlatformSdkCallbackManager.Instance().ReLoginCallback();
            }
            //根据用户渠道修改运行模式 5QQ、6微信
            if (PlatformSdkCallbackManager.Instance().loginResult.platform == "5")
            {
                // Codes 8 and 10 select the guest and En modes; any code other than 5, 6, 8 or 10
                // leaves AppStart.RunMode as it was.
                AppStart.RunMode = SdkRunMode.RunModeShouQ;
            }
            else if (PlatformSdkCallbackManager.Instance().loginResult.platform == "6")
            {
                AppStart.RunMode = SdkRunMode.RunModeWeiXin;
            }
            else if (PlatformSdkCallbackManager.Instance().loginResult.platform == "8")
            {
                AppStart.RunMode = SdkRunMode.RunModeGuest;
            }
            else if (PlatformSdkCallbackManager.Instance().loginResult.platform == "10")
            {
                AppStart.RunMode = SdkRunMode.RunModeEn;
            }

            PlatformSdkCallbackManager.Instance().isLoginSuccess = true;
        }

        public void LoginTencentFail(string msg)
        {
            // Stored before the callback so the handler can read LoginErrorMsg; with no callback
            // set, only the message is kept.
            PlatformSdkCallbackManager.Instance().LoginErrorMsg = msg;
            if (PlatformSdkCallbackManager.Instance().LoginFailCallBack != null)
            {
                PlatformSdkCallbackManager.Instance().LoginFailCallBack();
            }
        }

        public void ShareResult(string param)
        {
            PlatformSdkCallbackManager.Instance().ShareResultMsg = param;
            // File.Exists returns false for a null or empty path, so no delete is tried when no
            // image path was recorded.
            if (File.Exists(lastShareImgPath))
            {
                File.Delete(lastShareImgPath);
            }
            // The callback runs after the file is removed, whether or not a file existed.
            if (PlatformSdkCallbackManager.Instance().ShareCallBack != null)
            {
                PlatformSdkCallbackManager.Instance().ShareCallBack();
            }
        }

        public void Update()
        {
        }

        private bool SendDataToSvr(TssSdk.AntiDataInfo info)
        {
            // Copies the unmanaged buffer into a managed array of anti_data_len bytes.
            byte[] arr = new byte[info.anti_data_len];
            Marshal.Copy(info.anti_data, arr, 0, info.anti_data_len);
            return DoSendDataToSvr(arr, info.anti_data_len);
        }

        private bool DoSendDataToSvr(byte[] data, int length)
        {
            // Returns true whenever safeSDK returns without throwing.
            safeSDK(data);

            return true;
        }

        private void safeSDK(byte[] value)
        {
        }
    }
}
