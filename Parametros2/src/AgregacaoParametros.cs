/*
 * Wraps a list of key/value pairs as a busMaster with no stored identity: the description is
 * empty, the key is always 0, SetPK ignores its value, and GetValues gives a single null.
 */
using System.Collections.Generic;
using BLBase;

namespace Parametros2
{
    public class AgregacaoParametros : busMaster
    {
        /// <summary>
        /// Each pair is one field name and its entered value, which the control's validation reads.
        /// </summary>
        public List<KeyValuePair<string, string>> lstChaveValores;

        public AgregacaoParametros()
        {
            lstChaveValores = new List<KeyValuePair<string, string>>();
        }

        public override string GetDescription()
        {
            return string.Empty;
        }

        public override int GetPK()
        {
            return 0;
        }

        public override object[] GetValues()
        {
            return new object[] { null };
        }

        public override void SetPK(int Valor)
        {
        }
    }
}
