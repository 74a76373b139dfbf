using com.game.start;
using Assets.Scripts.Common.Log;
using UnityEngine;

namespace Assets.Plugins.SDKManager
{
    /// <summary>
    /// Holds no members; the Tencent Android bridge behaviour lives in TencentAndroidSdkCallback.
    /// </summary>
    public class TencentAndroidSdk
    {
    }
}
