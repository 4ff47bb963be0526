using Dialogos;

namespace BlModuloFinanceiro
{
    public class Impressora2064 : IImpressoras
    {
        private int retorno;
        public int _Retorno
        {
            get { return this.retorno; }
        }
        /// <summary>
        /// retorno keeps the last library return value; a failure code, like a thrown exception,
        /// shows an error dialog.
        /// </summary>
        public void Imprimir(string texto)
        {
            try
            {
                this.retorno = ImpressoraFiscalNew.BematechTX(texto);
                this.VerificaRetornoImpressora(this.retorno);
            }
            catch 
            {
                this.VerificaRetornoImpressora(0);
            }
        }

        public void ConfiguraImpressora(int Modelo)
        {
            try
            {
                this.retorno = ImpressoraFiscalNew.ConfiguraModeloImpressora(Modelo);
                this.VerificaRetornoImpressora(this.retorno);
            }
            catch 
            {
                this.VerificaRetornoImpressora(0);
            }
        }

        public void IniciaPorta(string porta)
        {
            try
            {
                this.retorno = ImpressoraFiscalNew.IniciaPorta(porta);
                this.VerificaRetornoImpressora(this.retorno);
            }
            catch 
            {
                this.VerificaRetornoImpressora(0);
            }
        }

        /// <summary>
        /// Takes the library's return value (0 when it threw); zero or less shows the dialog.
        /// </summary>
        private void VerificaRetornoImpressora(int retorno)
        {
            if (retorno <= 0)
            {
                DialogosCl.Show("Não foi possível conectar com a impressora.", "Atenção", System.Drawing.Color.LightGray, Dialogos.TpDialogo.Error);
            }
        }
    }
}
