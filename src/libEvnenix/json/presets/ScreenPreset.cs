/*
 * Holds a screen preset read from JSON, and ScreenPresetValue parses text into value, returning 1
 * or 0. isValid and xErase each keep a ushort twin that their setter sets to 1 or 0. The public
 * backing properties _isValid and _xErase are also bound by Json.NET, and setting them directly
 * does not update the twins.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace libEvnenix.json.presets
{
    public class ScreenPreset
    {
        /// <summary>
        /// Null when the key is missing, as is layerFilter.
        /// </summary>
        public List<string> categoryFilter { get; set; }
        public int duration { get; set; }
        public ushort uIsValid { get; set; }
        public bool _isValid { get; set; }
        public bool isValid
        {
            get
            {
                return _isValid;
            }
            set
            {
                _isValid = value;
                uIsValid = (ushort)(_isValid ? 1 : 0);
            }
        }
        public string label { get; set; }
        public List<string> layerFilter { get; set; }
        public int screenHeight { get; set; }
        public int screenWidth { get; set; }
        public ushort uxErase { get; set; }
        public bool _xErase { get; set; }
        public bool xErase
        {
            get
            {
                return _xErase;
            }
            set
            {
                _xErase = value;
                uxErase = (ushort)(_xErase ? 1 : 0);
            }
        }
    }

    public class ScreenPresetValue
    {
        public ScreenPreset value { get; set; }

        /// <summary>
        /// attempt to deserialize toParse into value
        /// </summary>
        /// <param name="toParse">the string to parse</param>
        /// <returns></returns>
        public ushort deserialize(string toParse)
        {
            try
            {
                // JSON null gives null and 0; an exception keeps the earlier value and returns 0
                // after logging.
                value = JsonConvert.DeserializeObject<ScreenPreset>(toParse);
                if (value != null) return 1;
            }
            catch (Exception e)
            {
                TdLogger.err("Cannot deserialize ScreenPreset. toParse= " + toParse);
                TdLogger.err("Deserialize Exception is: " + e.Message);
            }
            return 0;
        }
    }
}
