// Stand-in for Tencent's TSS/TP2 protection SDK: the members this project calls.
using System;
using UnityEngine;

namespace com.tencent.tss.sdk
{
    public static class TssSdk
    {
        public struct AntiDataInfo
        {
            public ushort anti_data_len;
            public IntPtr anti_data;
        }
    }
}

public static class Tp2Sdk
{
    public static void Tp2SdkInit(int gameId)
    {
        Debug.Log("Tp2SdkInit " + gameId);
    }
}

/// <summary>
/// Sizes, positions and keys for the protected value slots.
/// </summary>
public static class TssSdtDataTypeFactory
{
    private static readonly System.Random random = new System.Random();

    public static int GetValueArraySize()
    {
        return 5;
    }

    public static int GetRandomValueIndex()
    {
        return random.Next(0, int.MaxValue);
    }

    public static byte GetByteXORKey()
    {
        return (byte)random.Next(0, 256);
    }
}
