/*
 * A name and type pair for a database field; the parameterless constructor starts both as empty
 * strings rather than null.
 */
using System;

namespace BLBase
{
    public class dbField
    {
        public String Nome 
        { 
            get; 
            set; 
        }
        public String Tipo
        {
            get; 
            set;
        }

        public dbField()
        {
            this.Nome = String.Empty;
            this.Tipo = String.Empty;
        }

        public dbField(String Nome, String Tipo)
        {
            this.Nome = Nome;
            this.Tipo = Tipo;
        }
    }
}
