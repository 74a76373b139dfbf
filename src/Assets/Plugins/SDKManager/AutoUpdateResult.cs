/*
 * Holds an update-check outcome as a byte code plus a message; KrAndroidSdkCallback writes 1, 2 or
 * 3 into Result and a text into Msg.
 */
namespace Assets.Plugins.SDKManager
{
    /// <summary>
    /// 检查Android更新返回结果
    /// </summary>
    public class AutoUpdateResult
    {
        private byte _result;

        ///<summary>
        /// 消息。
        /// </summary>
        private string _msg;

        public byte Result { get { return this._result; } set { this._result = value; } }

        ///<summary>
        /// 消息。
        /// </summary>
        public string Msg { get { return this._msg; } set { this._msg = value; } }
    }

}
