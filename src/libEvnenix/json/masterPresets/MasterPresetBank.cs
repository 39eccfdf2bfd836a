/*
 * Holds a master preset bank read from JSON: a validity flag mirrored as a ushort 1 or 0, and a
 * screen filter array counted by getScreenFilterCount.
 */
using Newtonsoft.Json;

namespace libEvnenix.json.masterPresets
{
    public class MasterPresetBank
    {
        public ushort uIsValid { get; set; }
        bool _isValid { get; set; }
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
        public string[] screenFilter { get; set; }

        public ushort getScreenFilterCount()
        {
            // A missing "screenFilter" key leaves the array null, which is counted here as 0.
            if (screenFilter == null) return 0;
            else return (ushort)screenFilter.Length;
        }
    }

}
