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
        /// retorno keeps the last library return value; a thrown exception shows an error dialog
        /// instead.
        /// </summary>
        public void Imprimir(string texto)
        {
            try
            {
                this.retorno = ImpressoraFiscalNew.BematechTX(texto);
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
            }
            catch 
            {
                this.VerificaRetornoImpressora(0);
            }
        }

        /// <summary>
        /// Callers pass 0, so the dialog always appears when reached; the positive return values
        /// stored in retorno are not checked here.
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
