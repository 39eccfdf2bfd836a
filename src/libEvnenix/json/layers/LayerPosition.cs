/*
 * Models a layer position reply under "props" with anchor, position, rotation and size values.
 * LayerPositionValue parses text into value and returns 1 when an object results and 0 otherwise.
 */
using System;
using Newtonsoft.Json;

namespace libEvnenix.json.layers
{
    public class LayerPositionProps
    {
        public string anchor { get; set; }
        /// <summary>
        /// short fields hold -32768 to 32767; a larger JSON number fails conversion, which
        /// deserialize catches and logs before returning 0.
        /// </summary>
        public short posH { get; set; }
        public short posV { get; set; }
        public short posZ { get; set; }
        public int rotH { get; set; }
        public int rotV { get; set; }
        public int rotZ { get; set; }
        public short sizeH { get; set; }
        public short sizeV { get; set; }
    }

    public class LayerPosition
    {
        public LayerPositionProps props { get; set; }
    }

    public class LayerPositionValue
    {
        public LayerPosition value { get; set; }

        /// <summary>
        /// attempt to deserialize toParse into value
        /// </summary>
        /// <param name="toParse">the string to parse</param>
        /// <returns></returns>
        public ushort deserialize(string toParse)
        {
            try
            {
                // JSON null sets value to null; an exception leaves the previous value in place.
                value = JsonConvert.DeserializeObject<LayerPosition>(toParse);
                if (value != null) return 1;
            }
            catch (Exception e)
            {
                TdLogger.err("Cannot deserialize LayerPosition. toParse= " + toParse);
                TdLogger.err("Deserialize Exception is: " + e.Message);
            }
            return 0;
        }
    }

}
