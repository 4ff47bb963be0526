/*
 * Entity keyed by IDTiposDocumentos that fills in the key, description and value hooks of the
 * Regulamentavel base. GetPK and SetPK read and write the id. ToString and GetDescription return
 * Descricao. GetValues packs the id, Descricao, Situacao and DescricaoRegulamentada in that order,
 * without the Regulamentado flag.
 */
using BLBase;
using Serializacao;
using dbCnhSystem;
using Util;
using System.Windows.Forms;
using Serializacao.io;

namespace blCnhSystem
{
    public class TiposDocumento : Regulamentavel
    {
        public int IDTiposDocumentos { get; set; }
        public string Descricao { get; set; }
        public char Situacao { get; set; }
        public string DescricaoRegulamentada { get; set; }

        /// <summary>
        /// Situacao is not set here, so it stays '\0' until it is assigned.
        /// </summary>
        public TiposDocumento()
        {
            this.IDTiposDocumentos = 0;
            this.Descricao = "";
            DescricaoRegulamentada = string.Empty;
        }

        public string getNomeClasse()
        {
            return "TiposDocumento";
        }

        public override int GetPK()
        {
            return this.IDTiposDocumentos;
        }

        public override void SetPK(int Valor)
        {
            this.IDTiposDocumentos = Valor;
        }

        public override object[] GetValues()
        {
            return new object[] { IDTiposDocumentos, Descricao, Situacao, DescricaoRegulamentada };
        }

        public override string ToString()
        {
            return Descricao;
        }

        public override string FieldRegName
        {
            get { return "regulamentado"; }
        }

        public override bool Regulamentado { get; set; }

        public override string GetDescription()
        {
            return Descricao;
        }
    }
}
