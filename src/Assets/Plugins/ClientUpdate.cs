/*
 * Runs the client's start-up update in Unity. ClientStart keeps the device awake and loads the
 * version, font, shared atlas, language and update-view bundles, each from the persistent folder
 * or else from the packaged streaming assets. It then shows the update view and starts
 * CheckAssetsUpdate as a coroutine. That check compares the packaged, the locally patched and the
 * server versions, and then does one of three things: it stops at a prompt for a newer app
 * package, it downloads one zip patch on a background thread while polling progress each frame, or
 * it applies no patch. Static fields carry state between the coroutines, the button handler and
 * the download callbacks: NetWorkState gates the waiting loops, isUpdate marks a download in
 * flight, and the patch and package paths must be set before a download thread starts.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using UnityEngine;
using System;
using System.Net;

using com.game.start;
using com.game.manager;
using com.game.module;
using com.game.SDK;

namespace Assets.Plugins
{
    /// <summary>
    /// Every member is static apart from two unused-looking bundle fields, so all coroutines and
    /// handlers read and write the same shared fields; two update flows started together would
    /// share NetWorkState, isUpdate and threadDownload.
    /// </summary>
    public class ClientUpdate
    {
        //强制更新前端客户端
        public static string ServerAssetVersionForTest = null;

        /// <summary>
        /// Download URL and local save path of the asset patch zip. Both are set in
        /// CheckAssetsUpdate before UpdateAsset copies them to the download object; localPatchUrl
        /// is also read to size a partial download and to unpack and delete the zip.
        /// </summary>
        private static string updatePatchUrl;
        private static string localPatchUrl;
        /// <summary>
        /// Set true just before a download thread starts and cleared by a finish callback; the
        /// polling loops treat it still being true after the thread has ended as a failed download.
        /// </summary>
        private static bool isUpdate = false;
        /// <summary>
        /// URL form of the persistent folder, with file scheme and trailing slash, as WWW needs;
        /// GetLocalAssetBundlePath checks existence with the plain path and then loads through this
        /// prefix.
        /// </summary>
        public static readonly string persistentDataPath = "file:///" + Application.persistentDataPath + "/";
        public static readonly string assetListFileName = "AssetsList.assetbundle";
        public static readonly string loaclAssetVersionFile = "AssetsList.txt"; 
        private static readonly Dictionary<string, AssetFileDes> currentAssetFiles = new Dictionary<string, AssetFileDes>();
        public static List<AssetFileDes> downLoadList = new List<AssetFileDes>();
        public static readonly string versionFileName = "Version.assetbundle";
        public static readonly string versionTestFileName = "VersionTest.assetbundle";
        public static readonly string fontAssetFileName = "UI/Font/SimHei.assetbundle";
        public static readonly string commonAssetFileName = "UI/Common/common.assetbundle";
        public static readonly string language = "Xml/en.assetbundle";
        public static readonly string fileExtension = ".assetbundle";
        public static readonly string logoUrl = "UI/WaitingLogo/WaitingLogo.assetbundle";
        /// <summary>
        /// Plain persistent folder path captured by ClientStart; OnUpdateAssetFinish unpacks the
        /// patch into it, so ClientStart must have run before a patch is applied.
        /// </summary>
        static string persistentPath;
        private AssetBundle commonAssetBundle;
        private AssetBundle fontAssetBundle;
        public static bool updateInit = false;
        public static bool updateFinish = false;
        /// <summary>
        /// Shared gate holding the int of a NetWorkStateType value: Wait until CheckNetwork sees a
        /// connection, UnKnow while a mobile-data download awaits the player's consent, Wifi once
        /// downloads may go ahead, and Close after a newer app package was offered so the button
        /// opens or downloads it.
        /// </summary>
        private static int NetWorkState = (int)NetWorkStateType.Wait;
        /// <summary>
        /// Current download object, replaced by each UpdateAsset or UpdateApk call and read by the
        /// polling loops and StopDownload.
        /// </summary>
        static ThreadDownloadPoint threadDownload = null;
        /// <summary>
        /// Save path of the app package, set only when the server version file has a fourth line
        /// naming the package file.
        /// </summary>
        static string _localApkPath = null;
        /// <summary>
        /// Third line of the server version file; OpenURL falls back to it in run modes without a
        /// fixed page, and UpdateApk downloads from it.
        /// </summary>
        static string _openURL = null;
        static string _serverApkName = null;
        /// <summary>
        /// Set at the end of a completed asset check and returned by ApkVersion; null until then.
        /// </summary>
        static string _apkVersion = null;
        /// <summary>
        /// Platform folder name used in version-file and patch URLs; every platform other than
        /// iPhone gets the Android folder.
        /// </summary>
        private static string root
        {
            get
            {
                if (Application.platform == RuntimePlatform.Android)
                {
                    return "Android";
                }
                else if (Application.platform == RuntimePlatform.IPhonePlayer)
                {
                    return "IOS";
                }
                return "Android";
            }
        }

        /// <summary>
        /// On Android the streaming assets path is already a URL into the package, so only other
        /// platforms get the file scheme prepended.
        /// </summary>
        public static string dataPathURL
        {
            get
            {
                if (Application.platform == RuntimePlatform.Android)
                {
                    return Application.streamingAssetsPath + "/";
                }
                return "file:///" + Application.streamingAssetsPath + "/";
            }
        }

        /// <summary>
        /// Base URL for version files and patches: the Windows player and the Windows and macOS
        /// editors use a separate host with one folder per platform, and all other platforms use
        /// the content delivery host.
        /// </summary>
        public static string serverURL
        {
            get
            {
                if (Application.platform == RuntimePlatform.WindowsPlayer)
                    return "http://172.16.10.139/download/mobile/Windows/";
                else if (Application.platform == RuntimePlatform.WindowsEditor)
                    return "http://172.16.10.139/download/mobile/Android/";
                else if (Application.platform == RuntimePlatform.OSXEditor)
                    return "http://172.16.10.139/download/mobile/Ios/";
                return "http://cdnres.game.example/";
            }
        }

        /// <summary>
        /// URL the button opens when a newer app package exists. The checks run in a fixed order:
        /// Windows platforms first, then the Taiwan run mode, then Korea mode, then the URL read
        /// from the server version file, and the default host last.
        /// </summary>
        public static string OpenURL
        {
            get
            {
                if (Application.platform == RuntimePlatform.WindowsPlayer)
                    return "http://172.16.10.139/download/mobile";
                else if (Application.platform == RuntimePlatform.WindowsEditor)
                    return "http://172.16.10.139/download/mobile";
                else if (AppStart.RunMode == SdkRunMode.RunModeTw)
                    return "http://tw-download.example/code/game/download?cid=28&gid=YOUR_GAME_ID";
                else if (AppStart.Instance.IsKoreaRunMode())
                {
					return "http://kr-cdn.example/download/kr/";
                }
                else if (_openURL != null)
                    return _openURL;
                return "http://cdnres.game.example/";
            }
        }

        /// <summary>
        /// With init false the host object survives scene loads and gets the UI root prefab at
        /// local z of -30; with init true that root must already exist, since the viewtree lookup
        /// below needs it. The coroutine stops at the first shared bundle that fails to load, and
        /// if the logo bundle has no WaitingLogo object no asset check is started.
        /// </summary>
        public static IEnumerator ClientStart(GameObject gameObject, UpdateFinish call, bool init = false)
        {
            Screen.sleepTimeout = SleepTimeout.NeverSleep;
            persistentPath = Application.persistentDataPath;
            if (!init)
            {
                UnityEngine.Object.DontDestroyOnLoad(gameObject);
                var uiroot = (GameObject)Resources.Load("zh_CN/prefab/ui/UIRoot");
                if(uiroot != null) AddChild(gameObject, uiroot,-30);
            }
            // Versions default to empty, and ordinal comparison sorts an empty string before any
            // non-empty version.
            string localAssetVersion = string.Empty;
            string localApkVersion = string.Empty;
            var storeDir = new DirectoryInfo(Application.persistentDataPath + "/");
            if (storeDir.Exists)
            {
                var versionfile = new FileInfo(Application.persistentDataPath + "/" + versionFileName);
                // The persistent version file exists only after a patch was applied and saved;
                // without it the local versions stay empty.
                if (versionfile.Exists)
                {
                    var localVersionPath = GetLocalAssetBundlePath(versionFileName);
                    var versionAsset = new WWW(localVersionPath);
                    yield return versionAsset;
                    if (versionAsset.error != null)
                    {
                        Debug.LogError("获取本地版本文件失败");
                        versionAsset.Dispose();
                    }
                    else
                    {
                        var localTxt = versionAsset.assetBundle.mainAsset as TextAsset;
                        var localVers = GetVersionString(localTxt.text);
                        // GetVersionString returns four entries, the first being the package
                        // version and the second the asset version; both are null unless the text
                        // had two to four lines.
                        if (localVers.Length >= 2)
                        {
                            localApkVersion = localVers[0];
                            localAssetVersion = localVers[1];
                        }
                        localTxt = null;
                        // Unload(true) also destroys the loaded text asset, which is no longer
                        // needed because the version strings were already copied out.
                        versionAsset.assetBundle.Unload(true);
                        versionAsset.Dispose();
                    }
               
                }
            }
            // Read straight from streaming assets, bypassing GetLocalAssetBundlePath, so it gives
            // the versions of the installed package rather than those of applied patches.
            var streamingVersionPath = dataPathURL + ClientUpdate.versionFileName;
            var apkVersionAsset = new WWW(streamingVersionPath);
            string streamingApkVersion = string.Empty;
            string streamingAssetVersion = string.Empty;
            yield return apkVersionAsset;
            if (apkVersionAsset.error != null)
            {
                Debug.LogError("获取APK版本文件失败");
                apkVersionAsset.Dispose();
            }
            else
            {
                var streamTxt = apkVersionAsset.assetBundle.mainAsset as TextAsset;
                if (streamTxt != null)
                {
                    var streamVer = GetVersionString(streamTxt.text);
                    if (streamVer.Length >= 2)
                    {
                        streamingApkVersion = streamVer[0];
                        streamingAssetVersion = streamVer[1];
                        if (streamingApkVersion == null) streamingApkVersion = string.Empty;
                        if (streamingAssetVersion == null) streamingAssetVersion = string.Empty;
                    }
                    streamTxt = null;
                }
                apkVersionAsset.assetBundle.Unload(true);
                apkVersionAsset.Dispose();
                // When the packaged asset version sorts after the patched one, for example 1.0.6
                // against 1.0.5, every file and folder in the persistent directory is deleted so
                // older patched bundles no longer take precedence in GetLocalAssetBundlePath; with
                // no local version nothing is deleted.
                if (string.Compare(streamingAssetVersion, localAssetVersion, StringComparison.Ordinal) > 0)
                {
                    if (storeDir.Exists && localAssetVersion != string.Empty)
                    {
                        var dirs = storeDir.GetDirectories();
                        foreach(DirectoryInfo dir in dirs)
                        {
                            dir.Delete(true);
                        }
                        var files = storeDir.GetFiles();
                        foreach(FileInfo file in files)
                        {
                            file.Delete();
                        }
                    }
                    // From here on the packaged asset version counts as the local one.
                    localAssetVersion = streamingAssetVersion;
                }
            }

            // Both view roots point at the same viewtree object inside the instantiated UI root;
            // if that path is missing, Find returns null and reading gameObject throws.
            ViewTree.go = gameObject.transform.Find("uiroot(Clone)/viewtree").gameObject;
            Viewport.go = gameObject.transform.Find("uiroot(Clone)/viewtree").gameObject;

            updateInit = true;
            var fontPath = GetLocalAssetBundlePath(fontAssetFileName);
            var fontAsset = new WWW(fontPath);
            Debug.Log("获取本地字体文件");
            yield return fontAsset;
            if (fontAsset.error != null)
            {
                Debug.LogError("获取本地字体文件失败");
                fontAsset.Dispose();
                yield break;
            }
            // The font and common bundles stay loaded until the update view is shown and are
            // unloaded later with false, which keeps objects already loaded from them alive.
            AssetBundle font = fontAsset.assetBundle;
            var commonPath = GetLocalAssetBundlePath(commonAssetFileName);
            var commonAsset = new WWW(commonPath);
            yield return commonAsset;
            if (commonAsset.error != null)
            {
                Debug.LogError("获取本地common图集失败");
                commonAsset.Dispose();
                yield break;
            }
            AssetBundle common = commonAsset.assetBundle;
            var languagePath = GetLocalAssetBundlePath(language);
            var languageAsset = new WWW(languagePath);
            yield return languageAsset;
            if (languageAsset.error != null)
            {
                Debug.LogError("获取语言文件失败:" + languagePath);
                languageAsset.Dispose();
                yield break;
            }
            TextAsset words = languageAsset.assetBundle.mainAsset as TextAsset;
            if (words != null)
            {
                LanguageManager.SetUp(words.text);
            }
            // The language text was handed to LanguageManager as a string, so the bundle and its
            // assets can be unloaded completely.
            languageAsset.assetBundle.Unload(true);
            languageAsset.Dispose();
            var logoPath = GetLocalAssetBundlePath(logoUrl);
            var logoAsset = new WWW(logoPath);
            yield return logoAsset;
            var logoGameobject = logoAsset.assetBundle.Load("WaitingLogo", typeof(GameObject)) as GameObject;
            if (logoGameobject != null)
            {
                UIAtlas logoAtlas = logoGameobject.GetComponent<UIAtlas>();
                UpdateView view = UpdateView.Instance;

                var updateViewPath = GetLocalAssetBundlePath(view.url);
                var updateView = new WWW(updateViewPath);
                yield return updateView;
                // The placeholder logo is removed once the update view request has finished,
                // whether it succeeded or not; the texture component is stripped and the object
                // destroyed so UnloadUnusedAssets can release its image.
                Transform logo = gameObject.transform.Find("uiroot(Clone)/viewtree/Logo");
                if (logo != null)
                {
                    GameObject background = gameObject.transform.Find("uiroot(Clone)/viewtree/Logo/background").gameObject;
                    NGUITools.RemoveComponent<UITexture>(background);
                    UnityEngine.Object.DestroyImmediate(logo.gameObject);
                    Resources.UnloadUnusedAssets();
                }
                if (updateView.error != null)
                {
                    Debug.LogError("获取本地加载文件View失败");
                    updateView.Dispose();
                    yield break;
                }
                // The view is built from the bundle's main prefab, given the logo atlas, and
                // placed under the viewtree with an identity local transform.
                view.openView(updateView.assetBundle.mainAsset as GameObject);
                view.ShowLogo(logoAtlas);

                view.obj.transform.parent = ViewTree.go.transform;
                view.obj.transform.localPosition = new Vector3(0f, 0f, 0f);
                view.obj.transform.localRotation = Quaternion.identity;
                view.obj.transform.localScale = Vector3.one;
                // Unload(false) drops the bundle data but keeps objects already loaded from it,
                // which the opened view still uses.
                updateView.assetBundle.Unload(false);
                // Waits one frame after the view is placed before ShowModel runs.
                yield return 0;
                view.ShowModel();

                commonAsset.assetBundle.Unload(false);
                fontAsset.assetBundle.Unload(false);
                logoAsset.assetBundle.Unload(false);
                commonAsset.Dispose();
                fontAsset.Dispose();
                logoAsset.Dispose();
                // Only the union run mode waits for a connection here; CheckAssetsUpdate waits
                // again in every mode.
                if (AppStart.RunMode == SdkRunMode.RunModeUnion)
                {
                    yield return CheckNetwork(view);
                }
                // The check runs on AppStart when the host has it, otherwise on ShowGizmos; a host
                // with neither throws here.
                if (gameObject.GetComponent<AppStart>() != null)
                    gameObject.GetComponent<AppStart>().StartCoroutine(CheckAssetsUpdate(call, view));
                else
                    gameObject.GetComponent<ShowGizmos>().StartCoroutine(CheckAssetsUpdate(call, view));
            }
        }

        /// <summary>
        /// Polls while the state is Wait: with no connection it shows the network-failure text and
        /// yields, and on any reachable connection it sets Wifi and returns. Any other state on
        /// entry returns at once, so later calls do not wait again.
        /// </summary>
        static IEnumerator CheckNetwork(UpdateView view)
        {
            while (NetWorkState == (int)NetWorkStateType.Wait)
            {
                if (Application.internetReachability == NetworkReachability.NotReachable)
                {
                    view.SetInfo(LanguageManager.GetWord("UpdateView.NetFail"));
                    yield return 3;
                }
                else
                    NetWorkState = (int)NetWorkStateType.Wifi;
            }
        }

        /// <summary>
        /// Opens the update view on the TopUI layer without the logo and shared bundles that
        /// ClientStart loads, then starts the same asset check; the host object must carry
        /// AppStart.
        /// </summary>
        public static IEnumerator TestAssetUpdate(GameObject gameObject, UpdateFinish call)
        {
            UpdateView view = UpdateView.Instance;
            var updateViewPath = GetLocalAssetBundlePath(view.url);
            var updateView = new WWW(updateViewPath);
            yield return updateView;
            if (updateView.error != null)
            {
                Debug.LogError("获取本地加载文件View失败");
                updateView.Dispose();
                yield break;
            }
            var viewGameobject = updateView.assetBundle.mainAsset as GameObject;
            NGUITools.SetLayer(viewGameobject, LayerMask.NameToLayer("TopUI"));
            view.openView(viewGameobject);
            view.obj.transform.parent = ViewTree.go.transform;
            view.obj.transform.localPosition = new Vector3(0f, 0f, 0f);
            view.obj.transform.localRotation = Quaternion.identity;
            view.obj.transform.localScale = Vector3.one;
            updateView.assetBundle.Unload(false);
            yield return 0;

            gameObject.GetComponent<AppStart>().StartCoroutine(CheckAssetsUpdate(call, view));
        }

        /// <summary>
        /// Repeats ClientStart's reading of local and packaged versions, which also covers entry
        /// through TestAssetUpdate, and publishes the results to AppStart before contacting the
        /// server.
        /// </summary>
        static IEnumerator CheckAssetsUpdate(UpdateFinish call, UpdateView view)
        {
            currentAssetFiles.Clear();
            downLoadList.Clear();
            string localAssetVersion = string.Empty;
            string localApkVersion = string.Empty;

            var storeDir = new DirectoryInfo(Application.persistentDataPath + "/");

            if (storeDir.Exists)
            {
                var versionfile = new FileInfo(Application.persistentDataPath + "/" + versionFileName);
                if (versionfile.Exists)
                {
                    var localVersionPath = GetLocalAssetBundlePath(versionFileName);
                    var versionAsset = new WWW(localVersionPath);
                    yield return versionAsset;
                    if (versionAsset.error != null)
                    {
                        Debug.LogError("获取本地版本文件失败");
                        versionAsset.Dispose();
                    }
                    else
                    {
                        var localTxt = versionAsset.assetBundle.mainAsset as TextAsset;
                        if (localTxt != null)
                        {
                            var localVers = GetVersionString(localTxt.text);
                            if (localVers != null && localVers.Length > 1)
                            {
                                localApkVersion = localVers[0];
                                localAssetVersion = localVers[1];
                            }
                            versionAsset.assetBundle.Unload(true);
                            versionAsset.Dispose();
                        }
                    }
                }
            }

            var streamingVersionPath = dataPathURL + ClientUpdate.versionFileName;
            var apkVersionAsset = new WWW(streamingVersionPath);
            string streamingApkVersion = string.Empty;
            string streamingAssetVersion = string.Empty;
            yield return apkVersionAsset;
            if (apkVersionAsset.error != null)
            {
                Debug.LogError("获取APK版本文件失败");
                apkVersionAsset.Dispose();
            }
            else
            {
                var streamTxt = apkVersionAsset.assetBundle.mainAsset as TextAsset;
                if (streamTxt != null)
                {
                    var streamVer = GetVersionString(streamTxt.text);
                    if (streamVer.Length >= 2)
                    {
                        streamingApkVersion = streamVer[0];
                        streamingAssetVersion = streamVer[1];
                        if (streamingApkVersion == null) streamingApkVersion = string.Empty;
                        if (streamingAssetVersion == null) streamingAssetVersion = string.Empty;
                    }
                }
                apkVersionAsset.assetBundle.Unload(true);
                apkVersionAsset.Dispose();
                // Same wipe rule as in ClientStart: an older patched set is removed and the
                // packaged asset version becomes the local one.
                if (string.Compare(streamingAssetVersion, localAssetVersion, StringComparison.Ordinal) > 0)
                {
                    if (storeDir.Exists && localAssetVersion != string.Empty)
                    {
                        var dirs = storeDir.GetDirectories();
                        foreach (DirectoryInfo dir in dirs)
                        {
                            dir.Delete(true);
                        }
                        var files = storeDir.GetFiles();
                        foreach (FileInfo file in files)
                        {
                            file.Delete();
                        }
                    }
                    localAssetVersion = streamingAssetVersion;
                }
            }
            // The client asset version is the patched or packaged one chosen above, while the
            // client package version comes from streaming assets.
            AppStart.ClientAssetVersion = localAssetVersion;
            AppStart.ClientApkVersion = streamingApkVersion;
        
            // The handler is added each time the check runs.
            view.button.GetComponent<Button>().onClick += OnButtonClick;
            yield return CheckNetwork(view);
            // Once a connection exists, mobile data sets UnKnow so a later download waits for
            // consent through OnButtonClick; any other connection counts as Wifi.
            if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
            {
                NetWorkState = (int)NetWorkStateType.UnKnow;
                view.SetInfo(LanguageManager.GetWord("UpdateView.NetTip"));
            }
            else
                NetWorkState = (int)NetWorkStateType.Wifi;

            //检查服务器版本信息
            int randNo = UnityEngine.Random.Range(1, 999999999);
            // The random number in the query string makes each request a distinct URL, so caches
            // do not return an old version file. A marker file two folders above the persistent
            // folder switches the request to the test version file.
            string serverVersionPath;
            if(File.Exists(Application.persistentDataPath + "/../../MxqyUpdateTest.xml"))
                serverVersionPath = serverURL + GetVersionName(versionTestFileName, null) + "?t" + randNo;
            else
                serverVersionPath = serverURL + GetVersionName(versionFileName, null) + "?t=" + randNo;
            Debug.Log("serverVersionPath:" + serverVersionPath);
            var serverversionAsset = new WWW(serverVersionPath);
            string serverApkVersion = string.Empty;
            string serverAssetVersion = string.Empty;
            view.SetLasetVersion(LanguageManager.GetWord("UpdateView.Updateing"),false);
            yield return serverversionAsset;
            // An unreachable server does not block start-up: the view shows the failure,
            // updateFinish is set and the callback runs with the local assets in place.
            if (serverversionAsset.error != null)
            {
                Debug.LogError("服务器访问失败");
                serverversionAsset.Dispose();
                view.SetLasetVersion(string.Empty, false);
                view.SetInfo(LanguageManager.GetWord("UpdateView.ServerFail"));
                updateFinish = true;
                if (call != null)
                {
                    AppStart.UpdateFinished = true;
                    call.Invoke();
                }
                yield break;
            }
            // Expected lines are the package version, the asset version, an optional open URL and
            // an optional package file name; for example a fourth value of game.apk sets the local
            // package path to the persistent folder plus /game.apk.
            var serverTxt = serverversionAsset.assetBundle.mainAsset as TextAsset;
            if (serverTxt != null)
            {
                var serverVers = GetVersionString(serverTxt.text);
                if (serverVers.Length >= 2)
                {
                    serverApkVersion = serverVers[0];
                    serverAssetVersion = serverVers[1];
                    AppStart.ServerAssetVersion = serverAssetVersion;
                    AppStart.ServerApkVersion = serverApkVersion;
                    if (serverVers.Length >= 3)
                    {
                        _openURL = serverVers[2];
                    }
                    if (serverVers.Length >= 4)
                    {
                        _serverApkName = serverVers[3];
                        _localApkPath = Application.persistentDataPath + "/" + _serverApkName;
                    }
                }
            }
            else
            {
                // Reached only when the bundle's main asset is not text; the callback runs just as
                // it does after a server failure.
                Debug.LogError("服务端版本文件解析错误");
                updateFinish = true;
                if (call != null)
                {
					AppStart.UpdateFinished = true;
                    call.Invoke();
                }
                yield break;
            }
            view.SetLasetVersion(serverAssetVersion, true);
            bool apkVersionOk = true;
            Debug.Log("serverApkVersion:" + serverApkVersion + " streamingApkVersion:" + streamingApkVersion);
            // A newer server package version on Android or iPhone shows the new-package prompt and
            // the button, sets Close so OnButtonClick takes over, and ends the check without
            // invoking the callback. On other platforms the start continues but no asset patch is
            // applied.
            if (string.Compare(serverApkVersion, streamingApkVersion, StringComparison.Ordinal) > 0)
            {
                if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
                {
                    view.SetNewApkVersion();
                    NetWorkState = (int)NetWorkStateType.Close;
                    view.button.SetActive(true);
                    serverversionAsset.assetBundle.Unload(true);
                    yield break;
                }
                    apkVersionOk = false;
            }
            // The Windows editor never applies asset patches.
            if(Application.platform == RuntimePlatform.WindowsEditor)
                apkVersionOk = false;
            
            // A non-empty test override replaces the server asset version for the comparison and
            // for the patch names below.
            if(!String.IsNullOrEmpty(ServerAssetVersionForTest))
            	serverAssetVersion = ServerAssetVersionForTest;
            // Ordinal comparison, so server 1.0.6 against local 1.0.5 gives a positive result; the
            // Windows player also patches when the two are equal.
            var versionCompare = string.Compare(serverAssetVersion, localAssetVersion, StringComparison.Ordinal);
            Debug.Log("serverAssetVersion:" + serverAssetVersion + " localAssetVersion:" + localAssetVersion);
            if (apkVersionOk && (versionCompare > 0 || (Application.platform == RuntimePlatform.WindowsPlayer && versionCompare == 0)))
            {
                // Dots are dropped for the file name and become underscores for the folder: server
                // 1.0.6 and local 1.0.5 give v105_v106.zip under serverURL + root + /1_0_6/, saved
                // in the persistent folder under the same name.
                var serverPatch = "v" + serverAssetVersion.Replace(".", string.Empty);
                var localPatch = "v" + localAssetVersion.Replace(".", string.Empty);
                var updatePatch = localPatch + "_" + serverPatch + ".zip";
                updatePatchUrl = serverURL + root + "/" + serverAssetVersion.Replace(".", "_") + "/" + updatePatch;
                localPatchUrl = Application.persistentDataPath + "/" + updatePatch;
                // Both sizes come from blocking calls: the server's Content-Length for the zip and
                // the length of any partial zip left from an earlier attempt, which the view shows
                // as already downloaded.
                int totalDownloadSize = GetTotalPatchSize();
                view.setSize(totalDownloadSize);
                int lastDownloadSize = GetLastDownLoadSize();
                view.SetInitDownLoad(lastDownloadSize, totalDownloadSize);
                // Outside the Taiwan language mode and the Windows editor, mobile data shows the
                // Wi-Fi tip and button, and the loop below yields until OnButtonClick sets Wifi;
                // otherwise the download starts without asking.
                if (NetWorkState == (int)NetWorkStateType.UnKnow)
                {
                    if (AppStart.LanguageMode != "tw" && Application.platform != RuntimePlatform.WindowsEditor)
                    {
                        view.labelLoading.text = LanguageManager.GetWord("UpdateView.WiFiTip");
                        view.button.SetActive(true);
                    }
                    else
                        NetWorkState = (int)NetWorkStateType.Wifi;
                }
                while (NetWorkState == (int)NetWorkStateType.UnKnow)
                {
                    yield return 5;
                }
                view.labelLoading.text = LanguageManager.GetWord("UpdateView.IsDownloading");
                UpdateAsset();
                // The thread ends without clearing isUpdate when the download or the unpacking fails
                while (isUpdate && threadDownload.downloadThread.IsAlive)
                {
                    // Each frame the view gets the download object for progress; once the
                    // downloaded bytes reach the total within one byte, for example 999 of 1000,
                    // the label switches to unpacking, because the finish callback unzips before
                    // clearing isUpdate.
                    view.UpdatethreadDownload(threadDownload);
                    if (threadDownload.totalSize > 0 && threadDownload.totalSize <= threadDownload.downloadSize + 1)
                    {
                        UpdateView.Instance.labelLoading.text = LanguageManager.GetWord("UpdateView.IsDecompressing");
                    }
                    yield return 0;
                }
                if (isUpdate)
                {
                    // The check ends here without saving the version file or invoking the
                    // callback, so start-up stays on the failure message.
                    view.SetInfo(LanguageManager.GetWord("UpdateView.UpdateFail"));
                    serverversionAsset.assetBundle.Unload(true);
                    serverversionAsset.Dispose();
                    yield break;
                }

                // Saving the raw bytes of the server version bundle makes the next start read the
                // server versions as local; if saving fails the unpacked files stay, but the next
                // start compares against any previously saved version file.
                if (!CreateFile(Application.persistentDataPath, versionFileName, serverversionAsset.bytes))
                {
                    Debug.LogError("存储下载的版本文件失败，请检查客户端空间:" + versionFileName);
                    view.sizeLabel.text = LanguageManager.GetWord("UpdateView.StoreFail");
                    serverversionAsset.assetBundle.Unload(true);
                    serverversionAsset.Dispose();
                    yield break;
                }
            }

            // Reached both after a successful patch and when no patch applies; in either case the
            // server asset version is published and the callback runs.
            AppStart.ClientAssetVersion = serverAssetVersion;
            serverversionAsset.assetBundle.Unload(true);
            serverversionAsset.Dispose();
            currentAssetFiles.Clear();
            downLoadList.Clear();
            updateFinish = true;
            if (call != null)
            {
                AppStart.UpdateFinished = true;
                call.Invoke();
            }
            // Falls back to the local package version only when the server file gave no first
            // value.
            _apkVersion = (serverApkVersion == null) ? localApkVersion : serverApkVersion;
        }

        /// <summary>
        /// With no version, returns the platform's Version folder path, or the Test folder in
        /// English run mode on Android when a marker file exists two folders above the persistent
        /// folder. With a version, returns the StreamingAssets path under that version folder, so
        /// Android, 1_0_5 and Version.assetbundle give
        /// Android/1_0_5/StreamingAssets/Version.assetbundle.
        /// </summary>
        public static string GetVersionName(string fileName, string version)
        {
            if(version == null)
            {
                if(AppStart.RunMode == SdkRunMode.RunModeEn)
                {
                    if(Application.platform == RuntimePlatform.Android && File.Exists(Application.persistentDataPath + "/../../MxqyTest.xml"))
                        return root + "/Test/" + fileName;
                    else
                        return root + "/Version/" + fileName;
                }
                else
                    return root + "/Version/" + fileName;
            }
            return root + "/" + version + "/StreamingAssets/" + fileName;
        }

        public static string GetLocalAssetBundlePath(string assetsName)
        {
            string filePath;
            if(File.Exists(Application.persistentDataPath + "/" + assetsName))
                filePath = persistentDataPath + assetsName;
            else
                filePath = dataPathURL + assetsName;
            Debug.Log("assetsName path is: " + filePath);
            return filePath;
        }

        /// <summary>
        /// Splits on line breaks, dropping empty lines, and returns a four-entry array whose unset
        /// entries stay null; only texts of two, three or four lines fill it. Lines one, two and
        /// four keep the part between the first and second colon, so each must contain a colon, and
        /// line three keeps everything after its first colon so a URL keeps its own colons. For
        /// example apk:1.2 and res:1.0.5 give 1.2 and 1.0.5.
        /// </summary>
        private static string[] GetVersionString(string str)
        {
            char[] splitChars = { '\r', '\n' };
            var strs = str.Split(splitChars, StringSplitOptions.RemoveEmptyEntries);
            string[] vs = new string[4];
            if(strs.Length == 2)
            {
                vs[0] = strs[0].Split(new char[] { ':' })[1];
                vs[1] = strs[1].Split(new char[] { ':' })[1];
            }
            if(strs.Length == 3)
            {
                vs[0] = strs[0].Split(new char[] { ':' })[1];
                vs[1] = strs[1].Split(new char[] { ':' })[1];
                vs[2] = strs[2].Substring(strs[2].IndexOf(":", StringComparison.Ordinal) + 1);
            }
            if(strs.Length == 4)
            {
                vs[0] = strs[0].Split(new char[] { ':' })[1];
                vs[1] = strs[1].Split(new char[] { ':' })[1];
                vs[2] = strs[2].Substring(strs[2].IndexOf(":", StringComparison.Ordinal) + 1);
                vs[3] = strs[3].Split(new char[] { ':' })[1];
            }
            return vs;
        }

        /// <summary>
        /// Writes bytes to path/fileName after creating the parent folder, which may be a subfolder
        /// named inside fileName, and replaces any existing file. Returns false only for an
        /// IOException, which is logged; other exceptions reach the caller, and the stream is
        /// closed in every case.
        /// </summary>
        private static bool CreateFile(string path, string fileName, byte[] bytes)
        {

            Stream stream = null;
            string f = path + "/" + fileName;
            string p = f.Substring(0, f.LastIndexOf("/", StringComparison.Ordinal));
            bool result = false;
            try
            {
                var di = new DirectoryInfo(p);
                if (!di.Exists)
                {
                    Debug.Log("创建文件夹:" + p);
                    di.Create();
                }
                Debug.Log("创建文件:" + f);
                var fi = new FileInfo(f);
                stream = new FileStream(fi.FullName, FileMode.Create, FileAccess.Write);
                stream.Write(bytes, 0, bytes.Length);
                stream.Flush();
                result = true;
            }
            catch (IOException e)
            {
                Debug.LogError("写文件失败:" + e.Message);
            }
            finally
            {
                if (stream != null)
                {
                    stream.Close();
                    stream.Dispose();
                }
            }
            return result;
        }

        /// <summary>
        /// Creates an empty object under the parent with identity local rotation and scale, a z
        /// position equal to layer and the parent's layer; with a null parent the object stays
        /// unparented at its defaults.
        /// </summary>
        public static GameObject AddChild(GameObject parent, float layer = 0)
        {
            var go = new GameObject();
            if (parent != null)
            {
                Transform t = go.transform;
                t.parent = parent.transform;
                t.localPosition = new Vector3(0, 0, layer);
                t.localRotation = Quaternion.identity;
                t.localScale = Vector3.one;
                go.layer = parent.layer;
            }
            return go;
        }

        /// <summary>
        /// In the Close state the button opens OpenURL when the server gave no package file name,
        /// and otherwise downloads the package in the app. In the UnKnow state it records consent
        /// to use mobile data, which releases the waiting loops, and hides the button. The two
        /// states exclude each other, so a click takes one branch.
        /// </summary>
        public static void OnButtonClick(GameObject obj)
        {
            if(NetWorkState == (int)NetWorkStateType.Close)
            {
                if(_serverApkName == null)
                    Application.OpenURL(OpenURL);
                else
                    AppStart.Instance.StartCoroutine(DownLoadApk());
            }
            if (NetWorkState == (int)NetWorkStateType.UnKnow)
            {
                NetWorkState = (int)NetWorkStateType.Wifi;
                obj.SetActive(false);
            }
        }

        /// <summary>
        /// Shows the package size and any partial download, waits for mobile-data consent when the
        /// state is UnKnow, then downloads on a background thread with the same polling as the
        /// patch download. After a completed download it asks the SDK to install the package and
        /// shows the button relabelled as Install.
        /// </summary>
        static IEnumerator DownLoadApk()
        {
            UpdateView.Instance.button.SetActive(false);
            int totalDownloadSize = GetTotalApkSize();
            UpdateView.Instance.setSize(totalDownloadSize);
            int lastDownloadSize = GetLastDownLoadApkSize();
            UpdateView.Instance.SetInitDownLoad(lastDownloadSize, totalDownloadSize);

            UpdateNetWorkState();

            while (NetWorkState == (int)NetWorkStateType.UnKnow)
            {
                yield return 5;
            }
            UpdateView.Instance.labelLoading.text = LanguageManager.GetWord("UpdateView.IsDownloadingNewClient");
            UpdateApk();
            while (isUpdate && threadDownload.downloadThread.IsAlive)
            {
                UpdateView.Instance.UpdatethreadDownload(threadDownload);
                yield return 0;
            }
            if (isUpdate)
            {
                UpdateView.Instance.SetInfo(LanguageManager.GetWord("UpdateView.UpdateFail"));
                yield break;
            }

            UpdateView.Instance.labelLoading.text = LanguageManager.GetWord("UpdateView.IsInstallingNewClient");
            com.game.SDK.SDKManager.instance.InstallApk(_localApkPath);
            UpdateView.Instance.button.transform.FindChild("label").GetComponent<UILabel>().text = LanguageManager.GetWord("UpdateView.Install");
            UpdateView.Instance.button.SetActive(true);
            yield return 0;
        }

        /// <summary>
        /// Acts only in the UnKnow state: outside the Taiwan language mode it shows the Wi-Fi tip
        /// and button to ask for consent, and in that mode it sets Wifi so no consent is asked.
        /// </summary>
        static void UpdateNetWorkState()
        {
            if (NetWorkState == (int)NetWorkStateType.UnKnow)
            {
                if (AppStart.LanguageMode != "tw")
                {
                    UpdateView.Instance.labelLoading.text = LanguageManager.GetWord("UpdateView.WiFiTip");
                    UpdateView.Instance.button.SetActive(true);
                }
                else
                    NetWorkState = (int)NetWorkStateType.Wifi;
            }
        }

        /// <summary>
        /// Same placement as the other overload, applied to a new instance of prefab; a null
        /// instance is returned without placement.
        /// </summary>
        public static GameObject AddChild(GameObject parent, GameObject prefab, float layer = 0)
        {
            GameObject go = UnityEngine.Object.Instantiate(prefab) as GameObject;
            if (go != null && parent != null)
            {
                Transform t = go.transform;
                t.parent = parent.transform;
                t.localPosition = new Vector3(0, 0, layer);
                t.localRotation = Quaternion.identity;
                t.localScale = Vector3.one;
                go.layer = parent.layer;
            }
            return go;
        }

        /// <summary>
        /// Only sets the abort flag on the current download object; with no download started it
        /// does nothing.
        /// </summary>
        public static void StopDownload()
        {
            if (threadDownload != null)
            {
                threadDownload.needAbort = true;
            }
        }

        /// <summary>
        /// isUpdate is set before the thread starts; if it were still false, the polling loop would
        /// skip waiting and the check would treat the patch as applied. The patch URLs must already
        /// be set by CheckAssetsUpdate.
        /// </summary>
        private static void UpdateAsset()
        {
            isUpdate = true;
            threadDownload = new ThreadDownloadPoint();
            threadDownload.updatePatchUrl = updatePatchUrl;
            threadDownload.localPatchUrl = localPatchUrl;
            threadDownload.updateCallback = OnUpdateAssetFinish;
            Debug.Log("updatePatchUrl:" + updatePatchUrl);
            Debug.Log("localPatchUrl:" + localPatchUrl);
            var downloadThread = new Thread(new ThreadStart(threadDownload.DownloadFileBreakPoint));
            threadDownload.downloadThread = downloadThread;
            downloadThread.Start();
        }

        /// <summary>
        /// Downloads from the open URL to the package path, both taken from the server version
        /// file's third and fourth lines; its finish callback only clears isUpdate.
        /// </summary>
        private static void UpdateApk()
        {
          
            isUpdate = true;
            threadDownload = new ThreadDownloadPoint();
            threadDownload.updatePatchUrl = _openURL;
            threadDownload.localPatchUrl = _localApkPath;
            threadDownload.updateCallback = OnUpdateApkFinish;
            var downloadThread = new Thread(new ThreadStart(threadDownload.DownloadFileBreakPoint));
            threadDownload.downloadThread = downloadThread;
            downloadThread.Start();
        }

        /// <summary>
        /// Sends a blocking request to the patch URL and returns its Content-Length as an int; any
        /// failure is logged and reported as 0, and a response without a length gives -1.
        /// </summary>
        private static int GetTotalPatchSize()
        {
            long size = 0;
            try
            {

                var uri = new Uri(updatePatchUrl);
                var tmpReq = (HttpWebRequest)WebRequest.Create(uri);
                var response = (HttpWebResponse)tmpReq.GetResponse();
                size = response.ContentLength;

                response.Close();
                tmpReq.Abort();
            }
            catch (Exception e)
            {
                Debug.LogError(e.StackTrace);
                TestinCrashHelper.LogHandledException(e);
            }
            return (int)size;
        }

        /// <summary>
        /// Same as GetTotalPatchSize, but for the package URL.
        /// </summary>
        private static int GetTotalApkSize()
        {
            long size = 0;
            try
            {
                var uri = new Uri(_openURL);
                var tmpReq = (HttpWebRequest)WebRequest.Create(uri);
                var response = (HttpWebResponse)tmpReq.GetResponse();
                size = response.ContentLength;

                response.Close();
                tmpReq.Abort();
            }
            catch (Exception e)
            {
                Debug.LogError(e.StackTrace);
                TestinCrashHelper.LogHandledException(e);
            }
            return (int)size;
        }

        /// <summary>
        /// Length of a partial package file at the local path, or 0 when there is none or it cannot
        /// be opened.
        /// </summary>
        private static int GetLastDownLoadApkSize()
        {
            int start = 0;
            try
            {
                if (File.Exists(_localApkPath))
                {
                    using (FileStream download = new FileStream(_localApkPath, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite))
                    {
                        start = (int)download.Length;
                    }
                }
            }
            catch (Exception e)
            {
                Debug.LogError(e.StackTrace);
                TestinCrashHelper.LogHandledException(e);
            }
            return start;
        }

        /// <summary>
        /// Length of a partial patch zip at the local path, or 0 when there is none or it cannot be
        /// opened.
        /// </summary>
        private static int GetLastDownLoadSize()
        {
            int start = 0;
            try
            {
                if (File.Exists(localPatchUrl))
                {
                    using (FileStream download = new FileStream(localPatchUrl, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite))
                    {
                        start = (int)download.Length;
                    }
                }
            }
            catch (Exception e)
            {
                Debug.LogError(e.StackTrace);
                TestinCrashHelper.LogHandledException(e);
            }
            return start;
        }

        /// <summary>
        /// Runs through the download object's callback and unzips the patch into the persistent
        /// folder. If unpacking throws, the zip is still deleted, but the exception skips the line
        /// that clears isUpdate, so the waiting coroutine reports failure.
        /// </summary>
        static void OnUpdateAssetFinish()
        {
            try
            {
                if (File.Exists(localPatchUrl))
                {
                    using (FileStream fs = File.OpenRead(localPatchUrl))
                    {
                        Util.DecompressToDirectory(fs, persistentPath);
                    }
                }
            }
            finally
            {
                // A patch that does not unpack is fetched again on the next start
                if (File.Exists(localPatchUrl))
                {
                    File.Delete(localPatchUrl);
                }
            }
            isUpdate = false;
        }

        /// <summary>
        /// Only clears isUpdate, which lets DownLoadApk go on to install the file at _localApkPath.
        /// </summary>
        static void OnUpdateApkFinish()
        {
            Debug.Log("_localApkPath:" + _localApkPath);
            isUpdate = false;
        }

        /// <summary>
        /// Returns the package version recorded at the end of CheckAssetsUpdate, or null before a
        /// check completed, and gives the same value whatever type is passed.
        /// </summary>
        public static string ApkVersion(int type)
        {
            return _apkVersion;
        }
    }
}
