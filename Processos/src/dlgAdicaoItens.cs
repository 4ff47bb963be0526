/*
 * Builds the dialog's layout and exposes its confirm and cancel buttons to other code in the
 * assembly through read-only internal properties.
 */
using System.Windows.Forms;
using BlModuloFinanceiro;
using ListaPesquisas;
using BaseForm;
using Mensagens;
using blCnhSystem;
using Util;

namespace Processos
{
    public partial class dlgAdicaoItens : dlgBase
    {
        public dlgAdicaoItens()
        {
            InitializeComponent();
            // Keeps the grid to its three declared columns when the bound Item list changes.
            this.dgv_Itens.AutoGenerateColumns = false;
        }

        internal NorviTro.CRIARButton btnConcluir
        {
            get { return this.btnConcluido; }

        }

        internal NorviTro.CRIARButton btnCancela
        {
            get { return this.btnCancelar; }
        }
    }
}
