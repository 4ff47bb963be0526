using System;

namespace Util
{
    /// <summary>
    /// The Parse* conversions of Util as extension methods (dr["x"].ParseInt()). They are kept
    /// apart so that "using static Util.Util" still finds Util's methods by their simple names.
    /// </summary>
    public static class UtilExtensoes
    {
        public static string ParseString(this object valor) { return Util.ParseString(valor); }
        public static int ParseInt(this object valor) { return Util.ParseInt(valor); }
        public static double ParseDouble(this object valor) { return Util.ParseDouble(valor); }
        public static char ParseChar(this object valor) { return Util.ParseChar(valor); }
        public static DateTime ParseDateTime(this object valor) { return Util.ParseDateTime(valor); }
        public static string ParseDateString(this DateTime data) { return Util.ParseDateString(data); }
    }
}
