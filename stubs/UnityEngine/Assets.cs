// Stand-in for the Unity engine (assembly UnityEngine): WWW, asset bundles and stand-in prefabs.
// A bundle's bytes are its main asset: a TextAsset, or a GameObject where the file is a stand-in prefab,
// a text whose first line is "# stand-in prefab", then one GameObject a line: its path from the root,
// then the full names of its component types.
using System;
using System.IO;
using System.Net.Http;
using System.Text;

namespace UnityEngine
{
    /// <summary>
    /// Reads file:// URLs and plain paths, fetches http:// URLs with the framework's HTTP client (so the
    /// proxy setting applies); done when constructed, with error set on failure.
    /// </summary>
    public class WWW : IDisposable
    {
        public readonly string url;
        public byte[] bytes;
        public string error;
        private AssetBundle _assetBundle;

        public WWW(string url)
        {
            this.url = url;
            try
            {
                if (url.StartsWith("http://", StringComparison.Ordinal) || url.StartsWith("https://", StringComparison.Ordinal))
                {
                    using (HttpClient client = new HttpClient())
                    {
                        HttpResponseMessage response = client.GetAsync(url).Result;
                        if (!response.IsSuccessStatusCode)
                        {
                            error = (int)response.StatusCode + " " + response.ReasonPhrase;
                            return;
                        }
                        bytes = response.Content.ReadAsByteArrayAsync().Result;
                    }
                }
                else
                {
                    bytes = File.ReadAllBytes(url.StartsWith("file://", StringComparison.Ordinal) ? url.Substring(7) : url);
                }
            }
            catch (Exception e)
            {
                error = e.GetBaseException().Message;
            }
        }

        public AssetBundle assetBundle
        {
            get
            {
                if (_assetBundle == null && bytes != null)
                {
                    _assetBundle = new AssetBundle(bytes, Path.GetFileNameWithoutExtension(url));
                }
                return _assetBundle;
            }
        }

        public void Dispose()
        {
        }
    }

    public class AssetBundle
    {
        public Object mainAsset;

        internal AssetBundle(byte[] bytes, string name)
        {
            string text = Encoding.UTF8.GetString(bytes);
            if (text.StartsWith(Prefab.Header, StringComparison.Ordinal))
            {
                mainAsset = Prefab.Read(text);
            }
            else
            {
                mainAsset = new TextAsset(bytes);
                mainAsset.name = name;
            }
        }

        public Object Load(string name, Type type)
        {
            if (mainAsset != null && mainAsset.name == name && type.IsInstanceOfType(mainAsset))
            {
                return mainAsset;
            }
            return null;
        }

        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects)
            {
                mainAsset = null;
            }
        }
    }

    public class TextAsset : Object
    {
        private readonly byte[] _bytes;

        internal TextAsset(byte[] bytes)
        {
            _bytes = bytes;
        }

        public byte[] bytes
        {
            get { return _bytes; }
        }

        public string text
        {
            get { return Encoding.UTF8.GetString(_bytes); }
        }
    }

    internal static class Prefab
    {
        internal const string Header = "# stand-in prefab";

        /// <summary>
        /// Builds the prefab's tree outside the scene: nothing in it wakes until it is instantiated.
        /// </summary>
        internal static GameObject Read(string text)
        {
            GameObject root = null;
            string[] lines = text.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 1; i < lines.Length; i++)
            {
                string[] parts = lines[i].Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                int slash = parts[0].LastIndexOf('/');
                GameObject go = new GameObject(parts[0].Substring(slash + 1), false);
                if (root == null)
                {
                    root = go;
                }
                else
                {
                    string parentPath = parts[0].Substring(0, slash);
                    go.transform.parent = parentPath == root.name ? root.transform : root.transform.Find(parentPath.Substring(root.name.Length + 1));
                }
                for (int j = 1; j < parts.Length; j++)
                {
                    go.AddComponent(FindType(parts[j]));
                }
            }
            return root;
        }

        private static Type FindType(string fullName)
        {
            foreach (System.Reflection.Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type type = assembly.GetType(fullName);
                if (type != null)
                {
                    return type;
                }
            }
            throw new TypeLoadException("No loaded assembly holds " + fullName);
        }
    }
}
