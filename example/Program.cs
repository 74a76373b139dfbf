// The engine's part for a start, and no more: sets the platform and the paths, writes the code bundle
// into the StreamingAssets of its own copy of src/Assets (where a build ships it),
// creates the GameObject with AppStart and runs frames until the game's code has started.
// Usage: dotnet run --project example -- [PLATFORM] [PERSISTENT_DATA_FOLDER]
using System;
using System.IO;
using System.Threading;
using com.game.start;
using UnityEngine;

public static class Program
{
    private const int FrameLimit = 900;

    public static int Main(string[] args)
    {
        if (args.Length > 0)
        {
            Application.platform = (RuntimePlatform)Enum.Parse(typeof(RuntimePlatform), args[0]);
        }
        Application.dataPath = Path.Combine(AppContext.BaseDirectory, "Assets");
        Application.persistentDataPath = args.Length > 1 ? Path.GetFullPath(args[1]) : Path.Combine(Path.GetTempPath(), "game-example");
        Directory.CreateDirectory(Application.persistentDataPath); // the engine makes it before the first frame
        WriteCodeBundle(Application.streamingAssetsPath);

        GameObject go = new GameObject("AppStart");
        go.AddComponent<AppStart>();
        for (int frame = 0; frame < FrameLimit && !Host.QuitRequested; frame++)
        {
            Host.Frame();
            if (AppStart.MainAssembly != null && go.GetComponent(AppStart.MainAssembly.GetType("com.game.Main")) != null)
            {
                Host.Frame();
                return 0;
            }
            Thread.Sleep(1000 / 30);
        }
        Console.WriteLine("com.game.Main did not start");
        return 1;
    }

    /// <summary>
    /// The code bundle as AppStart.GetBytes reads it: a 24-byte header, the game's assembly, an 8-byte trailer.
    /// </summary>
    public static void WriteCodeBundle(string folder)
    {
        byte[] code = File.ReadAllBytes(Path.Combine(AppContext.BaseDirectory, "Assembly-CSharp.dll"));
        byte[] bundle = new byte[24 + code.Length + 8];
        Array.Copy(code, 0, bundle, 24, code.Length);
        string path = Path.Combine(folder, AppStart.codeLibFileName);
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllBytes(path, bundle);
    }
}
