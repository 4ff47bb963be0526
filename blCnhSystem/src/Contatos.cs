/*
 * Holds one contact entry: its kind, a phone subtype, the value, a Principal marker and an
 * inclusion timestamp. strValorAdicional gives the subtype as text.
 */
using System;

namespace blCnhSystem
{
    public class Contatos
    {
        public TiposContato Tipo { set; get; }
        public TipoTelefone ValorAdicional { set; get; }
        public string strValorAdicional
        {
            get
            {
                // TipoTelefone.SL, which is also the constructor default, shows as an empty
                // string; any other value shows its enum name.
                if ( ValorAdicional == TipoTelefone.SL)
                    return string.Empty;
                else
                    return ValorAdicional.ToString();
            }

        }
        public string Valor { set; get; }
        public string Principal { set; get; }
        public DateTime DataHoraInclusao { set; get; }

        public Contatos()
            :base()
        {
            this.Valor = "";
            this.Principal = string.Empty;
            this.ValorAdicional = TipoTelefone.SL;
        }
    }
}
