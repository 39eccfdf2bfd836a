using Crestron.SimplSharp;

namespace libEvnenix
{
    /// <summary>
    /// Parser.read reports every message it cannot read through err.
    /// </summary>
    public static class TdLogger
    {
        /// <summary>
        /// write msg to the processor's error log
        /// </summary>
        /// <param name="msg">the message to log</param>
        public static void err(string msg)
        {
            ErrorLog.Error(msg);
        }
    }
}
