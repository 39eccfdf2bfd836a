/*
 * Models an image status reply whose fields sit under a "props" object, and ImageStatusValue
 * parses text into an ImageStatus, returning 1 or 0. Every bool flag in ImageStatusProps pairs a
 * backing field with a public ushort that the property setter sets to 1 or 0. The ushort form is
 * therefore current only after the bool property has been assigned, as happens when Json.NET reads
 * the matching key.
 */
using System;
using Newtonsoft.Json;
namespace libEvnenix.json.images
{
    public class ImageStatusProps
    {
        public int aspectHeight { get; set; }
        public int aspectWidth { get; set; }
        public string backgroundOf { get; set; }
        public int formatHeight { get; set; }
        public int formatWidth { get; set; }
        public int imageHeight { get; set; }
        public int imageWidth { get; set; }
        /// <summary>
        /// A public field rather than a property; Json.NET still includes it, and its default of 0
        /// matches the default false of isAvailable.
        /// </summary>
        public ushort uIsAvailable;
        /// <summary>
        /// Being protected, this field is not read by Json.NET by default, so the JSON
        /// "isAvailable" key goes through the property instead, which also sets uIsAvailable.
        /// </summary>
        protected bool _isAvailable;
        public bool isAvailable
        {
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
        public ushort uIsOnProgram;
        protected bool _isOnProgram;
        public bool isOnProgram
        {
            get
            {
                return _isOnProgram;
            }
            set 
            { 
                _isOnProgram = value; 
                uIsOnProgram=(ushort)(value?1:0); 
            }
        }
        public ushort uIsOnPreview;
        protected bool _isOnPreview;
        public bool isOnPreview
        {
            get 
            { 
                return _isOnPreview;
            }
            set 
            { 
                _isOnPreview = value; 
                uIsOnPreview=(ushort)(value?1:0); 
            }
        }
        public ushort uIsRescaled;
        protected bool _isRescaled;
        public bool isRescaled
        {
            get
            {
                return _isRescaled;
            }
            set 
            { 
                _isRescaled = value;
                uIsRescaled=(ushort)(value?1:0);
            }
        }
        public ushort uIsSourceValid;
        protected bool _isSourceValid;
        public bool isSourceValid
        {
            get
            {
                return _isSourceValid;
            }
            set 
            {
                _isSourceValid = value;
                uIsSourceValid=(ushort)(value?1:0);
            }
        }
        public ushort uIsUsed;
        protected bool _isUsed;
        public bool isUsed
        {
            get
            {
                return _isUsed;
            }
            set 
            { 
                _isUsed = value;
                uIsUsed=(ushort)(value?1:0);
            }
        }
        public ushort uIsValid;
        /// <summary>
        /// Unlike the other backing fields this one is public, so Json.NET also writes it as
        /// "_isValid" on serialization and would set it directly from such a key, skipping
        /// uIsValid.
        /// </summary>
        public bool _isValid;
        public bool isValid {
            get
            {
                return _isValid;
            }
        set
        {
            _isValid = value;
                uIsValid=(ushort)(value?1:0);
            }
        }
        public int newSnaphot { get; set; }
        public ushort uOutOfCapability;
        protected bool _outOfCapability;
        public bool outOfCapability {
            get
            {
                return _outOfCapability;
            }
            set 
            {
                _outOfCapability = value;
                uOutOfCapability = (ushort)(value ? 1 : 0);
            }
        }
    }

    /// <summary>
    /// The JSON nests every status field under "props"; a reply without it leaves props null, so
    /// readers must check it.
    /// </summary>
    public class ImageStatus
    {
        public ImageStatusProps props { get; set; }
    }

    public class ImageStatusValue
    {
        public ImageStatus value;

        /// <summary>
        /// attempt to deserialize toParse into value
        /// </summary>
        /// <param name="toParse">the string to parse</param>
        /// <returns></returns>
        public ushort deserialize(string toParse)
        {
            try
            {
                // A JSON null literal makes value null and returns 0; a parse exception leaves
                // value as it was and also returns 0, after logging the input.
                value = JsonConvert.DeserializeObject<ImageStatus>(toParse);
                if (value != null) return 1;
            }
            catch (Exception e)
            {
                TdLogger.err("Cannot deserialize ImageStatus. toParse= " + toParse);
                TdLogger.err("Deserialize Exception is: " + e.Message);
            }
            return 0;
        }
    }
}
