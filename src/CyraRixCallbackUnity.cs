/*
 * Receives SDK callbacks on a MonoBehaviour that registers itself as the static Instance in Awake
 * and fills a support-flag map with eight entries set to false. Each handler writes only the
 * latest message into CallbackMsg. CyraRixInitSupprotFunction also parses name and value pairs
 * into the map, and IsSupportFunction reads it. Awake must run before either of those two, because
 * until then the map is null and they throw.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class CyraRixCallbackUnity : MonoBehaviour
{
    // 回调方法的相关常量定义
    public static CyraRixCallbackUnity Instance;

    /// <summary>
    /// Character code 1 separates names and values in CyraRixInitSupprotFunction messages.
    /// </summary>
    public static char SeparatorChar = Convert.ToChar(1);

    /// <summary>
    /// Holds only the latest callback text. Each handler overwrites it, so earlier messages are
    /// lost.
    /// </summary>
    public string CallbackMsg = string.Empty;

    public void Awake()
    {
        // Each Awake overwrites Instance, so if there are several copies, the last one to wake
        // wins.
        Instance = this;
        InitSupportFunction();
    }

    private Dictionary<string, bool> _supportFunction;

    private void InitSupportFunction()
    {
        // The map is rebuilt on every Awake, which discards any flags reported earlier.
        _supportFunction = new Dictionary<string, bool>();

        _supportFunction.Add(CyraRixSupportFunction.FUNC_hideFloatBar, false);
        _supportFunction.Add(CyraRixSupportFunction.FUNC_logout, false);
        _supportFunction.Add(CyraRixSupportFunction.FUNC_showBBS, false);
        _supportFunction.Add(CyraRixSupportFunction.FUNC_showFloatBar, false);
        _supportFunction.Add(CyraRixSupportFunction.FUNC_showGameCenter, false);
        _supportFunction.Add(CyraRixSupportFunction.FUNC_showPlatformExitDialog, false);
        _supportFunction.Add(CyraRixSupportFunction.FUNC_showUserCenter, false);
        _supportFunction.Add(CyraRixSupportFunction.FUNC_switchUser, false);
    }

    public void CyraRixInitFailed(string msg)
    {
        CallbackMsg = "Function name : CyraRixInitFailed, msg:" + msg;
    }

    public void CyraRixInitSuccess(string msg)
    {
        CallbackMsg = "Function name : CyraRixInitSuccess, msg:" + msg;
    }

    public void LoginComplete(string msg)
    {
        CallbackMsg = "Function name : LoginComplete, msg:" + msg;
    }

    public void LoginOutSuccess(string msg)
    {
        CallbackMsg = "Function name : LoginOutSuccess, msg:" + msg;
    }

    public void CyraRixNotNewVersion(string msg)
    {
        CallbackMsg = "Function name : CyraRixNotNewVersion, msg:" + msg;
    }

    public void CyraRixPaySuccess(string msg)
    {
        CallbackMsg = "Function name : CyraRixPaySuccess, msg:" + msg;
    }
    public void CyraRixInitSupprotFunction(string msg)
    {
        // A null msg still sets this text, but the Split call below then throws.
        CallbackMsg = "Function name : CyraRixInitSupprotFunction, msg:" + msg;

        //格式: funcA\001true\001funcB\001false
        var tmpArray = msg.Split(SeparatorChar);
        for (var i = 0; i + 1 < tmpArray.Length; i += 2)
        {
            var name = tmpArray[i];
            var value = tmpArray[i + 1];

            // Only the exact lowercase string "true" gives true, so "True" or "1" count as false.
            var tmpValue = value == "true" ? true : false;


            // Known names are overwritten and new ones are added, so a name repeated in one
            // message keeps its last value.
            if (_supportFunction.ContainsKey(name))
            {
                _supportFunction[name] = tmpValue;
            }
            else
            {
                _supportFunction.Add(name, tmpValue);
            }
        }
    }

    /// <summary>
    /// A name that is not in the map reads as false, the same as an unsupported function.
    /// </summary>
    public bool IsSupportFunction(string functionName)
    {
        if (_supportFunction.ContainsKey(functionName))
        {
            return _supportFunction[functionName];
        }
        return false;
    }
}
