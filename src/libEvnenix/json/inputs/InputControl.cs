/*
 * Models an input control reply under "props", where black and freeze each keep a ushort twin set
 * to 1 or 0 by their setter. InputControlValue parses text into value and returns 1 or 0.
 */
using System;
using Newtonsoft.Json;
namespace libEvnenix.json.inputs
{
    public class InputControlProps
    {
        /// <summary>
        /// Public fields, so Json.NET also reads and writes them as "_black" and "_freeze"; setting
        /// them directly skips uBlack and uFreeze.
        /// </summary>
        public bool _black;
        public bool _freeze;
        public ushort uBlack { get; set; }

        public bool black
        {
            get
            {
                return _black;
            }
            set
            {
                _black = value;
                uBlack = (ushort)(value ? 1 : 0);
            }
        }
        public ushort uFreeze;

        public bool freeze
        {
            get
            {
                return _freeze;
            }
            set
            {
                _freeze = value;
                uFreeze = (ushort)(value ? 1 : 0);
            }
        }
        public string label { get; set; }
        public string plug { get; set; }
    }

    public class InputControl
    {
        public InputControlProps props { get; set; }

    }

    public class InputControlValue
    {
        public InputControl value;

        /// <summary>
        /// attempt to deserialize toParse into value
        /// </summary>
        /// <param name="toParse">the string to parse</param>
        /// <returns></returns>
        public ushort deserialize(string toParse)
        {
            try
            {
                // A JSON null literal gives null and returns 0; on an exception value keeps its
                // prior object.
                value = JsonConvert.DeserializeObject<InputControl>(toParse);
                if (value != null) return 1;
            }
            catch (Exception e)
            {
                TdLogger.err("Cannot deserialize InputControl. toParse= " + toParse);
                TdLogger.err("Deserialize Exception is: " + e.Message);
            }
            return 0;
        }
    }
}
