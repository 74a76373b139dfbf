// Stand-in for Testin's crash-reporting SDK: the members this project calls.
using System;
using UnityEngine;

public class TestinInit : MonoBehaviour
{
}

public static class TestinCrashHelper
{
    public static void LogHandledException(Exception e)
    {
        Debug.Log("Testin handled exception: " + e.Message);
    }
}
