/*
 * Boots the game. Awake picks the SDK run mode (Android forces RunModeEn), initialises the
 * platform and native SDKs and attaches the callback receiver components for that mode. Start caps
 * the frame rate, keeps the screen awake and starts the ClientUpdate.ClientStart coroutine with
 * APP_Start as its callback, then makes extra SDK calls for the Korean modes. APP_Start runs
 * LoadMain, which reads the code asset bundle from local storage, drops 24 leading and 8 trailing
 * bytes, and loads the rest as an assembly into the static MainAssembly. It then adds that
 * assembly's com.game.Main component; other components such as ButterflySkillData also read
 * MainAssembly.
 */
using Assets.Plugins;
using Assets.Plugins.SDKManager;
using Assets.Plugins.SDKManager.Platform;
using Assets.Plugins.SDKManager.SpeakSdk;
using Assets.Plugins.SDKManager.NativeSdk;

using com.game.module.core;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace com.game.start
{

    public class AppStart : MonoBehaviour
    {
        /// <summary>
        /// Relative bundle path that LoadMain resolves through
        /// ClientUpdate.GetLocalAssetBundlePath.
        /// </summary>
        public static readonly string codeLibFileName = "Code/Assembly-CSharp.assetbundle";
        private static AppStart _instance;
        /// <summary>
        /// Static default of RunModeDeveloper, which Awake overrides on Android; it selects the SDK
        /// setup in Awake, the callback receivers and the branches in Start.
        /// </summary>
        public static SdkRunMode RunMode = SdkRunMode.RunModeDeveloper;//游戏模式
		public static string LanguageMode = "en"; // The language that the game will use.
        public static Assembly MainAssembly;
        public static string Plantform = string.Empty;
        public static string ClientAssetVersion = string.Empty;
        public static string ClientApkVersion = string.Empty;
        public static string ServerAssetVersion = string.Empty;
        public static string ServerApkVersion = string.Empty;
        public static string PlantformChannel = string.Empty;
        /// <summary>
        /// While false, the Android back key quits the game through Update; nothing in this class
        /// sets it.
        /// </summary>
        public static bool UpdateFinished;
        public static AppStart Instance
        {
            get { return _instance; }
        }

        void Awake()
        {
            _instance = this;
            // This runs before the RunModeUnion check, so on Android the Union SDK setup is
            // skipped and the En receiver is attached.
            if (Application.platform == RuntimePlatform.Android)
            {
                RunMode = SdkRunMode.RunModeEn;
            }
            if (RunMode == SdkRunMode.RunModeUnion)
            {
                CyraRix.Instance().SetDebug("false");
                // MTP_ID is passed as the Tp2 SDK init id only in Union mode.
                Tp2Sdk.Tp2SdkInit(MTP_ID);
            }
            PlatformSdkManager.Instance().InitPlatformSdk(RunMode);
            PlatformSdkManager.Instance().Init();
            PlatformSdkCallbackManager.Instance().InitSupportFunction();
            AddNativeCallbackReceiver();
            NativeSdkManager.Instance().RequestNativeInfo();
            NGUITools.AddMissingComponent<TestinInit>(this.gameObject);
        }

        /// <summary>
        /// Adds each receiver only if it is missing, so a repeated call adds no duplicates. The
        /// speak and native receivers are added in every mode, and exactly one platform receiver
        /// per mode, or none for modes without a case.
        /// </summary>
        private void AddNativeCallbackReceiver()
        {
            NGUITools.AddMissingComponent<SpeakSdkCallback>(this.gameObject);
            switch (RunMode)
            {
                case SdkRunMode.RunModeUnion:
                    NGUITools.AddMissingComponent<CyraRixCallbackUnity>(this.gameObject);
                    break;
                case SdkRunMode.RunModeKr:
                case SdkRunMode.RunModeKakao:
                    NGUITools.AddMissingComponent<KrAndroidSdkCallback>(this.gameObject);
                    break;
                case SdkRunMode.RunModeTw:
                    NGUITools.AddMissingComponent<TwAndroidSdkCallback>(this.gameObject);
                    break;
                case SdkRunMode.RunModeEn:
                    NGUITools.AddMissingComponent<EnAndroidSdkCallback>(this.gameObject);
                    break;
                case SdkRunMode.RunModeShouQ:
                case SdkRunMode.RunModeWeiXin:
                case SdkRunMode.RunModeGuest:
                    NGUITools.AddMissingComponent<TencentAndroidSdkCallback>(this.gameObject);
                    break;
                default:
                    break;
            }

            NGUITools.AddMissingComponent<AndroidNativeSdkCallback>(this.gameObject);
        }

        void Update()
        {
            // All three conditions must hold: the update is unfinished, the platform is Android
            // and Escape (the back key) was pressed this frame.
            if (!UpdateFinished && Application.platform == RuntimePlatform.Android && Input.GetKeyDown(KeyCode.Escape))
            {
                this.QuitGame();
            }
        }


        void Start()
        {
            Debug.Log("start: StartCoroutine(APPStart());");
            LinkedList<int> linkedlist = new LinkedList<int>();
            string modelname = typeof(XMLParser).ToString();
            Application.targetFrameRate = 30;
            Screen.sleepTimeout = SleepTimeout.NeverSleep;
            //// 资源热更新协程
            StartCoroutine(ClientUpdate.ClientStart(this.gameObject, APP_Start, false));
            //SDK
            if (RunMode != SdkRunMode.RunModeDeveloper)
            {
                // RunMode91, RunModeTw and RunModeEn have empty branches, so only Kr and Kakao
                // make SDK calls here. Init runs again after Awake's call.
                if (RunMode == SdkRunMode.RunMode91)
                {

                }
                else if (RunMode == SdkRunMode.RunModeTw)
                {

                }
                else if (RunMode == SdkRunMode.RunModeKr)
                {
                    PlatformSdkManager.Instance().Init();
                    PlatformSdkManager.Instance().ShowBannerAds();
                    PlatformSdkManager.Instance().NetworkType();
                    PlatformSdkManager.Instance().ActivityOpenLog();
                    PlatformSdkManager.Instance().OpenLoginBeforeLog();
                    PlatformSdkManager.Instance().Operator();
                }
                else if (RunMode == SdkRunMode.RunModeKakao)
                {
                    PlatformSdkManager.Instance().Init();
                    PlatformSdkManager.Instance().ShowBannerAds();
                    PlatformSdkManager.Instance().IsAgreeTermsOfUse();
                    PlatformSdkManager.Instance().ActivityOpenLog();
                    PlatformSdkManager.Instance().OpenLoginBeforeLog();
                    PlatformSdkManager.Instance().NetworkType();
                    PlatformSdkManager.Instance().Operator();
                    // The flag must be read before it is written: swapping these calls would store
                    // 1 first, and the first run would never be detected.
                    GetIsFirstRun();
                    SetIsFirstRun();
                }
                else if (RunMode == SdkRunMode.RunModeEn)
                {
                }
            }
            // Runs in every mode, but GetCurrentLanguageMode ignores its argument, so LanguageMode
            // ends up as "en".
            LanguageMode = GetCurrentLanguageMode(RunMode);
        }

        private void GetIsFirstRun()
        {
            // A missing key returns -1, which marks a first launch; SetIsFirstRun then stores 1,
            // so later launches skip this block.
            int isFirstRun = PlayerPrefs.GetInt("isFirstRun", -1);
            if (isFirstRun == -1 && RunMode == SdkRunMode.RunModeKakao)
            {
                PlatformSdkCallbackManager.Instance().IsFirstRun = true;
                PlatformSdkManager.Instance().CleanCustomerLogin();
            }
        }

        public void SetIsFirstRun()
        {
            PlayerPrefs.SetInt("isFirstRun", 1);
            PlayerPrefs.Save();
        }

        static void ApplicationPlaymodeStateChangedCallBack()
        {
        }

        /// <summary>
        /// 强行热更一次asset(资源文件)
        /// </summary>
        public void TestAssetUpdate(string version)
        {
            // Overrides the server asset version that ClientUpdate uses before the forced update
            // coroutine starts.
            ClientUpdate.ServerAssetVersionForTest = version;//强行改为测试资源号
            StartCoroutine(ClientUpdate.TestAssetUpdate(this.gameObject, EndTestAssetUpdate));
        }

        private void EndTestAssetUpdate()
        {
            // The test update ends by quitting the application instead of continuing into
            // LoadMain.
            Application.Quit();
        }

        public void APP_Start()
        {
            //使用DLL
            StartCoroutine(LoadMain());
        }

        public IEnumerator LoadMain()
        {
            // The code bundle is read from the local asset path through WWW, so the client update
            // has to have placed it there first.
            string codeAssetPath = ClientUpdate.GetLocalAssetBundlePath(codeLibFileName);
            WWW www = new WWW(codeAssetPath);
            yield return www;
            // On a load error, the request is disposed and the coroutine stops, so MainAssembly
            // stays unset and com.game.Main is never added.
            if (www.error != null)
            {
                www.Dispose();
                Debug.LogError("脚本文件加载错误");
                yield break;
            }

            AssetBundle bundle = www.assetBundle;
            TextAsset txt = bundle.mainAsset as TextAsset;
            Debug.Log("txt size:" + txt.bytes.Length);
            try
            {
                // The bytes are copied out of the TextAsset here, before the finally block unloads
                // the bundle together with its loaded assets.
                byte[] byteTxt = GetBytes(txt);
                MainAssembly = Assembly.Load(byteTxt);
                Debug.Log("load main: assembly == null " + (MainAssembly == null));
                // Looks up com.game.Main by its full name in the loaded assembly and adds it as a
                // component on this object.
                Type tp = MainAssembly.GetType("com.game.Main");
                Component com = this.gameObject.AddComponent(tp);
                Debug.Log("gameObject.AddComponent(type) main == null " +(com == null));
            }
            catch (Exception e)
            {
                // Any exception from trimming, loading or adding the component is only logged, and
                // the finally block still runs.
                Debug.LogError("Exception" + e);
            }
            finally
            {
                // Passing true also unloads the assets loaded from the bundle. The assembly was
                // already loaded from the copied bytes, so it does not depend on the bundle
                // afterwards.
                bundle.Unload(true);//释放资源
                www.Dispose();
            }

        }

        public byte[] GetBytes(TextAsset text)
        {
            // The result is 32 bytes shorter than the input: copying starts at offset 24, so 8
            // bytes at the end are also dropped. For example, 1000 input bytes give 968 bytes
            // taken from indices 24 to 991. Input under 32 bytes gives a negative array size,
            // which throws.
            byte[] bytes = new byte[text.bytes.Length - 32];
            Array.Copy(text.bytes, 24, bytes, 0, bytes.Length);
            return bytes;
        }


        /// <summary>
        /// 退出游戏
        /// </summary>
        public void QuitGame()
        {
            // Shows the platform's own exit dialog if the SDK reports that it supports one;
            // otherwise the app quits at once.
            if (PlatformSdkCallbackManager.Instance().IsSupportFunction(CyraRixSupportFunction.FUNC_showPlatformExitDialog))
            {
                PlatformSdkManager.Instance().ShowExitDialog();

            }
            else
            {
                Application.Quit();
            }
        }

        /// <summary>
        /// 是否为韩服版
        /// </summary>
        /// <returns></returns>
        public bool IsKoreaRunMode()
        {
            // True for both Korean modes, the direct Kr mode and the Kakao mode.
            return RunMode == SdkRunMode.RunModeKr || RunMode == SdkRunMode.RunModeKakao;
        }

        /// <summary>
        /// 目前游戏支持的语言配置
        /// </summary>
        /// <returns></returns>
        private string GetCurrentLanguageMode(SdkRunMode runMode)
        {
            // Returns "en" for every run mode.
            return "en";
        }

        private const int MTP_ID = 19001;

        public const string GoogleKr = "google_KR";
        public const string NstoreKr = "Nstore_KR";
        public const string TstoreKr = "Tstore_KR";
        public const string GoogleKrForKakao = "google_KR_ForKakao";
        public const string NstoreKrForKakao = "Nstore_KR_ForKakao";
        public const string TstoreKrForKakao = "Tstore_KR_ForKakao";
        public const string VER_CONF = "";
    }


}
