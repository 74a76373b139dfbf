/*
 * Declares an empty public class with no fields or methods.
 */
using com.game.start;
using UnityEngine;

namespace Assets.Plugins.SDKManager
{
    public class TencentAndroidSdk
    {
    }
}
