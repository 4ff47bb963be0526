/*
 * Represents image-document and stamp-engine commands as strings kept in a shared base. Each
 * command property writes its string into the same instance and returns that instance. Equals
 * compares the stored strings.
 */
using System;

namespace CsLibImag
{
    public class CmdImgDocBase
    {
        protected String _value { get; set; }
        public String getValue()
        {
            return _value;
        }

        protected CmdImgDocBase()
        {
            _value = string.Empty;
        }

        public override bool Equals(object obj)
        {
            return _value == ((CmdImgDocBase)obj).getValue();
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
    public class CmdImgDocFilters : CmdImgDocBase
    {
        /// <summary>
        /// Reading a property is enough to change the stored command, so on a reused instance only
        /// the last property read counts.
        /// </summary>
        public CmdImgDocBase AlternCrop { get { _value = "AlternCrop"; return this; } }
        public CmdImgDocBase TurnOnCrop { get { _value = "TurnOnCrop"; return this; } }
        public CmdImgDocBase TurnOffCrop { get { _value = "TurnOffCrop"; return this; } }

    }
    public class CmdEngineStamp : CmdImgDocBase
    {
        public CmdImgDocBase TurnOnStampImage { get { _value = "TurnOnStampImage"; return this; } }
        public CmdImgDocBase TurnOffStampImage { get { _value = "TurnOffStampImage"; return this; } }
    }
}
