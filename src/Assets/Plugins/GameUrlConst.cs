/*
 * Collects compile-time string constants for asset CDNs, server hosts and download pages, split by
 * region and by Unity player or editor platform, plus two Korean platform tag strings. Nothing
 * here is computed, and callers pick the constant that matches their build.
 */
namespace Assets.Plugins
{
    public class GameUrlConst
    {
        public const string Localhost = "http://localhost/";
        public const string InternalNetwork = "http://172.16.10.140/";
        public const string Cdnres = "http://assets-en.example/";
        public const string CdnMxqy = "http://assets-main.example/mxqym/mxqy/";
        public const string Cdnres4399Test = "http://assets-test.example/uniontest/";
        public const string CdnresAndroidTw = "http://assets-tw.example/mxqy_pellador/mxqym/tw/";
        public const string ServerHostTw = "http://assets-tw.example/";
        public const string CdnresAndroidEn = "http://203.0.113.10:/data/web/mxqym-cdn/mxqym/en";




        public const string CdnresAndroidKr = "http://assets-kr.example/mxqy_pellador/mxqym/kr/";
        public const string ServerHostKr = "http://assets-kr.example/";


        /// <summary>
        /// These two values are plain tag names, not URLs.
        /// </summary>
        public const string KoreaPlatformUnite = "unitePlatform";
        public const string KoreaPlatformKakao = "kakaoPlatform";


        public const string ServerUrlIphonePlayer = "http://assets-main.example/mxqym/IOS/";

        public const string ServerUrlWindowsPlayer = "http://172.16.10.139/download/mobile/Windows/";
        /// <summary>
        /// The editor entries point at other platforms' folders: the Windows editor at the Android
        /// folder and the OS X editor at the Ios folder.
        /// </summary>
        public const string ServerUrlWindowsEditor = "http://172.16.10.139/download/mobile/Android/";
        public const string ServerUrlOsxEditor = "http://172.16.10.139/download/mobile/Ios/";


        /// <summary>
        /// Unlike the ServerUrl bases, these Open entries have no trailing slash, so appended paths
        /// need their own separator.
        /// </summary>
        public const string OpenUrlIphonePlayer = "http://downloads.example/mobile";
        public const string OpenUrlWindowsPlayer = "http://172.16.10.139/download/mobile";
        public const string OpenUrlWindowsEditor = "http://172.16.10.139/download/mobile";
        //安卓繁体的打开地址
        public const string OpenUrlAndroidTw = "http://portal-tw.example/code/game/download?cid=28&gid=1408519919666670";
    }
}
