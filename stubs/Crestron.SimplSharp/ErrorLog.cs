// Stand-in for Crestron's SIMPL# SDK, which no registry serves and which runs only on a
// Crestron processor: it holds just what libEvnenix calls, and the processor's error log
// is standard error here.
using System;

namespace Crestron.SimplSharp
{
    public static class ErrorLog
    {
        /// <summary>
        /// write message to the error log
        /// </summary>
        /// <param name="message">the message to log</param>
        public static void Error(string message)
        {
            Console.Error.WriteLine(message);
        }
    }
}
