/*
 * Defines fixed integer IDs for distribution platforms as public constants, one per platform, with
 * no behaviour. The values are sparse and not consecutive, so compare against the named constants
 * rather than iterating over a numeric range.
 */
namespace Assets.Plugins.CyraRix
{
    /// <summary>
    /// These are const fields, so their values are copied into any referencing assembly at compile
    /// time, and changing a value means rebuilding those callers.
    /// </summary>
    public class CyraRixPlatformType
    {
        public const int Platform4399 = 1;

        public const int PlatformUc = 5;

        public const int Platform91 = 7;

        public const int PlatformDn = 8;

        public const int PlatformLedou = 10;

        public const int PlatformXiaoMi = 14;

        public const int PlatformChangwan = 15;

        public const int Platform360 = 17;

        public const int PlatformJifeng = 19;

        public const int PlatformKugou = 22;

        public const int PlatformWdj = 24;

        public const int PlatformPps = 25;

        public const int PlatformHuawei = 26;

        public const int PlatformAnzhi = 28;

        public const int PlatformKupai = 36;

        public const int Platform5Gwan = 40;

        public const int PlatformLenovo = 43;

        public const int PlatformPptv = 46;

        public const int Platform3Gbug = 51;

        public const int Platformsamsung = 53;

        public const int Platform37Wan = 56;

        public const int Platformkeke = 66;

        public const int Platformvivo = 68;

        public const int Platformyouku = 96;

        public const int Platformsnail = 100;

        public const int Platformbdydyx = 132;

        public const int Platformmuzhiwan = 134;

        /// <summary>
        /// Platform91New has its own ID, separate from Platform91.
        /// </summary>
        public const int Platform91New = 140;

        public const int Platformbdsjzs = 142;

        public const int Platformmomoaz = 148;

        public const int Platformwy = 152;

        public const int Platformyyb = 154;

        public const int Platformjinli = 156;

        /// <summary>
        /// Platformyyb2 is a separate ID from Platformyyb, and the two do not share a value.
        /// </summary>
        public const int Platformyyb2 = 166;

        public const int Platformwo = 174;

        public const int Platform4399Hezi = 176;

        public const int Platformdiyibo = 178;
    }
}
