using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace libEvnenix.json.layers
{
    public class LayerBorder
    {
        /// <summary>
        /// opacity and radius accept only 0..65535, and sizeH and sizeV only -32768..32767. A JSON
        /// number outside these ranges makes Json.NET throw, so deserialize returns 0.
        /// </summary>
        public ushort opacity { get; set; }
        public ushort radius { get; set; }
        public short sizeH { get; set; }
        public short sizeV { get; set; }
        public List<string> style { get; set; }

    }

    public class LayerBorderValue
    {
        public LayerBorder value { get; set; }

        /// <summary>
        /// check if the value have a style containing theStyle
        /// </summary>
        /// <param name="theStyle">the style to find</param>
        /// <returns>1 if found, 0 if not</returns>
        public ushort hasStyle(string theStyle)
        {
            if (value.style == null || value.style.Count == 0) return 0;
            else
            {
                for (int i = 0; i < value.style.Count; i++)
                {
                    if (value.style[i].Contains(theStyle)) return 1;
                }
                return 0;
            }
        }

        /// <summary>
        /// attempt to deserialize toParse into value
        /// </summary>
        /// <param name="toParse">the string to parse</param>
        /// <returns></returns>
        public ushort deserialize(string toParse)
        {
            try
            {
                value = JsonConvert.DeserializeObject<LayerBorder>(toParse);
                if (value != null) return 1;
            }
            catch (Exception e)
            {
                TdLogger.err("Cannot deserialize LayerBorder. toParse= " + toParse);
                TdLogger.err("Deserialize Exception is: " + e.Message);
            }
            return 0;
        }
    }
}
