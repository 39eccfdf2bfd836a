/*
 * Models an input status reply under "props", and InputStatusValue parses text into value,
 * returning 1 or 0. Each bool flag pairs with a ushort that the flag's setter sets to 1 or 0, so 1
 * stands for true.
 */
using System;
using Newtonsoft.Json;

namespace libEvnenix.json.inputs
{
    public class InputProps
    {
        public string backgroundOf { get; set; }

        public ushort uIsAvailable;
        /// <summary>
        /// Backing fields here are public, so Json.NET also reads and writes "_isAvailable" and the
        /// like. A key that sets one directly bypasses the setter and leaves uIsAvailable
        /// unchanged.
        /// </summary>
        public bool _isAvailable;

        public bool isAvailable {
            get
            {
                return _isAvailable;
            }
            set
            {
                _isAvailable = value;
                uIsAvailable = (ushort)(value ? 1 : 0);
            }
        }
        public ushort uIsEnabled;
        public bool _isEnabled;
        public bool isEnabled {
            get
            {
                return _isEnabled;
            }
            set
            {
                _isEnabled = value;
                uIsEnabled = (ushort)(value ? 1 : 0);
            }
        }
        public ushort uIsOnProgram;
        public bool _isOnProgram;
        public bool isOnProgram {
            get
            {
                return _isOnProgram;
            }
            set
            {
                _isOnProgram = value;
                uIsOnProgram = (ushort)(value ? 1 : 0);
            }
        }
        public ushort uIsOnPreview;
        public bool _isOnPreview;
        public bool isOnPreview {
            get
            {
                return _isOnPreview;
            }
            set
            {
                _isOnPreview = value;
                uIsOnPreview = (ushort)(value ? 1 : 0);
            }
        }
        public string plug { get; set; }
    }


    /// <summary>
    /// props is null when the reply lacks that key.
    /// </summary>
    public class InputStatus
    {
        public InputProps props { get; set; }

    }

    public class InputStatusValue
    {
        public InputStatus value;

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
                // after logging the text.
                value = JsonConvert.DeserializeObject<InputStatus>(toParse);
                if (value != null) return 1;
            }
            catch (Exception e)
            {
                TdLogger.err("Cannot deserialize InputStatus. toParse= " + toParse);
                TdLogger.err("Deserialize Exception is: " + e.Message);
            }
            return 0;
        }
    }
}
