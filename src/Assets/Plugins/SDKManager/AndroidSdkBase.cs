/*
 * Wraps the current Android activity so C# can invoke its Java methods by name. The constructor
 * binds the activity once, and CallAndroidFunction forwards later calls, or drops them when
 * nothing was bound.
 */
namespace Assets.Plugins.SDKManager
{
    using UnityEngine;

    /// <summary>
    /// sdk 调用Android 
    /// </summary>
    public class AndroidSdkBase
    {
        private delegate void CallAndroid(string funname, params object[] args);

        private CallAndroid _callAndroid;

        public AndroidSdkBase()
        {
            InitJavaFunction();
        }

        private void InitJavaFunction()
        {
            // Off Android the delegate stays null, so every CallAndroidFunction becomes a no-op
            // instead of a Java interop call.
            if (Application.platform == RuntimePlatform.Android)
            {
                var cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                var obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
                _callAndroid = obj_Activity.Call;

            }
        }

        public void CallAndroidFunction(string functionName, params object[] args)
        {
            if (_callAndroid != null)
            {
                this._callAndroid(functionName, args);
            }
        }
    }
}
