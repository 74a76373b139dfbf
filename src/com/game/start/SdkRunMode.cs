namespace com.game.start
{
    /// <summary>
    /// 运行模式: which region's platform SDK the game runs with
    /// </summary>
    public enum SdkRunMode
    {
        RunModeDeveloper,
        RunModeEn,
        RunModeUnion,
        RunModeKr,
        RunModeKakao,
        RunModeTw,
        RunMode91,
        RunModeShouQ,
        RunModeWeiXin,
        RunModeGuest
    }
}
