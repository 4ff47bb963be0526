using System;

namespace Util.Annotations
{
    /// <summary>
    /// Marks a property of a business object as taking part (or not) in change comparison;
    /// busMaster reads COMPARAVEL.
    /// </summary>
    public class IsComparable : Attribute
    {
        public IsComparable(bool comparavel)
        {
            COMPARAVEL = comparavel;
        }

        public bool COMPARAVEL { get; private set; }
    }
}
