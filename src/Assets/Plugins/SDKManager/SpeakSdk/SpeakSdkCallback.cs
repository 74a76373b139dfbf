using UnityEngine;

namespace Assets.Plugins.SDKManager.SpeakSdk
{
    /// <summary>
    /// Receiver for the voice SDK's replies; AppStart adds it to its object.
    /// </summary>
    public class SpeakSdkCallback : MonoBehaviour
    {
    }
}
