/*
 * Cash-flow-by-operator report form: the constructor builds the designer layout, and
 * AtribuiRelControl pairs the form with a frmRelFluxoCaixaControl, passing a title, a description
 * and a new RelFlxCaixa.
 */
using System;
using System.Windows.Forms;

using Util.Annotations;

using BaseForm;

using BlModuloFinanceiro;

using PrintCnhSystem;

using Util;

namespace RelFluxoCaixa
{
    [ExtendedProperties("RLFCXA", false, false, false, true)]
    public partial class frmRelFluxoCaixa : frmRelatorioBase
    {
        public frmRelFluxoCaixa()
            : base()
        {
            this._IsFinalForm = true;
            this.InitializeComponent();
        }

        public override void AtribuiRelControl()
        {
            // Each call replaces RelControl with a fresh control and RelFlxCaixa instance.
            this.RelControl = new frmRelFluxoCaixaControl(this, "Fluxo de caixa por operador", new RelFlxCaixa(), "Visualização de fluxo de caixa por operador");
        }

        private void btnVisualizar_EnabledChanged(object sender, EventArgs e)
        {
        }
    }
}
