/*
 * Parses JSON text into a ScreenControl held in value, returning 1 when an object results and 0
 * for a JSON null or a thrown parse error. On a thrown error, value keeps its earlier content and
 * the text is logged.
 */
using System;
using Newtonsoft.Json;
namespace libEvnenix.json.screens
{
    public class ScreenControlValue
    {
        public ScreenControl value { get; set; }

        /// <summary>
        /// attempt to deserialize toParse into value
        /// </summary>
        /// <param name="toParse">the string to parse</param>
        /// <returns></returns>
        public ushort deserialize(string toParse)
        {
            try
            {
                value = JsonConvert.DeserializeObject<ScreenControl>(toParse);
                if (value != null) return 1;
            }
            catch (Exception e)
            {
                TdLogger.err("Cannot deserialize ScreenControl. toParse= " + toParse);
                TdLogger.err("Deserialize Exception is: " + e.Message);
            }
            return 0;
        }
    }
}
