/*
 * Holds what the user enters in the 1200 complement dialog: a DAE number, an optional payment
 * type, a category, and whether a category choice was offered. dlgComplemento1200Control fills it
 * from the form, and Comp1200Control validates it.
 */
using blCnhSystem.OperacoesXML;
using BLBase;

namespace Processos
{
    public class Comp1200 : busMaster
    {
        #region Propriedades

        public string NumeroDAE { get; set; }
        public TipoPagamento? TpPag { get; set; }
        public string Categoria { get; set; }
        /// <summary>
        /// Comp1200Control.PopulaValidacoes reads this flag to decide whether an empty Categoria is
        /// an error.
        /// </summary>
        public bool MultCategoria { get; set; }

        #endregion

        #region Métodos

        /// <summary>
        /// A new object has a null TpPag, so it fails the TpPag rule in PopulaValidacoes until a
        /// payment type is set.
        /// </summary>
        public Comp1200()
        {
            this.NumeroDAE = string.Empty;
            this.TpPag = null;
            this.Categoria = string.Empty;
            this.MultCategoria = false;
        }

        public override string GetDescription()
        {
            return this.NumeroDAE;
        }

        public override int GetPK()
        {
            return 0;
        }

        public override object[] GetValues()
        {
            return new object[] { this.NumeroDAE, this.TpPag, this.Categoria };
        }

        public override void SetPK(int Valor)
        {

        }

        #endregion
    }
}
