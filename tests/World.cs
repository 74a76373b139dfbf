/*
 * Holds the static setup that every test class inherits: temporary folders under a per-process
 * root, the Application paths, and a server over CdnFolder whose URL becomes HttpClient's default
 * proxy, so the program's HTTP requests are answered from that folder whatever host they name.
 * xUnit builds a new test class instance for each test, so the instance constructor runs before
 * every test. It resets the folders, the log capture, the Application fields and the AppStart
 * statics, and clears the private _instance field of five singletons by reflection. Parallel test
 * runs are turned off because all of this state is static and shared.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Threading;
using Assets.Plugins;
using Assets.Plugins.SDKManager;
using Assets.Plugins.SDKManager.NativeSdk;
using Assets.Plugins.SDKManager.Platform;
using com.game.module;
using com.game.start;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The tests' one static world: the paths, the update server stand-in on loopback behind the proxy
/// setting, and the reset that each test starts with.
/// </summary>
public abstract class World
{
    /// <summary>
    /// The process id keeps runs in different processes from sharing folders.
    /// </summary>
    public static readonly string Root = Path.Combine(Path.GetTempPath(), "game-tests-" + Environment.ProcessId);
    public static readonly string Persistent = Path.Combine(Root, "persistent");
    public static readonly string CdnFolder = Path.Combine(Root, "cdn");
    private static StringWriter log;

    static World()
    {
        // dataPath points four levels up from the test output folder into src/Assets, so the
        // program reads the project's asset files.
        Application.dataPath = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../../src/Assets"));
        Application.persistentDataPath = Persistent;
        Directory.CreateDirectory(CdnFolder);
        // If the server reports several URLs, the last one becomes the proxy.
        foreach (string url in Cdn.CdnServer.Start(CdnFolder, 0).Urls)
        {
            HttpClient.DefaultProxy = new WebProxy(url);
        }
    }

    protected World()
    {
        Host.Reset();
        Empty(Persistent);
        Empty(CdnFolder);
        log = new StringWriter();
        // A fresh writer per test, returned by Log, holds only this test's console output.
        Console.SetOut(log);
        Application.platform = RuntimePlatform.LinuxPlayer;
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        AppStart.RunMode = SdkRunMode.RunModeDeveloper;
        AppStart.UpdateFinished = false;
        AppStart.MainAssembly = null;
        AppStart.Plantform = string.Empty;
        ClientUpdate.ServerAssetVersionForTest = null;
        CyraRixCallbackUnity.Instance = null;
        // Setting each private static _instance field to null drops the object left by the
        // previous test; a renamed field would make GetField return null and this constructor
        // throw.
        foreach (Type singleton in new Type[] { typeof(CyraRix), typeof(NativeSdkManager), typeof(PlatformSdkManager), typeof(PlatformSdkCallbackManager), typeof(UpdateView) })
        {
            singleton.GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }
    }

    public static List<string> Calls
    {
        get { return Host.Activity.Calls; }
    }

    public static string Log
    {
        get { return log.ToString(); }
    }

    public static AppStart StartApp()
    {
        return new GameObject("AppStart").AddComponent<AppStart>();
    }

    /// <summary>
    /// Runs frames until done, for ten seconds at most.
    /// </summary>
    public static bool RunUntil(Func<bool> done)
    {
        return RunUntil(done, 2000);
    }

    public static bool RunUntil(Func<bool> done, int frames)
    {
        // done is checked before each frame, so a condition that is already true runs no frame at
        // all.
        for (int frame = 0; frame < frames && !done(); frame++)
        {
            Host.Frame();
            Thread.Sleep(5);
        }
        // done is checked once more after the loop, so false means the last frame still did not
        // meet it.
        return done();
    }

    public static void Serve(string path, byte[] content)
    {
        string file = Path.Combine(CdnFolder, path);
        // Parent folders are created first, so nested paths such as Android/1_0_1 can be served.
        Directory.CreateDirectory(Path.GetDirectoryName(file));
        File.WriteAllBytes(file, content);
    }

    public static void Serve(string path, string content)
    {
        Serve(path, Encoding.UTF8.GetBytes(content));
    }

    /// <summary>
    /// A zip of one file.
    /// </summary>
    public static byte[] Zip(string name, string content)
    {
        MemoryStream stream = new MemoryStream();
        // The archive is disposed before ToArray because the zip's central directory is written on
        // dispose; ToArray still works on the disposed MemoryStream.
        using (ZipArchive zip = new ZipArchive(stream, ZipArchiveMode.Create))
        using (StreamWriter writer = new StreamWriter(zip.CreateEntry(name).Open()))
        {
            writer.Write(content);
        }
        return stream.ToArray();
    }

    private static void Empty(string dir)
    {
        // Deleting recursively and then recreating leaves the folder existing and empty, even on
        // the first run when it is missing.
        if (Directory.Exists(dir))
        {
            Directory.Delete(dir, true);
        }
        Directory.CreateDirectory(dir);
    }
}
