// Stand-in for the Unity engine (assembly UnityEngine): the player's frame loop and its static services,
// with the members this project calls, plus Host, what a host program needs to drive them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// What a host needs and Unity has inside: running frames, pressing a key, the Android activity's
    /// recorded calls, and what the player asked of the device (Quit, OpenURL).
    /// </summary>
    public static class Host
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static KeyCode keyDown = KeyCode.None;

        public static readonly AndroidJavaObject Activity = new AndroidJavaObject();
        public static bool QuitRequested;
        public static string OpenedUrl;

        /// <summary>
        /// One frame: Start for components that have not started, Update for all, then one step of
        /// each coroutine.
        /// </summary>
        public static void Frame()
        {
            List<Component> all = new List<Component>();
            foreach (GameObject go in objects.ToArray())
            {
                all.AddRange(go.components);
            }
            foreach (Component component in all)
            {
                if (!component.started && Alive(component))
                {
                    component.started = true;
                    Invoke(component, "Start");
                }
            }
            foreach (Component component in all)
            {
                if (Alive(component))
                {
                    Invoke(component, "Update");
                }
            }
            foreach (Coroutine coroutine in coroutines.ToArray())
            {
                if (!coroutine.Step())
                {
                    coroutines.Remove(coroutine);
                }
            }
            keyDown = KeyCode.None;
        }

        /// <summary>
        /// Runs one frame with the key held down.
        /// </summary>
        public static void PressKey(KeyCode key)
        {
            keyDown = key;
            Frame();
        }

        /// <summary>
        /// Empties the scene and forgets what the device recorded.
        /// </summary>
        public static void Reset()
        {
            foreach (GameObject go in objects)
            {
                go.inScene = false;
            }
            objects.Clear();
            coroutines.Clear();
            Activity.Calls.Clear();
            QuitRequested = false;
            OpenedUrl = null;
        }

        private static bool Alive(Component component)
        {
            return component.gameObject.inScene && component.gameObject.components.Contains(component);
        }

        internal static void Invoke(Component component, string method)
        {
            MethodInfo info = component.GetType().GetMethod(method,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (info == null)
            {
                return;
            }
            try
            {
                info.Invoke(component, null);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogError(e.InnerException);
            }
        }
    }

    public enum RuntimePlatform
    {
        OSXEditor = 0,
        OSXPlayer = 1,
        WindowsPlayer = 2,
        WindowsEditor = 7,
        IPhonePlayer = 8,
        Android = 11,
        LinuxPlayer = 13
    }

    public enum NetworkReachability
    {
        NotReachable,
        ReachableViaCarrierDataNetwork,
        ReachableViaLocalAreaNetwork
    }

    public static class Application
    {
        /// <summary>
        /// These are plain fields that a host sets, unlike Unity, where platform, dataPath,
        /// persistentDataPath and internetReachability are read-only properties filled in by the
        /// player.
        /// </summary>
        public static RuntimePlatform platform = HostPlatform();
        public static string dataPath = string.Empty;
        public static string persistentDataPath = string.Empty;
        public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        public static int targetFrameRate = -1;

        public static string streamingAssetsPath
        {
            get { return dataPath + "/StreamingAssets"; }
        }

        /// <summary>
        /// Only raises a flag and logs, and frames go on until the host stops, whereas Unity's
        /// player closes.
        /// </summary>
        public static void Quit()
        {
            Host.QuitRequested = true;
            Debug.Log("Application.Quit");
        }

        /// <summary>
        /// Records the URL and logs it; Unity hands it to the device's browser.
        /// </summary>
        public static void OpenURL(string url)
        {
            Host.OpenedUrl = url;
            Debug.Log("Application.OpenURL " + url);
        }

        private static RuntimePlatform HostPlatform()
        {
            if (OperatingSystem.IsWindows())
            {
                return RuntimePlatform.WindowsPlayer;
            }
            if (OperatingSystem.IsMacOS())
            {
                return RuntimePlatform.OSXPlayer;
            }
            return RuntimePlatform.LinuxPlayer;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.WriteLine("Error: " + message);
        }
    }

    /// <summary>
    /// Kept in a file under persistentDataPath, one "key value" a line; each Set writes it.
    /// </summary>
    public static class PlayerPrefs
    {
        public static int GetInt(string key, int defaultValue)
        {
            string value;
            return Read().TryGetValue(key, out value) ? int.Parse(value) : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Dictionary<string, string> prefs = Read();
            prefs[key] = value.ToString();
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, string> pair in prefs)
            {
                lines.Add(pair.Key + "\t" + pair.Value);
            }
            Directory.CreateDirectory(Application.persistentDataPath);
            File.WriteAllLines(FilePath(), lines);
        }

        /// <summary>
        /// Empty because SetInt already writes the file on every call; Unity keeps changes in
        /// memory and writes them to disk on Save or on quit.
        /// </summary>
        public static void Save()
        {
        }

        private static string FilePath()
        {
            return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");
        }

        private static Dictionary<string, string> Read()
        {
            Dictionary<string, string> prefs = new Dictionary<string, string>();
            if (File.Exists(FilePath()))
            {
                foreach (string line in File.ReadAllLines(FilePath()))
                {
                    string[] pair = line.Split('\t');
                    prefs[pair[0]] = pair[1];
                }
            }
            return prefs;
        }
    }

    public static class Screen
    {
        public static int sleepTimeout = SleepTimeout.SystemSetting;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    public enum KeyCode
    {
        None = 0,
        Escape = 27
    }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key)
        {
            return Host.keyDown == key;
        }
    }

    public static class Random
    {
        private static readonly System.Random random = new System.Random();

        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }

    public struct LayerMask
    {
        private static readonly string[] builtinLayers = { "Default", "TransparentFX", "Ignore Raycast", null, "Water", "UI" };

        /// <summary>
        /// The built-in layers; -1 for a name this player does not define.
        /// </summary>
        public static int NameToLayer(string layerName)
        {
            return Array.IndexOf(builtinLayers, layerName);
        }
    }

    public static class Resources
    {
        /// <summary>
        /// Reads the stand-in prefab at dataPath/Resources/path.prefab; null when there is none.
        /// </summary>
        public static Object Load(string path)
        {
            string file = Application.dataPath + "/Resources/" + path + ".prefab";
            if (!File.Exists(file))
            {
                return null;
            }
            return Prefab.Read(File.ReadAllText(file));
        }

        public static void UnloadUnusedAssets()
        {
        }
    }
}
