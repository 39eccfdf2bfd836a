/*
 * Holds general information fields read from JSON, and isOutdated's setter also sets uIsOutdated
 * to 1 or 0.
 */
using Newtonsoft.Json;

namespace libEvnenix.json.infos
{
    public class Informations
    {
        public ushort uIsOutdated { get; set; }
        /// <summary>
        /// Protected, so Json.NET does not bind it by default; "isOutdated" reaches it through the
        /// public property.
        /// </summary>
        protected bool _isOutdated { get; set; }
        public bool isOutdated
        {
            get
            {
                return _isOutdated;
            }
            set
            {
                _isOutdated = value;
                uIsOutdated = (ushort)(_isOutdated ? 1 : 0);
            }
        }
        public string updater { get; set; }
        public int variable { get; set; }
        public string webRcs { get; set; }
    }
}
