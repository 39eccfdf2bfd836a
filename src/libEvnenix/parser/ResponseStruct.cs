namespace libEvnenix.parser
{
    /// <summary>
    /// a device message as a callback gets it: its path, and the JSON text of its value
    /// </summary>
    public class ResponseStruct
    {
        public string path;
        /// <summary>
        /// Compact JSON text of value, or null when absent.
        /// </summary>
        public string value;
    }
}
