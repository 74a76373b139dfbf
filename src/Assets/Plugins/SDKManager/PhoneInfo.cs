namespace Assets.Plugins.SDKManager
{
    /// <summary>
    /// Plain holder for device details reported by native code; every field may be null until its
    /// callback has run.
    /// </summary>
    public class PhoneInfo
    {
        public string phoneBrand;//手机厂商
        public string memory;//内存
        public string OSName;//系统名称
        public string OSversion;//系统版本
        public string phoneType;//手机型号
        public string widthAndHeight;//屏幕分辨率
        public string phoneOperator;//手机运营商
        public string deviceID;//设备号
        public string netWorkType;//网络类型
        public string macAddress;//mac地址
        public string IMSI;//设备IMSI号

    }
}
