/*
 * Describes one column of a dynamic report. It is tied to its report by IDRelatorioDinamico and
 * has a Campo, Descricao, TipoCampo, Largura and Ordem. GetValues returns these as a positional
 * array that starts with the column's own key.
 */
using Util;

namespace BLBase
{
    public class RelatorioDinamicoCampos : busMaster
    {
        public int IDRelatorioDinamicoCampos { get; set; }
        public int IDRelatorioDinamico { get; set; }
        public string Campo { get; set; }
        public string Descricao { get; set; }
        public string TipoCampo { get; set; }
        public int Largura { get; set; }
        public int Ordem { get; set; }

        /// <summary>
        /// Largura is not set here and stays 0; the string properties start empty rather than null.
        /// </summary>
        public RelatorioDinamicoCampos()
        {
            this.IDRelatorioDinamicoCampos = 0;
            this.IDRelatorioDinamico = 0;
            this.Campo = "";
            this.TipoCampo = "";
            this.Ordem = 0;
            this.Descricao = string.Empty;
        }

        public override string GetDescription()
        {
            return this.Descricao;
        }

        public override int GetPK()
        {
            return this.IDRelatorioDinamicoCampos;
        }

        public override void SetPK(int Valor)
        {
            this.IDRelatorioDinamicoCampos = Valor;
        }

        /// <summary>
        /// The order here differs from the declaration order: TipoCampo comes before Largura, and
        /// Descricao is last, at index 6 rather than 3.
        /// </summary>
        public override object[] GetValues()
        {
            return new object[] { this.IDRelatorioDinamicoCampos, this.IDRelatorioDinamico, this.Campo, this.TipoCampo, this.Largura, this.Ordem, this.Descricao};
        }
    }
}
