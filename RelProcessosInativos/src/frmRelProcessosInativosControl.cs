/*
 * Fills the inactive-processes report's parameters from this form: the report name, the logged-in
 * user's id and the "inactive since" date. The form passed in is kept under its specific type so
 * its date mask and process grid can be read; no ordering is applied.
 */
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using MenuBase;
using PrintCnhSystem;
using Util;

namespace RelProcessosInativos
{
    internal class frmRelProcessosInativosControl : RelatorioControlMaster
    {
        #region atributos
        private frmRelProcessosInativos frmEsp;
        #endregion atributos
        #region Construtores
        public frmRelProcessosInativosControl(frmRelatorioBase frm, string TextoTela, ReportDocument rptDoc) :
            base(frm, TextoTela, rptDoc, "Visualização de Processos Inativos")
        {
            // The cast throws InvalidCastException if the form is of any other type.
            frmEsp = (frmRelProcessosInativos)frm;
        }
        #endregion Construtores
        #region Overrides
        /// <summary>
        /// Este método é responsável pelo processamento dos dados  
        /// para a impressão.
        /// </summary>
        protected override void CarregaParametros()
        {
			base.AtribuiParametro("RPT", "RelProcessosInativos");
            base.AtribuiParametro("id_usuario", VariaveisSistema.IdUsuarios.ToString());
            // If the typed date parses to DateTime.MinValue, the current date and time are sent as
            // text; otherwise the mask text is sent unchanged.
            base.AtribuiParametro("data", Util.Util.ParseDateTime(frmEsp.mskInativoDesde.Text) == System.DateTime.MinValue ? System.DateTime.Now.ToString() : frmEsp.mskInativoDesde.Text);
        } 
        protected override void CarregaOrdenacoes()
        {
        }
      
        protected override int GetQtdPreview()
        {
            // The preview count is the grid's row count.
            return frmEsp.dtgProcessos.Rows.Count;
        }
        #endregion Overrides
    }
}
