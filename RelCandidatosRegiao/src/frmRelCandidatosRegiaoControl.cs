/*
 * Connects the region report form's filters to its grid and report. Clicking Consultar sets the
 * Pesquisando flag, runs the grid search, updates enable state through the base class, then clears
 * the flag. The grid's BeforeRefresh handler copies bairro, UF and município into the query
 * builder only while that flag is set, so any other refresh keeps the last filters.
 * CarregaParametros sends the same filter values to the report as parameters.
 */
using System;
using ListaPesquisas;
using blCnhSystem.MontaQuerys;

namespace RelCandidatosRegiao
{
    public class frmRelCandidatosRegiaoControl : PrintCnhSystem.RelatorioControlMaster
    {
        private frmRelCandidatosRegiao frmEsp;
        private bool Pesquisando;

        public frmRelCandidatosRegiaoControl(PrintCnhSystem.frmRelatorioBase frm, string TextoTela,
                     CrystalDecisions.CrystalReports.Engine.ReportDocument rptDoc)
            : base(frm, TextoTela, rptDoc, "Visualização de alunos por região")
        {
            this.frmEsp = (frmRelCandidatosRegiao)frm;
            // The designer leaves ConfigPesquisa null, so the município lookup gets its search
            // configuration here.
            this.frmEsp.ldrMunicipio.ConfigPesquisa = new ConfigPesqPesqMunicipios();
            this.Pesquisando = false;

            this.frmEsp.btnConsultar.Click += new EventHandler(btnConsultar_Click);
            this.frmEsp.grpVisualizacao.BeforeRefresh += new EventHandler(grpVisualizacao_BeforeRefresh);

        }

        private void grpVisualizacao_BeforeRefresh(object sender, EventArgs e)
        {
            if (this.Pesquisando)
            {
                MontaQueryRelCandidatosRegiao mqAluno =
                    (MontaQueryRelCandidatosRegiao)this.frmEsp.grpVisualizacao.MQuery;


                // The grid is given the logged-in user's id on every search.
                this.frmEsp.grpVisualizacao.id_usuario = this.frmEsp._id_usuario;

                mqAluno.Bairro = this.frmEsp.txtBairro.Text;
                // The chosen item of the combo is used, as in CarregaParametros, which uses SelectedItem.
                // The first item, "Selecione...", filters no state.
                mqAluno.Estado = this.frmEsp.cmbUF.Combo.SelectedIndex > 0 ? TrataCombos(this.frmEsp.cmbUF.Combo.SelectedItem) : string.Empty;
                // The lookup's Codigo is used as is; CarregaParametros sends the same value as
                // id_municipio.
                mqAluno.Id_municipio = this.frmEsp.ldrMunicipio.Codigo;
            }
        }
        public string TrataCombos(object value)
        {
            if (value == null)
                return string.Empty;
            if (value.ToString() == "Todos")
                return string.Empty;
            else
                return value.ToString();
        }
        private void btnConsultar_Click(object sender, EventArgs e)
        {

            this.Pesquisando = true;
            this.frmEsp.grpVisualizacao.Pesquisar();
            base.AtualizaEnable();
            // Cleared after the search, so BeforeRefresh copies filters only while Pesquisar is
            // running.
            this.Pesquisando = false;

        }
        /// <summary>
        /// Carrega os parâmetros do relatório.
        /// </summary>
        protected override void CarregaParametros()
        {
            AtribuiParametro("CabecalhoRelatorio", "Relatório de alunos por região");
            AtribuiParametro("Bairro", this.frmEsp.txtBairro.Text);
            // Unlike the grid filter, this sends the selected text even when it is "Selecione...";
            // Estado is left unset only when nothing is selected.
            if (frmEsp.cmbUF.Combo.SelectedItem != null)
                AtribuiParametro("Estado", frmEsp.cmbUF.Combo.SelectedItem.ToString());
            AtribuiParametro("id_municipio", frmEsp.ldrMunicipio.Codigo.ToString());
            AtribuiParametro("cod_usuarios", this.frmEsp._id_usuario.ToString());

        }
        /// <summary>
        /// Carrega as ordenações do relatório.
        /// </summary>
        protected override void CarregaOrdenacoes()
        {
        }
        /// <summary>
        /// The preview size follows the record count of the grid's last search.
        /// </summary>
        protected override int GetQtdPreview()
        {
            return this.frmEsp.grpVisualizacao.QtdRegistros;
        }
    }
}
