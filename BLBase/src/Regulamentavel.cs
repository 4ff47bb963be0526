/*
 * A bean base that adds a regulation flag and its column name; CastRegulamentado counts a value as
 * set only when it reads "S" in any case.
 */
using System;

namespace BLBase
{
    public abstract class Regulamentavel : busMaster
    {
        public abstract Boolean Regulamentado
        {
            get;
            set;
        }

        public abstract String FieldRegName
        {
            get;
        }

        public virtual Boolean CastRegulamentado(object value)
        {
            return value.ToString().ToUpper() == "S";
        }
    }
}
