/*
 * Holds a monitoring preset read from JSON, where only isValid has a ushort twin set by its
 * setter.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace libEvnenix.json.monitoring
{
    public class MonitoringPresetStatus
    {
        public List<object> categoryFilter { get; set; }
        public ushort uIsValid { get; set; }
        /// <summary>
        /// Public, so "_isValid" is also written on serialization.
        /// </summary>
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
        public int outputHeight { get; set; }
        public int outputWidth { get; set; }
        /// <summary>
        /// A plain bool with no ushort twin, unlike isValid.
        /// </summary>
        public bool xErase { get; set; }
    }
}
