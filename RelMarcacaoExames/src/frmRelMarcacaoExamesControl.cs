/*
 * Wires the filter lookups and category combo of the exam booking screen and feeds two consumers.
 * The visualization grid's query receives the filters in its BeforeRefresh handler only while
 * Consultar runs. The report reads dates, exam type, guide type and user straight from the screen
 * in CarregaParametros. Any other refresh of the grid, such as paging, leaves the query's last
 * values in place. Consultar raises Pesquisando, calls Pesquisar, refreshes the enabled state and
 * lowers the flag, in that order.
 */
using System;
using PrintCnhSystem;
using blCnhSystem;
using blCnhSystem.MontaQuerys;
using CrystalDecisions.CrystalReports.Engine;
using ListaPesquisas;

namespace RelMarcacaoExames
{
    /// <summary>
    /// Controller of the exam booking report: the period, exam type, municipality, category,
    /// instructor, vehicle and student chosen go to the grid's query on Consultar and to the
    /// report as its parameters.
    /// </summary>
    public class frmRelMarcacaoExamesControl : RelatorioControlMaster
    {
        private frmRelMarcacaoExames frmEsp;
        /// <summary>True only while Consultar runs, so paging keeps the filters of the last search.</summary>
        private bool Pesquisando;

        public frmRelMarcacaoExamesControl(frmRelatorioBase frm, string TextoTela, ReportDocument rptDoc)
            : base(frm, TextoTela, rptDoc, "Visualização de marcação de exames")
        {
            frmEsp = (frmRelMarcacaoExames)frm;
            frmEsp.ldrMunicipios.ConfigPesquisa = new ConfigPesqPesqMunicipios();
            frmEsp.ldrInstrutor.ConfigPesquisa = new ConfigPesqColaborador();
            frmEsp.ldrVeiculos.ConfigPesquisa = new ConfigPesqVeiculos();
            frmEsp.ldrAluno.ConfigPesquisa = new ConfigPesqCliente();
            frmEsp.cboCategoria.Item.AddRange(new object[] { "Todos", "A", "AB", "AC", "AD", "AE", "B", "C", "D", "E" });
            Pesquisando = false;

            frmEsp.btnConsultar.Click += new EventHandler(btnConsultar_Click);
            frmEsp.grpVisualizacao.BeforeRefresh += new EventHandler(grpVisualizacao_BeforeRefresh);
        }

        private void grpVisualizacao_BeforeRefresh(object sender, EventArgs e)
        {
            if (Pesquisando)
            {
                // The grid's MQuery must already be a MontaQueryRelMarcacaoExames, or this cast
                // throws.
                MontaQueryRelMarcacaoExames mq = (MontaQueryRelMarcacaoExames)frmEsp.grpVisualizacao.MQuery;
                frmEsp.grpVisualizacao.id_usuario = frmEsp._id_usuario;
                mq.DtIni = Util.Util.ParseDateTime(frmEsp.mskDataInicioProc.Text);
                mq.DtFin = Util.Util.ParseDateTime(frmEsp.mskDataConclusaoProc.Text);
                mq.TipoExame = TipoExame();
                mq.id_municipio = frmEsp.ldrMunicipios.Codigo;
                mq.Categoria = TrataCombos(frmEsp.cboCategoria.Combo.SelectedItem);
                mq.id_colaboradores = frmEsp.ldrInstrutor.Codigo;
                mq.id_veiculos = frmEsp.ldrVeiculos.Codigo;
                // The query filters by the student's Inscricao, so the chosen client is loaded by
                // its code; code 0 means no student and an empty filter.
                mq.Inscricao = frmEsp.ldrAluno.Codigo == 0 ? string.Empty : ((Clientes)new ClientesControl().getById(frmEsp.ldrAluno.Codigo)).Inscricao;
            }
        }

        /// <summary>The exam type as the query's tipo_exame holds it ("P" or "T"); empty for all.</summary>
        private string TipoExame()
        {
            // rdbPratico takes precedence if both are checked; neither checked gives all types.
            return frmEsp.rdbPratico.Checked ? "P" : frmEsp.rdbTeorico.Checked ? "T" : string.Empty;
        }

        public string TrataCombos(object value)
        {
            if (value == null || value.ToString() == "Todos")
                return string.Empty;
            return value.ToString();
        }

        private void btnConsultar_Click(object sender, EventArgs e)
        {
            Pesquisando = true;
            frmEsp.grpVisualizacao.Pesquisar();
            AtualizaEnable();
            Pesquisando = false;
        }

        protected override void CarregaParametros()
        {
            AtribuiParametro("CabecalhoRelatorio", "Relatório de marcação de exames");
            AtribuiParametro("data_inicio", frmEsp.mskDataInicioProc.Text);
            AtribuiParametro("data_fim", frmEsp.mskDataConclusaoProc.Text);
            AtribuiParametro("tipo_exame", TipoExame());
            // Guia dupla is checked first, then Guia; anything else reports Normal.
            AtribuiParametro("tipo", frmEsp.rdbGuiaDupla.Checked ? "Guia dupla" : frmEsp.rdbGuia.Checked ? "Guia" : "Normal");
            AtribuiParametro("cod_usuarios", frmEsp._id_usuario.ToString());
        }

        protected override void CarregaOrdenacoes()
        {
        }

        protected override int GetQtdPreview()
        {
            return frmEsp.grpVisualizacao.QtdRegistros;
        }
    }
}
