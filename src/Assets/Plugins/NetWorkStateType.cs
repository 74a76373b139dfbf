namespace Assets.Plugins
{
    /// <summary>
    /// 网络状态, kept by ClientUpdate as an int
    /// </summary>
    public enum NetWorkStateType
    {
        /// <summary>
        /// 运营商网络: the download waits for the player's click
        /// </summary>
        UnKnow = 0,
        Wait = 1,
        Wifi = 2,
        /// <summary>
        /// 需要新客户端
        /// </summary>
        Close = 3
    }
}
