using System;

namespace Util.Annotations
{
    /// <summary>
    /// Name of the database table behind a data class, when it differs from the one derived
    /// from the class (read by dbReativacao).
    /// </summary>
    public class TableRealName : Attribute
    {
        public TableRealName(string realName)
        {
            RealName = realName;
        }

        public string RealName { get; private set; }
    }
}
