/*
 * Drives the quote screen. It turns frmOrcamentos into an editor for one of three things, chosen
 * by frm.parametro: a quote, a reusable quote template ("Modelo"), or a quote built from a chosen
 * template ("Padrão"). Items and packages are dragged from the lists onto tblGrid, where
 * InsereLinha builds one row of seven controls per entry and MylstItens holds the matching
 * ValoresItensRes in the same order, so row arithmetic on control positions leads back into that
 * list. CarregaValorTotal recomputes discount, down payment and interest into the MontanteFinal
 * fields, which CarregaObjeto, the Word printout and process creation read later. CarregaTela
 * fills the form from obj and CarregaObjeto writes the form back into obj; the output buttons
 * print through a Word template or Crystal reports, export a PDF, or turn the quote into a process
 * with its receivable titles.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using BaseForm;
using NorviTro;
using BLBase;
using ListaPesquisas;
using blCnhSystem;
using Util;
using Dialogos;
using BlModuloFinanceiro;
using System.Data;
using System.Drawing;
using UtilCNHSystem;
using CrystalDecisions.CrystalReports.Engine;
using System.Diagnostics;
using System.IO;
using MenuBase;
using OperacoesFinanceiras = blCnhSystem.OperacoesFinanceiras;
using TiposContato = blCnhSystem.TiposContato;

namespace Orcamentos
{
    /// <summary>
    /// Specialises the generic CadControlMaster for quotes and templates, overriding its hooks
    /// clear, CarregaTela, CarregaObjeto, TrataObjetoZerado and FocusPrimeiroCampoEditor, and
    /// working on the inherited obj, objControl and frm.
    /// </summary>
    public class frmOrcamentosControl : CadControlMaster
    {
        /// <summary>
        /// The same form as frm, cast once to frmOrcamentos so its specific controls can be reached
        /// without repeated casts.
        /// </summary>
        private frmOrcamentos frmEsp;
        /// <summary>
        /// Client last resolved by mskCpf_Leave; it starts as an empty Clientes and is replaced
        /// only when a CPF lookup returns one.
        /// </summary>
        private blCnhSystem.Clientes cli;

        /// <summary>
        /// Line items in grid order: entry k belongs to the tblGrid row whose 1-based row number is
        /// k + 2, because row 1 holds the hidden headers. Every handler that edits a row reaches
        /// its item through that offset, so the list and the grid must be changed together.
        /// </summary>
        private List<ValoresItensRes> MylstItens;
        /// <summary>
        /// Count shown in lblTotalItens; AtualizaQuantidadeTotalItens keeps it in step with rows
        /// added or removed.
        /// </summary>
        int QuantidadeDeItens;
        /// <summary>
        /// tblGrid height before any item row exists, restored whenever the grid is rebuilt.
        /// </summary>
        int TamanhoOriginaltbl;
        ToolTip ttlstBox;
        /// <summary>
        /// Graphics of the form, used only to measure text widths for the list tooltips.
        /// </summary>
        Graphics graph;
        List<Pacotes> lstPacotes;
        List<blCnhSystem.Item> lstItens;
        /// <summary>
        /// Process already created from the loaded quote, or null when none exists; set by
        /// CarregaTela.
        /// </summary>
        Processo proc;
        /// <summary>
        /// False once the quote has become a process; it gates accepting drops and the enabled
        /// state given to controls of new rows.
        /// </summary>
        bool Editable;
        int TamLinha;
        /// <summary>
        /// Panel of user-entered template parameters taken from frmTemplateParametros; null when
        /// the built-in template is used, which PreencheWord treats as having no custom parameters.
        /// </summary>
        FlowLayoutPanel flwParametros;
        int id_modelo_orcamento_padrao;
        string[] ParametrosComuns;
        string[] ParametrosPadroes;
        /// <summary>
        /// Results of CarregaValorTotal: MontanteFinalMenosDesconto is the item sum after discount,
        /// MontanteFinalMenosEntrada that amount minus the down payment, and MontanteFinal what is
        /// left plus interest, the amount split into installments elsewhere.
        /// </summary>
        double MontanteFinalMenosEntrada;
        double MontanteFinalMenosDesconto;
        double MontanteFinal;
        /// <summary>
        /// 1-based tblGrid positions of the checked row checkboxes, each stored once; consumed and
        /// cleared by btnExcluirSelecionados_Click.
        /// </summary>
        List<int> IndicesDeletar = new List<int>();
        /// <summary>
        /// Cleared while InsereLinha builds a row, so value events raised during construction
        /// recalculate totals without marking the record as changed.
        /// </summary>
        bool FlagAlteracao = true;
        
        /// <summary>
        /// File name of the Word template handed to WordManager: the configured template's file, or
        /// the built-in default name.
        /// </summary>
        string modelo_contrato_padrao = "";
        /// <summary>
        /// Item-type ids read from system parameters for the current user when the control is
        /// built, one ParametrosControl per field. They stay strings and are compared with
        /// TipoItem.ID.ToString(), so the parameter text matches only when it is exactly the
        /// decimal id.
        /// </summary>
        string ID_TIPO_ITENS_TAXA = new blCnhSystem.ParametrosControl().GetByChave("ID_TIPO_ITENS_TAXA", MenuBase.VariaveisSistema.IdUsuarios).Valor;
        string ID_TIPO_ITENS_DOCUMENTOS = new blCnhSystem.ParametrosControl().GetByChave("ID_TIPO_ITENS_DOCUMENTOS", MenuBase.VariaveisSistema.IdUsuarios).Valor;
        string ID_TIPO_ITENS_EXAMES = new blCnhSystem.ParametrosControl().GetByChave("ID_TIPO_ITENS_EXAMES", MenuBase.VariaveisSistema.IdUsuarios).Valor;
        string ID_TIPO_ITENS_CONTRATO = new blCnhSystem.ParametrosControl().GetByChave("ID_TIPO_ITENS_CONTRATO", MenuBase.VariaveisSistema.IdUsuarios).Valor;
        string ID_TIPO_ITENS_AULA = new blCnhSystem.ParametrosControl().GetByChave("ID_TIPO_ITENS_AULA", MenuBase.VariaveisSistema.IdUsuarios).Valor;
        string ID_TIPO_ITENS_CURSO = new blCnhSystem.ParametrosControl().GetByChave("ID_TIPO_ITENS_CURSO", MenuBase.VariaveisSistema.IdUsuarios).Valor;
        string ID_TIPO_ITENS_MATERIAIS_DIDATICOS = new blCnhSystem.ParametrosControl().GetByChave("ID_TIPO_ITENS_MATERIAIS_DIDATICOS", MenuBase.VariaveisSistema.IdUsuarios).Valor;
        string ID_TIPO_ITENS_ITEM_COMPLEMENTAR = new blCnhSystem.ParametrosControl().GetByChave("ID_TIPO_ITENS_ITEM_COMPLEMENTAR", MenuBase.VariaveisSistema.IdUsuarios).Valor;

        /// <summary>
        /// Cost centre stamped on every receivable title created in btnEfetivarOrcamento_Click;
        /// ParseInt turns the parameter text into an int.
        /// </summary>
        int CENTRO_CUSTO_PADRAO_R_PROCESSO = Util.Util.ParseInt(new blCnhSystem.ParametrosControl().GetByChave("CENTRO_CUSTO_PADRAO_R_PROCESSO", MenuBase.VariaveisSistema.IdUsuarios).Valor);
        string ID_TIPO_ITENS_SIMULADO = new blCnhSystem.ParametrosControl().GetByChave("ID_TIPO_ITENS_SIMULADO", MenuBase.VariaveisSistema.IdUsuarios).Valor;

        /// <summary>
        /// Callback handed to CarregaValores: it receives the 1-based tblGrid row number and writes
        /// the edited value into MylstItens[row - 2].
        /// </summary>
        private delegate void CarregaProp(int Linha);

        /// <summary>
        /// Wires every event of the form, loads lists and combos and adapts the layout to
        /// frm.parametro. State that handlers read is prepared before the handler is attached: the
        /// grid height is captured before any row is added, and the payment-condition handler is
        /// attached only after its list is bound.
        /// </summary>
        public frmOrcamentosControl(frmCadastroBaseNew frm, busMaster obj, ControlMaster objControl, int RegistrosPorPagina,
        CamposDataGrid[] CamposGrid, TiposCompQuery tpQueryAdicional, string FieldInativacao,
        string nomeEntidade, List<CamposRelatorio> CamposRel, string NomeRelatorio)
            : base(frm, obj, objControl, RegistrosPorPagina, CamposGrid, tpQueryAdicional,
        FieldInativacao, nomeEntidade, CamposRel, NomeRelatorio)
        {
            frmEsp = (frmOrcamentos)frm;
            frmEsp.Height = 550;
            cli = new blCnhSystem.Clientes();
            // Runs before any data is loaded, so the controls visible in the current mode are
            // settled before the combos fill.
            AdaptaTelaParametro();
            frmEsp.lnkObservacoes.Click += lnkObservacoes_Click;
            //Atribuindo o objeto da pesquisa de serviço
            frmEsp.ldrServico.ConfigPesquisa = new ListaPesquisasCnh.ConfigPesqServico();
            
            //Atribuindo propriedades ao combo das cateogorias
            frmEsp.cmbCategoria.Combo.ValueMember = "Categoria";
            // Categories bind by their Categoria text, so the selected value is the category name
            // itself and the placeholder's value is the text Selecione..., which CarregaObjeto
            // turns into an empty category.
            frmEsp.cmbCategoria.Combo.DisplayMember = "Categoria";

            frmEsp.label2.Height=frmEsp.panel2.Height=frmEsp.lblTotalItens.Height = 21;

            // Pressing on a package starts a drag of its items through Processa.
            frmEsp.lstPacotes.MouseDown += new MouseEventHandler(lstItem_MouseDown);
            frmEsp.mskCpf.Leave += new EventHandler(mskCpf_Leave);
            frmEsp.btnExcluirSelecionados.Click += new EventHandler(btnExcluirSelecionados_Click);
            MylstItens = new List<ValoresItensRes>();
            // Paints the item-type colour strip once, on the first paint after binding; see
            // dgvItens_CellPainting.
            frmEsp.dgvItens.CellPainting += new DataGridViewCellPaintingEventHandler(dgvItens_CellPainting);
            frmEsp.dgvItens.MouseMove += new MouseEventHandler(lstItens_MouseMove);
            frmEsp.dgvItens.CellMouseDown += new DataGridViewCellMouseEventHandler(dgvItens_CellMouseDown);
            frmEsp.dgvItens.SelectionChanged += new EventHandler(dgvItens_SelectionChanged);
            // Every part of the drop area accepts the drag: the table, its scroll panel and the
            // header labels share the same enter, leave and drop handlers, and InsereLinha adds
            // them to row controls as well.
            frmEsp.tblGrid.DragEnter += new DragEventHandler(dtgItem_DragEnter);
            frmEsp.flwDrig.DragEnter += new DragEventHandler(dtgItem_DragEnter);

            frmEsp.lblProduto.DragEnter += new DragEventHandler(dtgItem_DragEnter);
            frmEsp.lblQuantidade.DragEnter += new DragEventHandler(dtgItem_DragEnter);
            frmEsp.lblValorUnitario.DragEnter += new DragEventHandler(dtgItem_DragEnter);
            frmEsp.lblVlTotal.DragEnter += new DragEventHandler(dtgItem_DragEnter);

            //--Formatação do DataGridView de Modelos de Orçamento
            frmEsp.dtgItensModelo.AutoGenerateColumns = false;

            frmEsp.tblGrid.DragLeave += new EventHandler(tblGrid_DragLeave);
            frmEsp.flwDrig.DragLeave += new EventHandler(tblGrid_DragLeave);
            frmEsp.lblProduto.DragLeave += new EventHandler(tblGrid_DragLeave);
            frmEsp.lblQuantidade.DragLeave += new EventHandler(tblGrid_DragLeave);
            frmEsp.lblValorUnitario.DragLeave += new EventHandler(tblGrid_DragLeave);
            frmEsp.lblVlTotal.DragLeave += new EventHandler(tblGrid_DragLeave);

            frmEsp.flwDrig.DragDrop += new DragEventHandler(dtgItem_DragDrop);
            frmEsp.lblProduto.DragDrop += new DragEventHandler(dtgItem_DragDrop);
            frmEsp.lblQuantidade.DragDrop += new DragEventHandler(dtgItem_DragDrop);
            frmEsp.lblValorUnitario.DragDrop += new DragEventHandler(dtgItem_DragDrop);
            frmEsp.lblVlTotal.DragDrop += new DragEventHandler(dtgItem_DragDrop);
            frmEsp.tblGrid.DragDrop += new DragEventHandler(dtgItem_DragDrop);
            frmEsp.btnSalvarArquivo.Click += new EventHandler(btnSalvarArquivo_Click);
            frmEsp.FormClosed += new FormClosedEventHandler(frmEsp_FormClosed);
            frmEsp.btnCriarCliente.Click += new EventHandler(btnCriarCliente_Click);
            frmEsp.btnImprimirOrcamento.Click += new EventHandler(btnImprimir_Click);
            frmEsp.btnImprimirTermica.Click += new EventHandler(btnImprimirTermica_Click);
            frmEsp.btnEnviarEmail.Click += new EventHandler(btnEnviarEmail_Click);
            frmEsp.btnEfetivarOrcamento.Click += new EventHandler(btnEfetivarOrcamento_Click);
            frmEsp.lstPacotes.MouseMove += new MouseEventHandler(lstPacotes_MouseMove);
            frmEsp.txtFiltroPacotes.txtChanged += new EventHandler(txtFiltroPacotes_txtChanged);
            frmEsp.txtFiltroItens.txtChanged += new EventHandler(txtFiltroItens_txtChanged);
            // Captured before any row exists; rebuilding the grid returns to this height and each
            // row adds 30.
            TamanhoOriginaltbl = frmEsp.tblGrid.Height;
            QuantidadeDeItens = 0;
            InitData();
            // One tooltip shared by the lists; with no initial or reshow delay and an AutoPopDelay
            // of 300 ms it appears at once and disappears quickly.
            ttlstBox = new ToolTip();
            ttlstBox.ShowAlways = true;
            ttlstBox.InitialDelay = 0;
            ttlstBox.Active = true;
            ttlstBox.ReshowDelay = 0;
            ttlstBox.UseFading = true;
            ttlstBox.AutoPopDelay = 300;
            // Measuring surface for the MouseMove tooltip handlers, created from the form once and
            // kept for the control's lifetime.
            graph = frm.CreateGraphics();
            proc = null;

            //Preenchendo as o combo das Formas de Pagamento
            frmEsp.cmbFormaPag.Combo.DisplayMember = "Descricao";
            frmEsp.cmbFormaPag.Combo.ValueMember = "IDFormasPagamento";
            // Reloads the list, placeholder included, whenever the combo raises
            // AtualizaDataSource.
            frmEsp.cmbFormaPag.AtualizaDataSource += new EventHandler(AtualizaDataSourceFormaPagamento);
            CarregaFormaPagamento();

            //Preenchendo as o combo das condições de Pagamento
            frmEsp.cmbCondPag.Combo.DisplayMember = "Descricao";
            frmEsp.cmbCondPag.Combo.ValueMember = "IDCondicoesPagamento";
            frmEsp.cmbCondPag.AtualizaDataSource += new EventHandler(AtualizaDataSourceCondicoesPagamento);
            CarregaCondicoesPagamento();

            frmEsp.cmbModeloOrcamento.Combo.DisplayMember = "Descricao";
            frmEsp.cmbModeloOrcamento.Combo.ValueMember = "IdOrcamentosModelos";
            // Template picker used in Padrão mode; its placeholder stands for no template.
            CarregaModelosOrcamento();

            // Attached only after the conditions are bound, so filling the combo does not run the
            // handler and its recalculation.
            frmEsp.cmbCondPag.Combo.SelectedIndexChanged += cmbCondPag_SelectedIndexChanged;
            // Starts editable; CarregaTela and btnEfetivarOrcamento_Click lock it through
            // AtualizaEnable when a process exists.
            Editable = true;
            // Habilita ou não os botões de imprimir, de acordo com o bool _Imprimir
            frmEsp.btnImprimirOrcamento.Enabled = frmEsp._Imprimir;
            frmEsp.btnImprimirTermica.Enabled = frmEsp._Imprimir;
            
            //Evento leave de todos os "campos em cima"
            frmEsp.mskJuros.Leave += new EventHandler(msksTop_Leave);
            frmEsp.mskDesconto.Leave += new EventHandler(msksTop_Leave);
            frmEsp.mskEntrada.Leave += new EventHandler(msksTop_Leave);

            frmEsp.btnMostraInfParcelas.Click += new EventHandler(btnMostraInfParcelas_Click);

            //Eventos para gestão dos campos de desconto
            frmEsp.rdbDescontoPorcentagem.CheckedChanged += new EventHandler(rdbDescontoChanged_CheckedChanged);
            frmEsp.rdbDescontoReais.CheckedChanged += new EventHandler(rdbDescontoChanged_CheckedChanged);

            // In Padrão mode, choosing a template refreshes the summary panel through
            // CarregaDemonstrativosOrcPadrao.
            frmEsp.cmbModeloOrcamento.Combo.SelectedValueChanged += Combo_SelectedValueChanged;

            frmEsp.ldrServico.ObjChanged += ldrServico_ObjChanged;

            // Temporary files are removed when the screen opens as well as when it closes.
            LimpaTemp();
        }

        /// <summary>
        /// Rebuilds the category combo from the categories of the newly chosen service, with a
        /// Selecione... entry first. When the service has exactly one category the list has two
        /// entries and that category is preselected; otherwise the placeholder stays selected.
        /// </summary>
        private void ldrServico_ObjChanged(object sender, EventArgs e)
        {
            List<ServicosCategorias> combodatasource = new List<ServicosCategorias>();
            Servicos serv = (Servicos)new ServicosControl().getById(frmEsp.ldrServico.Codigo);
            combodatasource.AddRange(serv.CategoriasDoServico);
            combodatasource.Insert(0, new ServicosCategorias { Categoria = "Selecione..." });
            frmEsp.cmbCategoria.Combo.DataSource = combodatasource;
            frmEsp.cmbCategoria.Combo.SelectedIndex = frmEsp.cmbCategoria.Combo.Items.Count == 2 ? 1 : 0;
        }

        /// <summary>
        /// Edits the quote's free-text notes in a dialog centred on the form. The text is kept on
        /// obj only when the dialog returns OK, and CarregaObjeto carries it over when obj is
        /// rebuilt from the form.
        /// </summary>
        private void lnkObservacoes_Click(object sender, EventArgs e)
        {
            // The link is hidden in Modelo mode by AdaptaTelaParametro, so obj here is a quote.
            dlgObservacoes dlg = new dlgObservacoes(((blCnhSystem.Orcamentos)obj).Observacoes);
            dlg.StartPosition = FormStartPosition.Manual;
            LayoutHelper.CentralizeOnControl(frm, dlg);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                ((blCnhSystem.Orcamentos)obj).Observacoes = dlg.Txt;
            }
        }

        private void btnImprimirTermica_Click(object sender, EventArgs e)
        {
            GetRptTermica();
        }

        /// <summary>
        /// Prints the quote on the thermal layout. Every data source of the report, of its
        /// subreports and of their subreports is pointed at the connection read by BancoDeDados,
        /// the id_orcamento formula receives the quote's key, the margins are zeroed and one copy
        /// goes to the printer.
        /// </summary>
        public void GetRptTermica()
        {
            ReportDocument rpt = new rptOrcamentoTermica();
            CrystalDecisions.Shared.ConnectionInfo crdbConnectionInfo = new CrystalDecisions.Shared.ConnectionInfo();
            // Connection settings come from BancoDeDados.get(); each value is trimmed before use,
            // so surrounding spaces in the stored settings do not reach the report connection.
            BancoDeDados conexao = new BancoDeDados();
            conexao.get();
            crdbConnectionInfo.ServerName = conexao.SERVIDOR.Trim();
            crdbConnectionInfo.DatabaseName = conexao.CAMINHO.Trim();
            crdbConnectionInfo.UserID = conexao.USUARIO.Trim();
            crdbConnectionInfo.Password = conexao.SENHA.Trim();
            CrystalDecisions.Shared.TableLogOnInfos tableLogOnInfos = new CrystalDecisions.Shared.TableLogOnInfos();
            CrystalDecisions.Shared.TableLogOnInfo myTableLogOnInfo;

            // Each data source gets server, database and credentials, plus logon properties with
            // an ODBC connection string built from the same server and database, and
            // UseDSNProperties set to false so no DSN settings are taken.
            foreach (CrystalDecisions.Shared.IConnectionInfo connection in rpt.DataSourceConnections)
            {
                connection.SetConnection(crdbConnectionInfo.ServerName, crdbConnectionInfo.DatabaseName, crdbConnectionInfo.UserID, crdbConnectionInfo.Password);
                connection.SetLogon(crdbConnectionInfo.UserID, crdbConnectionInfo.Password);
                CrystalDecisions.Shared.NameValuePairs2 logonProps = new CrystalDecisions.Shared.NameValuePairs2();
                logonProps.Add(new CrystalDecisions.Shared.NameValuePair2("Connection String", "Driver={MySQL ODBC 5.1 Driver};Server=" + crdbConnectionInfo.ServerName + ";Database=" + crdbConnectionInfo.DatabaseName));
                logonProps.Add(new CrystalDecisions.Shared.NameValuePair2("Database", crdbConnectionInfo.DatabaseName));
                logonProps.Add(new CrystalDecisions.Shared.NameValuePair2("Server", crdbConnectionInfo.ServerName));
                logonProps.Add(new CrystalDecisions.Shared.NameValuePair2("UseDSNProperties", "false"));
                connection.SetLogonProperties(logonProps);
            }
            // The same settings for each first-level subreport.
            foreach (ReportDocument subreport in rpt.Subreports)
            {
                foreach (CrystalDecisions.Shared.IConnectionInfo connection in subreport.DataSourceConnections)
                {
                    connection.SetConnection(crdbConnectionInfo.ServerName, crdbConnectionInfo.DatabaseName, crdbConnectionInfo.UserID, crdbConnectionInfo.Password);
                    connection.SetLogon(crdbConnectionInfo.UserID, crdbConnectionInfo.Password);
                    CrystalDecisions.Shared.NameValuePairs2 logonProps = new CrystalDecisions.Shared.NameValuePairs2();
                    logonProps.Add(new CrystalDecisions.Shared.NameValuePair2("Connection String", "Driver={MySQL ODBC 5.1 Driver};Server=" + crdbConnectionInfo.ServerName + ";Database=" + crdbConnectionInfo.DatabaseName));
                    logonProps.Add(new CrystalDecisions.Shared.NameValuePair2("Database", crdbConnectionInfo.DatabaseName));
                    logonProps.Add(new CrystalDecisions.Shared.NameValuePair2("Server", crdbConnectionInfo.ServerName));
                    logonProps.Add(new CrystalDecisions.Shared.NameValuePair2("UseDSNProperties", "false"));
                    connection.SetLogonProperties(logonProps);
                }
            }
            // Table-level logon: each main-report table receives a TableLogOnInfo with the shared
            // connection info. The inner loop runs once for every main table, so subreport
            // connections are set again on each pass.
            rpt.SetDatabaseLogon(crdbConnectionInfo.UserID, crdbConnectionInfo.Password, crdbConnectionInfo.ServerName, crdbConnectionInfo.DatabaseName);
            foreach(CrystalDecisions.CrystalReports.Engine.Table tmpTable in rpt.Database.Tables)
            {
                myTableLogOnInfo = new CrystalDecisions.Shared.TableLogOnInfo();
                myTableLogOnInfo.ConnectionInfo = crdbConnectionInfo;
                myTableLogOnInfo.TableName = tmpTable.LogOnInfo.TableName;
                myTableLogOnInfo.ReportName = rpt.Name;
                tableLogOnInfos.Add(myTableLogOnInfo);
                tmpTable.ApplyLogOnInfo(myTableLogOnInfo);

                foreach (CrystalDecisions.CrystalReports.Engine.ReportDocument subReportDocument in rpt.Subreports)
                {
                    subReportDocument.SetDatabaseLogon(crdbConnectionInfo.UserID, crdbConnectionInfo.Password, crdbConnectionInfo.ServerName, crdbConnectionInfo.DatabaseName);
                    
                    foreach (CrystalDecisions.Shared.IConnectionInfo connection in subReportDocument.DataSourceConnections)
                    {
                        connection.SetConnection(crdbConnectionInfo.ServerName, crdbConnectionInfo.DatabaseName, crdbConnectionInfo.UserID, crdbConnectionInfo.Password);
                        connection.SetLogon(crdbConnectionInfo.UserID, crdbConnectionInfo.Password);
                        CrystalDecisions.Shared.NameValuePairs2 logonProps = new CrystalDecisions.Shared.NameValuePairs2();
                        logonProps.Add(new CrystalDecisions.Shared.NameValuePair2("Connection String", "Driver={MySQL ODBC 5.1 Driver};Server=" + crdbConnectionInfo.ServerName + ";Database=" + crdbConnectionInfo.DatabaseName));
                        logonProps.Add(new CrystalDecisions.Shared.NameValuePair2("Database", crdbConnectionInfo.DatabaseName));
                        logonProps.Add(new CrystalDecisions.Shared.NameValuePair2("Server", crdbConnectionInfo.ServerName));
                        logonProps.Add(new CrystalDecisions.Shared.NameValuePair2("UseDSNProperties", "false"));
                        connection.SetLogonProperties(logonProps);
                    }
                    // Second-level subreports get the same connection settings.
                    foreach (CrystalDecisions.CrystalReports.Engine.ReportDocument subSubReport in subReportDocument.Subreports)
                    {
                        foreach (CrystalDecisions.Shared.IConnectionInfo connection in subSubReport.DataSourceConnections)
                        {
                            connection.SetConnection(crdbConnectionInfo.ServerName, crdbConnectionInfo.DatabaseName, crdbConnectionInfo.UserID, crdbConnectionInfo.Password);
                            connection.SetLogon(crdbConnectionInfo.UserID, crdbConnectionInfo.Password);
                            CrystalDecisions.Shared.NameValuePairs2 logonProps = new CrystalDecisions.Shared.NameValuePairs2();
                            logonProps.Add(new CrystalDecisions.Shared.NameValuePair2("Connection String", "Driver={MySQL ODBC 5.1 Driver};Server=" + crdbConnectionInfo.ServerName + ";Database=" + crdbConnectionInfo.DatabaseName));
                            logonProps.Add(new CrystalDecisions.Shared.NameValuePair2("Database", crdbConnectionInfo.DatabaseName));
                            logonProps.Add(new CrystalDecisions.Shared.NameValuePair2("Server", crdbConnectionInfo.ServerName));
                            logonProps.Add(new CrystalDecisions.Shared.NameValuePair2("UseDSNProperties", "false"));
                            connection.SetLogonProperties(logonProps);
                        }
                    }
                    // Subreport tables also receive a TableLogOnInfo carrying the shared
                    // connection info.
                    foreach (CrystalDecisions.CrystalReports.Engine.Table tmpsubTable in subReportDocument.Database.Tables)
                    {
                        CrystalDecisions.Shared.TableLogOnInfo myTableLogOnInfoSub = new CrystalDecisions.Shared.TableLogOnInfo();
                        myTableLogOnInfoSub.ConnectionInfo = crdbConnectionInfo;
                        myTableLogOnInfoSub.TableName = tmpsubTable.LogOnInfo.TableName;
                        myTableLogOnInfoSub.ReportName = rpt.Name;
                        tableLogOnInfos.Add(myTableLogOnInfo);
                        tmpsubTable.ApplyLogOnInfo(myTableLogOnInfo);
                    }
                }
            }
            // The quote's primary key reaches the report through this formula field.
            rpt.DataDefinition.FormulaFields["id_orcamento"].Text = obj.GetPK().ToString();                        

            //Tirando as margens para a impressora não dar o erro de ALGO ESTÁ FORA DA ÁREA IMPRIMÍVEL.        
            CrystalDecisions.Shared.PageMargins margins;
            // The margins are read, zeroed and applied back through ApplyPageMargins.
            margins = rpt.PrintOptions.PageMargins;
            margins.bottomMargin = 0;
            margins.leftMargin = 0;
            margins.rightMargin = 0;
            margins.topMargin = 0;
            rpt.PrintOptions.ApplyPageMargins(margins);
            // One copy, not collated; start and end page 0 print every page.
            rpt.PrintToPrinter(1,false,0,0);
        }

        private void AtualizaDataSourceCondicoesPagamento(object sender, EventArgs e)
        {
            CarregaCondicoesPagamento();
        }

        /// <summary>
        /// Fills the template combo with every stored template behind a Selecione... placeholder;
        /// clear and CarregaDemonstrativosOrcPadrao treat a selected value of 0 as that
        /// placeholder.
        /// </summary>
        private void CarregaModelosOrcamento()
        {
            List<OrcamentosModelos> operOrc = new OrcamentosModelosControl().GetOrcamentosModelos();
            operOrc.Insert(0, new OrcamentosModelos { Descricao = "Selecione..."});
            frmEsp.cmbModeloOrcamento.Combo.DataSource = operOrc;
        }

        /// <summary>
        /// Same placeholder pattern for payment conditions. The placeholder's text Selecione...
        /// also makes the first-character installment parse in CarregaValorTotal fail, which falls
        /// back to one installment.
        /// </summary>
        private void CarregaCondicoesPagamento()
        {
            List<CondicoesPagamento> resul = new CondicoesPagamentoControl().GetCondicoesPagamento();
            resul.Insert(0, new CondicoesPagamento { Descricao = "Selecione..." });
            frmEsp.cmbCondPag.Combo.DataSource = resul;
        }
        
        /// <summary>
        /// Same placeholder pattern for payment forms.
        /// </summary>
        private void CarregaFormaPagamento()
        {
            List<FormasPagamento> resul = new FormasPagamentoControl().GetFormasPagamento();
            resul.Insert(0, new FormasPagamento { Descricao = "Selecione..." });
            frmEsp.cmbFormaPag.Combo.DataSource = resul;
        }

        /// <summary>
        /// Metodo que atualiza o DataSource de Formas de Pagamento
        /// </summary>
        private void AtualizaDataSourceFormaPagamento(object sender, EventArgs e)
        {
            CarregaFormaPagamento();
        }

        /// <summary>
        /// Metodo que atualiza o sigla de desconto de acordo com CheckedChanged de desconto
        /// </summary>
        private void rdbDescontoChanged_CheckedChanged(object sender, EventArgs e)
        {
            // Percent discounts allow at most 6 characters in the field, amounts in reais 10.
            if (frmEsp.rdbDescontoPorcentagem.Checked)
            {
                frmEsp.lblDescontoSimbolo.Text = "%";
                frmEsp.mskDesconto.TamanhoMaximo = 6;
                
            }
            else
            {
                frmEsp.lblDescontoSimbolo.Text = "R$";
                frmEsp.mskDesconto.TamanhoMaximo = 10;
            }
            // A discount typed in the old unit would mean something else in the new one, so it is
            // zeroed and the totals are recalculated through the same path as leaving the field.
            frmEsp.mskDesconto.Valor = 0;
            msksTop_Leave(frmEsp.mskDesconto, e);
        }

        /// <summary>
        /// Opens dlgCondicoesPgto with the down payment and interest stored on obj, which reflect
        /// the last load or CarregaObjeto, and the discounted amount from the latest
        /// CarregaValorTotal; the object is read as a template or a quote according to the mode.
        /// </summary>
        private void btnMostraInfParcelas_Click(object sender, EventArgs e)
        {
            new dlgCondicoesPgto()
            {
                BackColor = frmEsp.BackColor,
                entrada = frm.parametro == "Modelo" ? ((blCnhSystem.OrcamentosModelos)obj).Entrada : ((blCnhSystem.Orcamentos)obj).Entrada,
                MontanteFinalMenosDesconto = MontanteFinalMenosDesconto,
                JurosMes = frm.parametro == "Modelo" ? ((blCnhSystem.OrcamentosModelos)obj).JurosMes : ((blCnhSystem.Orcamentos)obj).JurosMes
            }.ShowDialog();
        }

        /// <summary>
        /// The down-payment field is enabled only when the selected condition has several
        /// installments and the first is due on day 0; a single-installment condition, or one whose
        /// first installment is later, disables it. A condition with no installments leaves the
        /// field as it was. A disabled field is zeroed before the total is recalculated, so no
        /// stale entry is subtracted.
        /// </summary>
        private void cmbCondPag_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(((CondicoesPagamento)frmEsp.cmbCondPag.Combo.SelectedItem).lstParcelas.Count > 0)
            { 
            frmEsp.mskEntrada.Enabled = ((((CondicoesPagamento)frmEsp.cmbCondPag.Combo.SelectedItem).lstParcelas.Count == 1)
                                            || (((CondicoesPagamento)frmEsp.cmbCondPag.Combo.SelectedItem).lstParcelas.
                                            ToArray()[0].QuantidadeDias != 0)) ? false : true;
            }
            if (!frmEsp.mskEntrada.Enabled)
            {
                frmEsp.mskEntrada.Valor = 0;
            }
            frmEsp.mskEntrada.Refresh();
            CarregaValorTotal();
        }

        private void frmEsp_FormClosed(object sender, FormClosedEventArgs e)
        {
            LimpaTemp();
        }

        /// <summary>
        /// Deletes every file in the executable's folder whose name contains TmpOrcamento; a file
        /// that cannot be deleted, for example one still open, is skipped without a message.
        /// </summary>
        private void LimpaTemp()
        {
            foreach (string s in Directory.GetFiles(Path.GetDirectoryName(Application.ExecutablePath)))
            {
                if (s.Contains("TmpOrcamento"))
                {
                    try
                    {
                        File.Delete(s);
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the colour column out of the selection so its painted background stays visible in
        /// the selected row.
        /// </summary>
        private void dgvItens_SelectionChanged(object sender, EventArgs e)
        {
            if (frmEsp.dgvItens.SelectedCells.Count > 0)
            {
                frmEsp.dgvItens.Rows[frmEsp.dgvItens.SelectedCells[0].RowIndex].Cells["clnCor"].Selected = false;
            }
        }

        /// <summary>
        /// Clicks on headers have negative indices and are ignored. Otherwise the clicked cell
        /// becomes current and the row's bound Item is dragged through Processa.
        /// </summary>
        private void dgvItens_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            frmEsp.dgvItens.CurrentCell = frmEsp.dgvItens[e.ColumnIndex,e.RowIndex];
            //verifica se há alguma linha selecionada
            if (((DataGridView)sender).SelectedCells != null && ((DataGridView)sender).SelectedCells.Count > 0)
            {
                Processa(((DataGridView)sender).Rows[((DataGridView)sender).SelectedCells[0].RowIndex].DataBoundItem);
            }
        }

        /// <summary>
        /// Colours the clnCor cell of each row by the item type, mapping the type ids read from
        /// parameters to fixed colours and using black for any other type. Row i is coloured from
        /// bsListItens[i], relying on grid rows and binding-source entries sharing the same order.
        /// </summary>
        private void dgvItens_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // CellPainting fires for every cell, so the colouring runs once: if row 0 already has
            // a colour the loop has run before. An empty grid has nothing to colour.
            if (frmEsp.dgvItens.Rows.Count == 0 || frmEsp.dgvItens["clnCor", 0].Style.BackColor != System.Drawing.Color.Empty) //Valida se o método já colocou as cores no grid, caso sim, não executa.
            {
                return;
            }
            // Lesson and course types share purple; the others each have their own colour.
            for (int i = 0; i < frmEsp.bsListItens.Count; i++)
            {
                if (((blCnhSystem.Item)frmEsp.bsListItens[i]).TipoItem.ID.ToString() == ID_TIPO_ITENS_TAXA)
                {
                    frmEsp.dgvItens["clnCor", i].Style.BackColor = Color.Green;
                }
                else if (((blCnhSystem.Item)frmEsp.bsListItens[i]).TipoItem.ID.ToString() == ID_TIPO_ITENS_DOCUMENTOS)
                {
                    frmEsp.dgvItens["clnCor", i].Style.BackColor = Color.Blue;
                }
                else if (((blCnhSystem.Item)frmEsp.bsListItens[i]).TipoItem.ID.ToString() == ID_TIPO_ITENS_EXAMES)
                {
                    frmEsp.dgvItens["clnCor", i].Style.BackColor = Color.Brown;
                }
                else if (((blCnhSystem.Item)frmEsp.bsListItens[i]).TipoItem.ID.ToString() == ID_TIPO_ITENS_CONTRATO)
                {
                    frmEsp.dgvItens["clnCor", i].Style.BackColor = Color.DeepSkyBlue;
                }
                else if (((blCnhSystem.Item)frmEsp.bsListItens[i]).TipoItem.ID.ToString() == ID_TIPO_ITENS_AULA
                || ((blCnhSystem.Item)frmEsp.bsListItens[i]).TipoItem.ID.ToString() == ID_TIPO_ITENS_CURSO)
                {
                    frmEsp.dgvItens["clnCor", i].Style.BackColor = Color.Purple;
                }
                else if (((blCnhSystem.Item)frmEsp.bsListItens[i]).TipoItem.ID.ToString() == ID_TIPO_ITENS_MATERIAIS_DIDATICOS)
                {
                    frmEsp.dgvItens["clnCor", i].Style.BackColor = Color.Yellow;
                }
                else if (((blCnhSystem.Item)frmEsp.bsListItens[i]).TipoItem.ID.ToString() == ID_TIPO_ITENS_ITEM_COMPLEMENTAR)
                {
                    frmEsp.dgvItens["clnCor", i].Style.BackColor = Color.Orange;
                }
                else if (((blCnhSystem.Item)frmEsp.bsListItens[i]).TipoItem.ID.ToString() == ID_TIPO_ITENS_SIMULADO)
                {
                    frmEsp.dgvItens["clnCor", i].Style.BackColor = Color.Red;
                }
                else
                {
                    frmEsp.dgvItens["clnCor", i].Style.BackColor = Color.Black;
                }
            }
        }

        //Eventos da tela.
        private void btnSalvarArquivo_Click(object sender, EventArgs e)
        {
            // Exports the quote PDF into a folder the user picks, as orcamento.pdf inside it (see
            // GetArquivo), and reports the resulting path.
            string FileName = "";

            System.Windows.Forms.FolderBrowserDialog dialog = new System.Windows.Forms.FolderBrowserDialog(); 
            
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                FileName = GetArquivo(dialog.SelectedPath);
                DialogosCl.Show("Orçamento salvo em: " + FileName, "Sucesso", frm.BackColor, TpDialogo.Info, frm);
            }
        }

        private void Combo_SelectedValueChanged(object sender, EventArgs e)
        {
            CarregaDemonstrativosOrcPadrao();
        }

        /// <summary>
        /// Configures the screen for one of three modes read from frm.parametro. Modelo edits a
        /// reusable template and hides client data, validity, the notes link and every output
        /// button; Padrão builds a quote from a chosen template, hiding service, category, validity
        /// and the item area and showing the template picker with its summary; any other value is
        /// the normal quote editor.
        /// </summary>
        public void AdaptaTelaParametro()
        {
            if (frm.parametro == "Modelo")
            {
                frm.Text = "Modelos de Orçamento";
                frmEsp.grpCliente.Text = "Dados do modelo";
                frmEsp.lblNome.Text = "Decrição";
                frmEsp.pnlDadosExclusivosCliente.Visible = false;

                frmEsp.txtNumeroProcesso.Visible = frmEsp.lblNumeroProcesso.Visible = false;

                frmEsp.lblModeloDeOrcamento.Visible = frmEsp.cmbModeloOrcamento.Visible =
                frmEsp.lblValidade.Visible = frmEsp.mskValidade.Visible = frmEsp.btnCriarCliente.Visible =
                frmEsp.btnEfetivarOrcamento.Visible = frmEsp.btnImprimirTermica.Visible = frmEsp.btnImprimirOrcamento.Visible =
                frmEsp.btnEnviarEmail.Visible = frmEsp.btnSalvarArquivo.Visible = false;

                frmEsp.lnkObservacoes.Visible = false;
            }
            else if (frm.parametro == "Padrão")
            {
                frm.Text = "Orçamento padrão";
                frmEsp.lblServico.Visible = frmEsp.ldrServico.Visible =
                frmEsp.lblValidade.Visible = frmEsp.mskValidade.Visible = 
                frmEsp.lblCategoria.Visible = frmEsp.cmbCategoria.Visible = false;

                frmEsp.pnlInferiorItens.Visible = false;

                frmEsp.pnlDemonstrativoOrcPadrao.Visible = frmEsp.lblModeloDeOrcamento.Visible = frmEsp.cmbModeloOrcamento.Visible = true;

                frmEsp.lnkObservacoes.Visible = true;
            }
            else
            {
                frm.Text = "Orçamentos";
                frmEsp.grpCliente.Text = "Dados do aluno";
                frmEsp.lblNome.Text = "Nome";
                frmEsp.pnlDadosExclusivosCliente.Visible = true;

                frmEsp.lblValidade.Visible = frmEsp.mskValidade.Visible = frmEsp.btnCriarCliente.Visible =
                frmEsp.btnEfetivarOrcamento.Visible = frmEsp.btnImprimirOrcamento.Visible = frmEsp.btnImprimirTermica.Visible =
                frmEsp.btnEnviarEmail.Visible = frmEsp.btnSalvarArquivo.Visible = true;

                frmEsp.lblModeloDeOrcamento.Visible = frmEsp.cmbModeloOrcamento.Visible = false;

                frmEsp.lnkObservacoes.Visible = true;
            }
        }

        private void btnImprimir_Click(object sender, EventArgs e)
        {
            // Both print buttons stay disabled while the document is produced, so a second print
            // cannot start before this one returns.
            frmEsp.btnImprimirOrcamento.Enabled = false;
            frmEsp.btnImprimirTermica.Enabled = false;
            // Loaded here because DefineParametrosPadroes reads the school name, address and phone
            // from usuario.
            usuario = (Usuarios)new MenuBase.UsuariosControl().getById(frm._id_usuario);
            id_modelo_orcamento_padrao = new ModelosControl().GetIdModeloOrcamentoPadrao();
            DateTime dt = Functions.GetDataHoraAtual();
            // The name is TmpOrc plus a 15-digit timestamp; the trailing f adds tenths of a
            // second, so two prints in the same second still get different names unless they fall
            // in the same tenth.
            string FileName = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "TmpOrc" + dt.ToString("yyyyMMddHHmmssf").ToString() + ".doc");
            if (id_modelo_orcamento_padrao > 0)
            {
                modelo_contrato_padrao = new ModelosControl().ModeloOrcamentoPadrao();
                // Configured templates live in the Modelos subfolder of the executable's
                // directory.
                string local = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Modelos"), modelo_contrato_padrao);
                if (!System.IO.File.Exists(local))
                {
                    DialogosCl.Show(String.Format("O arquivo do modelo de orçamento não existe no local indicado na configuração de modelos.\r\n Coloque o arquivo correto no seguinte local:\r\n\"{0}\"\r\n para poder realizar impressões.", local), "Atenção", frm.BackColor, TpDialogo.Info, frm);
                    return;
                }

                TemplateParametros.frmTemplateParametros frmTemplate = new TemplateParametros.frmTemplateParametros();
                frmTemplate.id_modelo = id_modelo_orcamento_padrao;
                frmTemplate.TipoTemplate = "O";
                if (frmTemplate.ShowDialog() == DialogResult.OK)
                {
                    //Parametros do Word
                    flwParametros = frmTemplate.flwParametros;
                    ParametrosComuns = frmTemplate.ParametrosComuns;
                    ParametrosPadroes = frmTemplate.ParametrosPadroes;
                    try
                    {
                        // The empty file is created and closed first, then polled every 400 ms
                        // until nothing holds it open, before Word writes to it.
                        File.Create(FileName).Close();
                        while (OperacoesIO.IsFileOpen(FileName))
                        {
                            System.Threading.Thread.Sleep(400);
                        }
                        PreencheWord(FileName);
                        if (File.Exists(FileName))
                        {
                            Process.Start(FileName);
                            _AlteracaoEspecial = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Errors are told apart by their message text: a range error is reported
                        // as a missing template, a COM class factory failure means Word automation
                        // could not be started, and other errors go to the generic error dialog.
                        if (ex.Message.Contains("O índice e o comprimento devem se referir a um local"))
                        {
                            DialogosCl.Show("O modelo não foi encontrado.", "Atenção", frm.BackColor, TpDialogo.Info, frm);
                        }
                        if (ex.Message.ToUpper().Contains("RETRIEVING THE COM CLASS FACTORY FOR COMPONENT"))
                        {
                            DialogosCl.Show("Verifique se o Microsoft Office está instalado.", "Atenção", frm.BackColor, TpDialogo.Info, frm);
                        }
                        else
                        {
                            dlgErroGenerico dlg = new dlgErroGenerico(ex.Message) ;
                            LayoutHelper.CentralizeOnControl(frm, dlg);
                            dlg.ShowDialog();
                        }
                    }
                }
            }
            else
            {
                modelo_contrato_padrao = "orcamento_padrao.dot";
                flwParametros = null;
                ParametrosComuns = null;
                // Without a configured template every standard parameter name is used, so the
                // built-in document receives every value.
                ParametrosPadroes = Enum.GetNames(typeof(UtilCNHSystem.Enums.TemplateOrcamentoParametrosPadrao));

                try
                {
                    PreencheWord(FileName);
                    if (File.Exists(FileName))
                    {
                        Process.Start(FileName);
                        _AlteracaoEspecial = true;
                    }
                }
                catch (Exception ex)
                {
                    if (ex.Message.ToUpper().Contains("RETRIEVING THE COM CLASS FACTORY FOR COMPONENT"))
                    {
                        DialogosCl.Show("Verifique se o Microsoft Office está instalado.", "Atenção", frm.BackColor, TpDialogo.Info, frm);
                    }
                    else
                    {
                        dlgErroGenerico dlg = new dlgErroGenerico(ex.Message);
                        LayoutHelper.CentralizeOnControl(frm, dlg);
                        dlg.ShowDialog();
                    }
                }
            }
            // The buttons come back once either branch has finished, whether or not a document was
            // produced.
            frmEsp.btnImprimirOrcamento.Enabled = true;
            frmEsp.btnImprimirTermica.Enabled = true;

            //Insere no Banco de dados a Entrega do Termo de Ciência Pessoalmente
            new EntregaOrcamentosControl().write(new EntregaOrcamentos { DataHoraEntrega = Functions.GetDataHoraAtual(), IDOrcamentos = obj.GetPK(), Tipo = 'I' });
        }

        private void PreencheWord(string filename)
        {
            WordManager manager = new WordManager();
            string[] combinedParameters;
            object[] combinedObjectsParam;
            // The arrays are sized by all controls in the panel; only CRIARTextBox controls fill a
            // slot, so any other control leaves a null name and value at the end.
            string[] prop = new string[flwParametros == null ? 0 : flwParametros.Controls.Count];
            string[] valorProp = new string[flwParametros == null ? 0 : flwParametros.Controls.Count];
            if (flwParametros != null)
            {
                int i = 0; 
                foreach (Control c in flwParametros.Controls)
                {
                    if (c.GetType() == typeof(CRIARTextBox))
                    {
                        // The control's name minus _txt becomes the parameter: a box named
                        // cidade_txt yields @_cidade, with its trimmed text as the value.
                        prop[i] = "@_" + c.Name.Replace("_txt", "").Trim();
                        valorProp[i] = c.Text.Trim();
                        i++;
                    }
                }
            }
            // This must run before the item table is built: DefineParametrosPadroes reloads obj
            // from the form and then replaces lstValItensRes with a list without AULA-type items,
            // so whenever standard parameters exist the table below lists only the remaining
            // items.
            object[] propV = DefineParametrosPadroes();
            // Custom parameters come first and standard ones after them; with 2 custom and 3
            // standard, indices 0 and 1 come from prop and 2 to 4 from ParametrosPadroes with @_
            // added.
            combinedParameters = new string[prop.Length + ParametrosPadroes.Length];
            combinedObjectsParam = new object[valorProp.Length + propV.Length];
            for (int i = 0; i < prop.Length + ParametrosPadroes.Length; i++)
            {
                if (i < prop.Length)
                {
                    combinedParameters[i] = prop[i];
                    combinedObjectsParam[i] = valorProp[i];
                }
                else
                {
                    combinedParameters[i] = "@_" + ParametrosPadroes[i - prop.Length];
                    combinedObjectsParam[i] = propV[i - prop.Length];
                }
            }

            // The first line is the column header, whose format arguments are ignored because it
            // has no placeholders; each item then yields product;quantity;R$unit;R$total with two
            // decimals.
            List<string> lstTabelaItens = new List<string>();

            double somaTotal = 0;
            foreach (ValoresItensRes lg in ((blCnhSystem.Orcamentos)obj).lstValItensRes)
            {
                if (lstTabelaItens.Count == 0)
                {
                    lstTabelaItens.Add(String.Format("Item;Qtd;Vlr Unitário;Vlr Total", lg.Produto, lg.Quantidade, String.Format("{0:0.00}", lg.ValorUnitario, 2), String.Format("{0:0.00}", lg.ValorTotal)));
                    lstTabelaItens.Add(String.Format("{0};{1};R${2};R${3}", lg.Produto, lg.Quantidade, String.Format("{0:0.00}", lg.ValorUnitario, 2), String.Format("{0:0.00}", "" + String.Format("{0:0.00}", lg.ValorTotal, 2) + "")));
                }
                else
                {
                    lstTabelaItens.Add(String.Format("{0};{1};R${2};R${3}", lg.Produto, lg.Quantidade, String.Format("{0:0.00}", lg.ValorUnitario, 2), String.Format("{0:0.00}", "" + String.Format("{0:0.00}", lg.ValorTotal, 2) + "")));
                }                
                somaTotal += lg.ValorTotal;
            }

            try
            {
                manager.PreencheWord(combinedParameters, combinedObjectsParam, modelo_contrato_padrao, filename, lstTabelaItens, null);
            }
            catch (Exception ex)
            {
                // The message text decides the notice: template not found, output file held open
                // elsewhere, Word automation unavailable, or the generic error dialog.
                if ((ex.Message.ToUpper().Contains("ENCONTRADO")) || (ex.Message.ToUpper().Contains("ENCONTRAR")))
                {
                    DialogosCl.Show("O modelo não foi encontrado no local indicado.", "Atenção", frm.BackColor, TpDialogo.Info, frm);
                }
                else if (ex.Message.StartsWith("O Word não pode salvar este arquivo porque", StringComparison.Ordinal))
                {
                    DialogosCl.Show("O Word não pode salvar este arquivo porque ele está aberto em outro local.", "Atenção", frm.BackColor, TpDialogo.Info, frm);
                }
                else if (ex.Message.ToUpper().Contains("RETRIEVING THE COM CLASS FACTORY FOR COMPONENT"))
                {
                    DialogosCl.Show("Verifique se o Microsoft Office está instalado.", "Atenção", frm.BackColor, TpDialogo.Info, frm);
                }
                else
                {
                    dlgErroGenerico dlg = new dlgErroGenerico(ex.Message);
                    LayoutHelper.CentralizeOnControl(frm, dlg);
                    dlg.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Logged-in system user, reloaded before printing and in CarregaObjeto; the auto_escola,
        /// endereco_cfc and telefone_cfc values are read from it.
        /// </summary>
        private Usuarios usuario;
        /// <summary>
        /// Produces one value per name in ParametrosPadroes, in the same order, after reloading obj
        /// from the form and summing the line items into several totals. Names the switch does not
        /// handle leave null at their position, and an empty name list returns an empty array. As a
        /// side effect obj.lstValItensRes is replaced by a copy without AULA-type items.
        /// </summary>
        private object[] DefineParametrosPadroes()
        {
            if (ParametrosPadroes.Length > 0)
            {
                object[] ParametrosPadroesValidados = new object[ParametrosPadroes.Length];
                int i = 0;
                #region Nomes dos parametros padroes
                /*
                * Parâmteros:
                *  @_nome
                *  @_atendente
                *  @_data
                *  @_servico_categoria
                *  @_itens                
                *  @_taxas                
                *  @_total_itens
                *  @_total_taxas
                *  @_condicao_pagamento
                *  @_forma_pagamento
                *  @_valor_parcela
                 *  @_total_aulas_teoricas
                 *  @_total_aulas_praticas
                 *  @_total_demais_aulas
                 *  @_total_despesas_exames
                 *  @_qtd_aulas
                 *  @_observacao_orcamento
                 */
                #endregion
                double SomaValor = 0;
                double SomaValorTaxa = 0;
                double SomaValorItem = 0;
                double SomaValorAulasTeoricas = 0;
                double SomaValorAulasPraticas = 0;
                double SomaValorDemaisAulas = 0;
                double SomaValorDespesasExames = 0;
                int QtdAulas = 0;
                // Refreshes obj from the form so items, notes and ids reflect what is on screen.
                CarregaObjeto();
                List<string> Itens = new List<string>();
                List<string> Taxas = new List<string>();

                // Working copy from which AULA-type items are dropped; after the loop it replaces
                // obj.lstValItensRes, which PreencheWord then uses for the item table.
                List<ValoresItensRes> AdicionaLinhasDoc = new List<ValoresItensRes>(((blCnhSystem.Orcamentos)obj).lstValItensRes);
                // Every item counts toward total_itens, and items whose type description is not
                // AULA also count as taxas. Lessons are split by the product's regulated
                // description into theory or legislation course, practical and driving lessons
                // (whose quantities add up to qtd_aulas) and other AULA-type items; category A and
                // B exam expenses get their own sum. Two driving-lesson lines of 10 at 50.00 each
                // give total_aulas_praticas 1000.00 and qtd_aulas 20.
                foreach (ValoresItensRes lg in ((blCnhSystem.Orcamentos)obj).lstValItensRes)
                {
                    //Total
                    Itens.Add(String.Format("Item: {0} \r\nQtd: {1} \r\nVlr Unitário: R${2} \r\nVlr Total: R${3}", 
                        lg.Produto.Descricao, lg.Quantidade, String.Format("{0:0.00}", lg.ValorUnitario, 2), String.Format("{0:0.00}", lg.ValorTotal, 2)));
                    SomaValor = SomaValor + lg.ValorTotal;
                    SomaValorItem += lg.ValorTotal;

                    //Totais separados em taxas e itens
                    if (lg.Produto.TipoItem.Descricao != "AULA") //Se é diferente de aulas entra em taxas, elas que representam as taxas do dvd
                    {
                        Taxas.Add(String.Format("Item: {0} \r\nQtd: {1} \r\nVlr Unitário: R${2} \r\nVlr Total: R${3}", 
                            lg.Produto.Descricao, lg.Quantidade, String.Format("{0:0.00}", lg.ValorUnitario, 2), String.Format("{0:0.00}", lg.ValorTotal, 2)));
                        SomaValorTaxa = SomaValorTaxa + lg.ValorTotal;
                    }
                    else
                    {
                        // Remover se for aula, para não se repetir
                        AdicionaLinhasDoc.Remove(lg);                    
                    }

                    if ((lg.Produto.DescricaoRegulamentada.ToUpper() == "AULA TEÓRICA") || (lg.Produto.DescricaoRegulamentada.ToUpper() == "CURSO DE LEGISLAÇÃO"))
                    {
                        SomaValorAulasTeoricas += lg.ValorTotal;
                    }
                    else if ((lg.Produto.DescricaoRegulamentada.ToUpper() == "AULA PRÁTICA") ||
                        (lg.Produto.DescricaoRegulamentada.ToUpper() == "AULA DIREÇÃO - MOTO") ||
                        (lg.Produto.DescricaoRegulamentada.ToUpper() == "AULA DIREÇÃO - AUTOMÓVEL") ||
                        (lg.Produto.DescricaoRegulamentada.ToUpper() == "AULA DIREÇÃO - ÔNIBUS") ||
                        (lg.Produto.DescricaoRegulamentada.ToUpper() == "AULA DIREÇÃO - CAMINHÃO"))
                    {
                        SomaValorAulasPraticas += lg.ValorTotal;
                        QtdAulas += lg.Quantidade;
                    }
                    else if ((lg.Produto.TipoItem.DescricaoRegulamentada.ToUpper() == "AULA"))
                    {
                        SomaValorDemaisAulas += lg.ValorTotal;
                    }
                    if ((lg.Produto.DescricaoRegulamentada.ToUpper() == "DESPESAS DE EXAME CATEGORIA \"A\"") ||
                        (lg.Produto.DescricaoRegulamentada.ToUpper() == "DESPESAS DE EXAME CATEGORIA \"B\""))
                    {
                        SomaValorDespesasExames += lg.ValorTotal;
                    }
                }
                 ((blCnhSystem.Orcamentos)obj).lstValItensRes = AdicionaLinhasDoc;
                // The printed name is the client's responsible person when the quote is linked to
                // a stored client that has one; otherwise it is the name typed on the form.
                var cliente = ((blCnhSystem.Clientes)new ClientesControl().getById(((blCnhSystem.Orcamentos)obj).IDClientes));
                string NomeCliOrCli = frmEsp.txtNome.Text;
                if ((cliente.IDClientes > 0) && (cliente.NomeResponsavel.Length > 0))
                {
                    NomeCliOrCli = cliente.NomeResponsavel;
                }
                // i advances for every name, handled or not, keeping each value at the index of
                // its name.
                foreach (string s in ParametrosPadroes)
                {
                    switch (s)
                    {
                        case "nome":
                            ParametrosPadroesValidados[i] = NomeCliOrCli;
                            break;
                        case "atendente":
                            ParametrosPadroesValidados[i] = new OperadoresControl().GetLoginByidOper(frmEsp._id_oper_logado).NOME;
                            break;
                        case "data":
                            // data is today's date in the current culture's short format.
                            ParametrosPadroesValidados[i] = DateTime.Today.ToShortDateString();
                            break;
                        case "servico_categoria":
                            ParametrosPadroesValidados[i] = frmEsp.ldrServico.Descricao.ToString() + " - Categoria: " + frmEsp.cmbCategoria.Combo.Text.ToString();
                            break;
                        case "itens":
                            ParametrosPadroesValidados[i] = Itens;
                            break;
                        case "taxas":
                            ParametrosPadroesValidados[i] = Taxas;
                            break;
                        case "total_itens":
                            ParametrosPadroesValidados[i] = String.Format("{0:0.00}", SomaValor);
                            break;
                        case "total_taxas":
                            ParametrosPadroesValidados[i] = String.Format("{0:0.00}", SomaValorTaxa);
                            break;
                        case "condicao_pagamento":
                            ParametrosPadroesValidados[i] = frmEsp.cmbCondPag.Combo.Text.ToString();
                            break;
                        case "forma_pagamento":
                            ParametrosPadroesValidados[i] = frmEsp.cmbFormaPag.Combo.Text.ToString();
                            break;
                        case "valor_parcela":
                            int intValue = 0;
                            // valor_parcela takes the first character of the condition's text as
                            // the installment count: a condition shown as 3x with MontanteFinal
                            // 900 gives 300.00; if that character is not a digit the whole amount
                            // is printed.
                            if (int.TryParse(frmEsp.cmbCondPag.Combo.Text.Substring(0, 1), out intValue))
                            {
                                ParametrosPadroesValidados[i] = String.Format("{0:0.00}", Math.Round((MontanteFinal / intValue),2), 2);
                            }
                            else
                            {
                                ParametrosPadroesValidados[i] = String.Format("{0:0.00}", MontanteFinal);
                            }
                            break;
                        case "total_aulas_teoricas":
                            ParametrosPadroesValidados[i] = String.Format("{0:0.00}", SomaValorAulasTeoricas, 2);
                            break;
                        case "total_aulas_praticas":
                            ParametrosPadroesValidados[i] = String.Format("{0:0.00}", SomaValorAulasPraticas, 2);
                            break;
                        case "total_demais_aulas":
                            ParametrosPadroesValidados[i] = String.Format("{0:0.00}", SomaValorDemaisAulas, 2);
                            break;
                        case "total_despesas_exames":
                            ParametrosPadroesValidados[i] = String.Format("{0:0.00}", SomaValorDespesasExames, 2);
                            break;
                        case "auto_escola":
                            ParametrosPadroesValidados[i] = usuario.NOME;
                            break;
                        case "condicoes_pagamento":
                            // condicoes_pagamento builds dlgCondicoesPgto without showing it, only
                            // to generate the condition lines from obj's down payment and interest
                            // and the latest discounted amount.
                            List<string> condicoes = new dlgCondicoesPgto()
                            {
                                entrada = ((blCnhSystem.Orcamentos)obj).Entrada,
                                MontanteFinalMenosDesconto = MontanteFinalMenosDesconto,
                                JurosMes = ((blCnhSystem.Orcamentos)obj).JurosMes
                            }.GeraCondicoes();
                            ParametrosPadroesValidados[i] = condicoes;
                            break;
                        case "endereco_cfc":
                            ParametrosPadroesValidados[i] = "Endereço: " + usuario.ENDERECO + " " + usuario.NUMERO + "\r" + usuario.BAIRRO
                                                                + " " + ((Municipio)new MunicipioControl().getById(usuario.ID_MUNICIPIOS))._Municipio + "/" + usuario.UF
                                                                + " CEP: " + Formatacoes.FormataCep(usuario.CEP);
                            break;
                        case "telefone_cfc":
                            // Phones of at least 10 characters are formatted from the first ten,
                            // so 1234567890 becomes (12) 3456-7890; shorter ones print empty.
                            ParametrosPadroesValidados[i] = usuario.TELEFONE.Length >= 10 ? "(" + usuario.TELEFONE.Substring(0, 2) + ") "
                                                                + usuario.TELEFONE.Substring(2, 4) + "-" + usuario.TELEFONE.Substring(6, 4) : "";
                            break;
                        case "qtd_aulas":
                            // qtd_aulas is passed as an int, not as text.
                            ParametrosPadroesValidados[i] = QtdAulas;
                            break;
                        case "observacao_orcamento":
                            ParametrosPadroesValidados[i] = ((blCnhSystem.Orcamentos)obj).Observacoes;
                            break;
                        default:
                            break;
                    }
                    i++;
                }
                return ParametrosPadroesValidados;
            }
            else
            {
                return new string[0];
            }
        }
        /// <summary>
        /// Removes every checked row. The stored positions are 1-based checkbox positions, and the
        /// checkbox is the first of the row's seven controls; rows are removed from the highest
        /// position down, so positions still to be processed keep pointing at the same controls.
        /// </summary>
        private void btnExcluirSelecionados_Click(object sender, EventArgs e)
        {
            int Index = -1;
            int Total = 0;
            int Linha = 0;
            if (IndicesDeletar.Count > 0)
            {
                _AlteracaoEspecial = true;
            }
            // The item count drops by the number of checked rows before any removal.
            AtualizaQuantidadeTotalItens(IndicesDeletar.Count, false);
            IndicesDeletar.Sort();
            IndicesDeletar.Reverse();  //Inverte os itens para começar a excluir de baixo para cima e não usar mais métodos de Sort.
            foreach (int v in IndicesDeletar)
            {
                // Row number of the checkbox, the ceiling of its position over the column count.
                // With seven columns and six header panels the first row's checkbox is at position
                // 7, giving row 1, and the second's at 14, giving row 2, so MylstItens[Linha - 1]
                // is that row's item.
                Linha = int.Parse(Math.Ceiling(double.Parse(v.ToString()) / double.Parse(frmEsp.tblGrid.ColumnCount.ToString())).ToString());
                Total = 30;
                // Deletes the seven controls from index v-1 to v+5, last first; v = 7 removes
                // indices 12 down to 6.
                for (int i = 6; i >= 0; i-- )
                {
                    Index = (v - 1) + i;                    
                    frmEsp.tblGrid.Controls.RemoveAt(Index);
                }
                // The list entry, the row count and the 30-pixel height set by InsereLinha are
                // removed together with the controls.
                MylstItens.RemoveAt(Linha - 1);
                frmEsp.tblGrid.RowCount = frmEsp.tblGrid.RowCount - 1;
                frmEsp.tblGrid.Height = frmEsp.tblGrid.Height - Total;
            }
            // Cleared after processing; the checkboxes have been removed, so no stale position
            // survives.
            IndicesDeletar.Clear();
            CarregaValorTotal();
        }

        /// <summary>
        /// Filters the items by case-insensitive substring of Descricao, always starting from the
        /// full lstItens loaded in InitData, so an empty filter shows everything again.
        /// </summary>
        private void txtFiltroItens_txtChanged(object sender, EventArgs e)
        {
            frmEsp.bsListItens.DataSource = lstItens.FindAll(c => c.Descricao.ToLower().Contains(frmEsp.txtFiltroItens.Text.ToLower()));
        }

        /// <summary>
        /// Same filter for packages over the full lstPacotes.
        /// </summary>
        private void txtFiltroPacotes_txtChanged(object sender, EventArgs e)
        {
            frmEsp.lstPacotes.DataSource = lstPacotes.FindAll(c => c.Descricao.ToLower().Contains(frmEsp.txtFiltroPacotes.Text.ToLower()));
        }
        /// <summary>
        /// Mostra um tooltip caso o texto seja maior que o container que o exibe.
        /// </summary>
        private void lstPacotes_MouseMove(object sender, MouseEventArgs e)
        {
            // Finds the entry under the pointer and, when its text measured in the list's font is
            // wider than the list, shows the whole text as a tooltip; IndexFromPoint gives -1 off
            // any entry, which the range check filters out.
            if (sender is ListBox)
            {
                ListBox lst = (ListBox)sender;
                System.Drawing.Point point = new System.Drawing.Point(e.X, e.Y);
                int x = lst.IndexFromPoint(point);
                if ((x >= 0) && (x < lst.Items.Count))
                {
                    string text = ((Pacotes)lst.Items[x]).GetDescription();
                    int largura = Util.Util.ParseInt(Math.Round(graph.MeasureString(text, lst.Font).Width, 0).ToString());
                    if (largura > lst.Width)
                    {
                        //Adicionando o Tooltip
                        ttlstBox.SetToolTip(lst, text);
                    }
                }
            }
        }
        /// <summary>
        /// Mostra um tooltip caso o texto seja maior que o container que o exibe.
        /// </summary>
        private void lstItens_MouseMove(object sender, MouseEventArgs e)
        {
            // Same width test as lstPacotes_MouseMove, using each Item's DescricaoTipo as the
            // text.
            if (sender is ListBox)
            {
                ListBox lst = (ListBox)sender;
                System.Drawing.Point point = new System.Drawing.Point(e.X, e.Y);
                int x = lst.IndexFromPoint(point);
                if ((x >= 0) && (x < lst.Items.Count))
                {
                    string text = ((Item)lst.Items[x]).DescricaoTipo;
                    int largura = Util.Util.ParseInt(Math.Round(graph.MeasureString(text, lst.Font).Width, 0).ToString());
                    if (largura > lst.Width)
                    {
                        //Adicionando o Tooltip
                        ttlstBox.SetToolTip(lst, text);
                    }
                }
            }
        }

        /// <summary>
        /// Evento do botão que efetiva o processo a partir do orçamento.
        /// </summary>
        private void btnEfetivarOrcamento_Click(object sender, EventArgs e)
        {
            // Turns the quote into a process. If one already exists for this quote it is opened as
            // it is; otherwise one is built in memory from the quote: client, service, category,
            // one item group with the payment terms, one receivable title per installment, the
            // line items and a tax entry per tax item. A non-zero ReturnId from frmProcessos locks
            // the quote and shows the process number.
            blCnhSystem.Orcamentos Orc = (blCnhSystem.Orcamentos)obj;
            // Refreshes obj from the form; Orc is the same object, so it sees the refreshed
            // values.
            CarregaObjeto();
            // A returned process with key 0 means none exists, which selects the build path.
            Processo proc = new ProcessoControl().GetByIdOrcamento(obj.GetPK());
            if (proc.GetPK() == 0)
            {
                proc = new Processo();
                // A process needs a stored client, so the user is told to create one first.
                if (Orc.IDClientes == 0)
                {
                    DialogosCl.Show("Crie o aluno para efetivar o processo", "Atenção", frm.BackColor, TpDialogo.Info, frm);
                    return;
                }
                proc.Cliente = (blCnhSystem.Clientes)new ClientesControl().getById(Orc.IDClientes);
                proc.Servico = (Servicos)new ServicosControl().getById(Orc.IDServicos);
                proc.ComplementoProc = new ProcessosComplementares { CategoriaPretendida = Orc.CategoriaPretendida };
                proc.IdOrcamentos = obj.GetPK();
                proc.IDUsuarios = Orc.IDUsuarios;
                proc.CategoriaPretendida = Orc.CategoriaPretendida;
                // One item group carries the payment terms copied from the quote: discount type
                // and value, interest, condition, form and down payment.
                ProcessosItensAgrupamento agr = new ProcessosItensAgrupamento { TipoDesconto = Orc.TipoDesconto, Desconto = Orc.Desconto, DataHoraInclusao = Functions.GetDataHoraAtual(), JurosMes = Orc.JurosMes, IDCondicaoPagamento = Orc.IdCondicaoPagamento, IDFormaPagamento = Orc.IdFormaPagamento, FlagAlteracao = true, Entrada = Orc.Entrada };
                // The titles' agent is the client's agent found by CPF, with type C, for the
                // current system user.
                Agentes agentes = new AgentesControl().GetByCpnjCpfUsuariosTp(Orc.Cpf, VariaveisSistema.IdUsuarios, 'C');
                CondicoesPagamento condicao = (CondicoesPagamento)new CondicoesPagamentoControl().getById(Orc.IdCondicaoPagamento);
                FormasPagamento formapagamento = (FormasPagamento)new FormasPagamentoControl().getById(Orc.IdFormaPagamento);
                // The condition and form descriptions are stored with the group.
                agr.DescCond = condicao.Descricao;
                agr.DescForma = formapagamento.Descricao;
                Titulos tit = null;
                List<Titulos> lsttit = new List<Titulos>();
                double ValorParcela = 0;
                // Without a down payment, MontanteFinal, already net of the entry and including
                // interest, is split evenly across all installments and rounded to cents: 900 in 3
                // gives 300.00 each.
                if (condicao.Parcelas > 1)
                {
                    ValorParcela = Math.Round(MontanteFinal / condicao.Parcelas, 2);
                }
                else
                {
                    ValorParcela = MontanteFinal;
                }

                #region Lança Documentos

                // Installments are numbered from 1 to condicao.Parcelas.
                for (int nroParcela = 1; nroParcela <= condicao.Parcelas; nroParcela++)
                {
                    // A down payment whose first parcel is due on day 0 becomes installment 1 at
                    // the Entrada value, and the remaining installments share MontanteFinal. With
                    // 1000 after discount, Entrada 400, no interest and three installments
                    // starting at day 0, MontanteFinal is 600 and the titles are 400, 300 and 300.
                    if (Orc.Entrada > 0 && nroParcela == 1 && (condicao.lstParcelas.ToArray()[0].QuantidadeDias == 0))
                    {
                        tit = new Titulos();
                        tit.Parcela = nroParcela;
                        tit.IdFormasPagamento = Orc.IdFormaPagamento;
                        tit.ValorDocumento = Orc.Entrada;
                        tit.ChaveOrigem = "prc";
                        tit.IDAgentes = agentes.IDAGENTES;
                        tit.IDCentroCusto = CENTRO_CUSTO_PADRAO_R_PROCESSO;
                        tit.DataEmissao = DateTime.Now;
                        tit.DataVencimento = DateTime.Now.AddDays(condicao.lstParcelas.ToArray()[0].QuantidadeDias);
                        tit.Tipo = 'R';
                        tit.IDUsuarios = VariaveisSistema.IdUsuarios;
                        tit.Gerado = 'N';
                        tit.Imprimir = 'N';
                        lsttit.Add(tit);
                        if (condicao.Parcelas > 1)
                        {
                            ValorParcela = Math.Round(MontanteFinal / (condicao.Parcelas - 1), 2);
                        }
                        else
                        {
                            ValorParcela = MontanteFinal;
                        }
                    }
                    else
                    {
                        tit = new Titulos();
                        tit.Parcela = nroParcela;
                        tit.IdFormasPagamento = Orc.IdFormaPagamento;
                        tit.ValorDocumento = ValorParcela;
                        tit.ChaveOrigem = "prc";
                        tit.IDAgentes = agentes.IDAGENTES;
                        tit.IDCentroCusto = CENTRO_CUSTO_PADRAO_R_PROCESSO;
                        tit.DataEmissao = DateTime.Now;
                        // The due date is today plus the days of the condition parcel whose
                        // NumeroParcela equals this installment, so the condition must define
                        // every number from 1 to Parcelas.
                        tit.DataVencimento = DateTime.Now.AddDays(condicao.lstParcelas.First(s => s.NumeroParcela == nroParcela).QuantidadeDias);
                        tit.Tipo = 'R';
                        tit.IDUsuarios = VariaveisSistema.IdUsuarios;
                        tit.Gerado = 'N';
                        tit.Imprimir = 'N';
                        lsttit.Add(tit);
                    }
                }
                #endregion

                agr.titAgr = lsttit;
                foreach (ValoresItensRes lg in Orc.lstValItensRes)
                {
                    int IdTipoItem = lg.Produto.TipoItem.ID;                   
                    
                    // Tax items also become ProcessosTaxas entries carrying the line's agent.
                    if (IdTipoItem.ToString() == ID_TIPO_ITENS_TAXA)
                    {
                        ProcessosTaxas pt = new ProcessosTaxas { Alterou = true, DataHoraInclusao = Functions.GetDataHoraAtual(), IDAgentes = lg.IdAgentes, IDClientes = Orc.IDClientes, IDItens = lg.IdItem };
                        proc.TaxasProcessos.Add(pt);
                    }

                    // Every item, tax or not, enters the group with its unit price after the line
                    // discount.
                    agr.Itens.Add(new ProcessosItens(){ IDItens = lg.IdItem, Quantidade = lg.Quantidade, ValorUnitario = ValoresItensRes.CalculaDesconto(lg.ValorUnitario,lg.Desconto), FlagAlteracao = true, IdPacotesItens = lg.IdPacotesItens});
                }

                BindingList<ProcessosItensAgrupamento> agrs = new BindingList<ProcessosItensAgrupamento>();
                agrs.Add(agr);
                proc.ItensAgrupamentos = agrs;
            }
            // Either the stored process or the one built above is shown modally.
            Processos.frmProcessos frmProc = new Processos.frmProcessos(proc);

            frmProc.id_programa = this.frm.id_programa;
            frmProc._id_usuario = this.frm._id_usuario;
            frmProc._id_oper_logado = this.frm._id_oper_logado;
            frmProc.BackColor = this.frm.BackColor;
            frmProc.StartPosition = FormStartPosition.CenterScreen;
            frmProc.top = 455;
            frmProc.ShowDialog();
            // ReturnId 0 means no process came back; the quote stays editable.
            if (frmProc.ReturnId != 0)
            {
                frmEsp.btnEfetivarOrcamento.Text = "Visualizar processo";
                Processo proctemp = new Processo();
                proctemp = (Processo)new ProcessoControl().getById(frmProc.ReturnId);
                // The process number is shown zero-padded to 10 digits, so 42 becomes 0000000042.
                frmEsp.txtNumeroProcesso.Text = proctemp.IDProcesso.ToString().PadLeft(10, '0'); 
                AtualizaEnable(false);
            }
            else
            {
                frmEsp.btnEfetivarOrcamento.Text = "Efetivar processo";
                AtualizaEnable(true);
            }
        }

        /// <summary>
        /// Metodo que atualiza efetivamente os enables de Item para seus filhos (GroupBox, Children, etc)
        /// </summary>
        /// <param name="Enable"></param>
        public void AtualizaEnable(bool Enable)
        {
            // The chained assignment also stores the value in Editable, which gates drops and the
            // enabled state of controls in later rows; then every control already in tblGrid
            // follows.
            frmEsp.txtNome.Enabled = frmEsp.mskCpf.Enabled = frmEsp.txtEmail.Enabled = frmEsp.mskDtNasc.Enabled = frmEsp.mskValidade.Enabled = frmEsp.ldrServico.Enabled = 
            frmEsp.cmbCategoria.Enabled = frmEsp.mskJuros.Enabled = frmEsp.grpDesconto.Enabled = frmEsp.cmbCondPag.Enabled = frmEsp.cmbFormaPag.Enabled = frmEsp.txtTelefone.Enabled = 
            Editable = Enable;

            for (int i = 0; i < frmEsp.tblGrid.Controls.Count; i++)
            {
                frmEsp.tblGrid.Controls[i].Enabled = Enable;
            }
        }

        /// <summary>
        /// Links the quote to a client. With no client yet, a client with the typed CPF is looked
        /// up first; if one exists the user may link it, and in that case the client form is not
        /// opened. Otherwise the form data fill a client, new clients also get the phone as
        /// principal contact and the e-mail, the Clientes form opens on it, and a returned id links
        /// that client. A linked quote then has its client data updated through OrcamentosControl
        /// and the form shows the client's name, CPF and birth date.
        /// </summary>
        private void btnCriarCliente_Click(object sender, EventArgs e)
        {
            ClientesControl cliControl = new ClientesControl();
            blCnhSystem.Clientes cli = (blCnhSystem.Clientes)cliControl.getById(((blCnhSystem.Orcamentos)obj).IDClientes);
            blCnhSystem.Clientes cliNew;
            bool clienteExistente = false;
            if (cli.GetPK() == 0)
            {
                cliNew = cliControl.GetByCPF(frmEsp.mskCpf.Text, true);
                if (cliNew.GetPK() != 0)
                {
                    dlgCliExistente dlg = new dlgCliExistente(cliNew)
                    {
                        BackColor = frm.BackColor,
                        StartPosition = FormStartPosition.CenterScreen
                    };
                    // Answering No leaves the quote unlinked, and the client form is still
                    // skipped.
                    if (dlg.ShowDialog() == DialogResult.Yes)
                    {
                        ((blCnhSystem.Orcamentos)obj).IDClientes = cliNew.GetPK();
                        // The existing client's name, CPF and birth date are copied into cli
                        // because the form is refreshed from cli further down.
                        cli.Inscricao = cliNew.Inscricao;
                        cli.Nascimento = cliNew.Nascimento;
                        cli.Nome = cliNew.Nome;
                    }
                    clienteExistente = true;
                }
            }
            if (!clienteExistente)
            {
                cli.Nome = frmEsp.txtNome.Text;
                cli.Inscricao = frmEsp.mskCpf.Text;
                cli.Nascimento = Util.Util.ParseDateTime(frmEsp.mskDtNasc.Text);

                if (cli.GetPK() == 0)
                {
                    // Contacts are added only for clients not stored yet; blank phone or e-mail
                    // fields add nothing.
                    if (frmEsp.txtTelefone.Text != "")
                    {
                        ClientesContatos cliCon = new ClientesContatos { Principal = "S", Tipo = TiposContato.TL, Valor = frmEsp.txtTelefone.Text, DataHoraInclusao = DateTime.Now, IDUsuarios = VariaveisSistema.IdUsuarios };
                        cli.Contatos.Add(cliCon);
                    }
                    if (frmEsp.txtEmail.Text != "")
                    {
                        ClientesContatos cliCon = new ClientesContatos { Principal = "N", Tipo = TiposContato.EM, Valor = frmEsp.txtEmail.Text, DataHoraInclusao = DateTime.Now, IDUsuarios = VariaveisSistema.IdUsuarios };
                        cli.Contatos.Add(cliCon);
                    }
                }
                
                // The student screen (Clientes) is a module of its own: opened by name when its DLL is there.
                Type tClientes = Type.GetType("Clientes.frmClientes, Clientes");
                // If the Clientes module cannot be loaded, the method ends here without touching
                // the quote.
                if (tClientes == null) return;
                // The form is created with cli as its constructor argument; dynamic binding
                // resolves the members set below at run time.
                dynamic frmCli = Activator.CreateInstance(tClientes, cli);
                frmCli.id_programa = this.frm.id_programa;
                frmCli._id_usuario = this.frm._id_usuario;
                frmCli._id_oper_logado = this.frm._id_oper_logado;
                frmCli.BackColor = this.frm.BackColor;
                frmCli.StartPosition = FormStartPosition.CenterScreen;
                frmCli.ShowDialog();

                // A cancelled client form returns 0, and the quote keeps its current client.
                if (frmCli.ReturnId != 0)
                {
                    ((blCnhSystem.Orcamentos)obj).IDClientes = frmCli.ReturnId;
                    cli = (blCnhSystem.Clientes)cliControl.getById(frmCli.ReturnId);
                }
            }

            // Reached for newly created and existing clients alike, once the quote holds a client
            // id.
            if (((blCnhSystem.Orcamentos)obj).IDClientes != 0)
            {
                ((OrcamentosControl)objControl).AtualizaDadosCliente(((blCnhSystem.Orcamentos)obj).IDClientes, obj.GetPK());
                frmEsp.txtNome.Text = cli.Nome;
                frmEsp.mskCpf.Text = cli.Inscricao;
                // Birth date shown as dd/MM/yyyy.
                frmEsp.mskDtNasc.Text = cli.Nascimento.ToString("dd/MM/yyyy");
                frmEsp.btnCriarCliente.Text = "Editar aluno";
            }
            // Client fields become read-only once a client is linked.
            AtualizaEnableInfCli();
        }

        /// <summary>
        /// Exports the quote to a PDF and opens the e-mail dialog with it. When the export fails,
        /// GetArquivoAnexo has already shown an alert and returns an empty path, so no dialog
        /// opens.
        /// </summary>
        private void btnEnviarEmail_Click(object sender, EventArgs e)
        {
            string anexo = GetArquivoAnexo();
            if (!string.IsNullOrEmpty(anexo))
            {
                new dlgEnviaEmail(anexo, frm._id_usuario, frmEsp.ldrServico.Descricao, obj.GetPK(), frmEsp.txtEmail.Text)
                {
                    BackColor = frm.BackColor,
                    StartPosition = FormStartPosition.CenterScreen
                }.ShowDialog();
            }
        }

        #region Eventos da tela

        /// <summary>
        /// Validates the CPF and, when it is empty or valid, loads the client with that CPF and
        /// copies its data into the form. An invalid CPF only marks the field with an error and
        /// stops.
        /// </summary>
        private void mskCpf_Leave(object sender, EventArgs e)
        {
            if ((frmEsp.mskCpf.Text == string.Empty) || (Util.Util.ValidaCPF(frmEsp.mskCpf.Text)))
            {
                frmEsp.mskCpf.SetaErro(false,"");
            }
            else
            {
                frmEsp.mskCpf.SetaErro(true, "CPF inválido");
                return;
            }

            ClientesControl cliControl = new ClientesControl();
            // When the lookup returns null, cli keeps its previous value, which starts as the
            // empty Clientes from the constructor, and the quote is linked to that client's id.
            blCnhSystem.Clientes cliMomento = cliControl.GetByCPF(frmEsp.mskCpf.Text, false);
            if (cliMomento != null)
            {
                cli = cliMomento;
            }

            ((blCnhSystem.Orcamentos)obj).IDClientes = cli.IDClientes;
            // Blank client data never overwrites what was typed: name and birth date are replaced
            // only when the client has them.
            frmEsp.txtNome.Text = cli.Nome != "" ? cli.Nome : frmEsp.txtNome.Text;
            // With several principal contacts, the last one enumerated wins.
            foreach (ClientesContatos s in cli.Contatos.Where(a => a.Principal == "S"))
            {
                frmEsp.txtTelefone.Text = s.Valor;
            }
            // Only the newest e-mail contact by id is considered, and only if it is stored (id
            // above 0); the loop stops after it.
            foreach (ClientesContatos s in cli.Contatos.Where(a => a.Tipo == TiposContato.EM).OrderByDescending(a => a.IDClientesContatos))
            {
                if (s.IDClientesContatos > 0)
                {
                    frmEsp.txtEmail.Text = s.Valor;
                }
                break;
            }
            frmEsp.mskDtNasc.Text = cli.Nascimento != DateTime.MinValue ? cli.Nascimento.ToShortDateString() : frmEsp.mskDtNasc.Text;
            
            // The button label tells whether the quote is linked to a stored client.
            if (cli.IDClientes == 0)
            {
                frmEsp.btnCriarCliente.Text = "Criar aluno";
            }
            else
            {
                frmEsp.btnCriarCliente.Text = "Editar aluno";
            }
        }

        /// <summary>
        /// Metodo que recalcula o valor total quando desconto, juros ou entrada forem alterados.
        /// Ocorre pelo Leave dos campos
        /// </summary>
        private void msksTop_Leave(object sender, EventArgs e)
        {
            // Shared Leave handler of the discount, interest and down-payment fields, also called
            // by rdbDescontoChanged_CheckedChanged. Totals are recalculated only when one of the
            // three fields differs from the value stored on obj.
            ProjectControlsCnhSystem.MonetaryTextBox msk = (ProjectControlsCnhSystem.MonetaryTextBox)sender;
            // Sets Valor to its own value, passing it back through the control's setter.
            msk.Valor = msk.Valor;
            if (frm.parametro == "Modelo")
            {
                OrcamentosModelos orcMod = (OrcamentosModelos)obj;
                if (((orcMod.Desconto != frmEsp.mskDesconto.Valor) || (orcMod.JurosMes != frmEsp.mskJuros.Valor) || (orcMod.Entrada != frmEsp.mskEntrada.Valor)))
                {
                    // In Modelo mode obj is refreshed from the form before recalculating, so the
                    // next comparison uses the new values; in the quote modes obj is not refreshed
                    // here and keeps the values of the last load or CarregaObjeto.
                    CarregaObjeto();
                    CarregaValorTotal();
                }                
            }
            else
            {
                blCnhSystem.Orcamentos orc = (blCnhSystem.Orcamentos)obj;
                if ((orc.Desconto != frmEsp.mskDesconto.Valor) || (orc.JurosMes != frmEsp.mskJuros.Valor) || (orc.Entrada != frmEsp.mskEntrada.Valor))
                {
                    CarregaValorTotal();
                }
            }
        }

        private void lstItem_MouseDown(object sender, MouseEventArgs e)
        {
            // Drags the selected package's items through Processa.
            if (((ListBox)sender).SelectedItem != null)
            {
                Processa(((ListBox)sender).SelectedItem);
            }
        }

        /// <summary>
        /// Accepts only a List&lt;ValoresItensRes&gt; payload, the type Processa sends, and only
        /// while the quote is editable.
        /// </summary>
        private void dtgItem_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(List<ValoresItensRes>)) && (Editable))
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// Appends each dropped item unless its product is already listed or it is of the documents
        /// type. Because InsereLinha adds to MylstItens at once, a package holding the same product
        /// twice counts the second as a duplicate. Documents are skipped without counting;
        /// duplicates are counted and reported, a count of 2 giving the plural message.
        /// </summary>
        private void dtgItem_DragDrop(object sender, DragEventArgs e)
        {

            if (e.Data.GetDataPresent(typeof(List<ValoresItensRes>)))
            {
                List<ValoresItensRes> lstValoresRes = (List<ValoresItensRes>)e.Data.GetData(typeof(List<ValoresItensRes>));
                int q = 0;
                foreach (ValoresItensRes item in lstValoresRes)
                {
                    if (!MylstItens.Any(p => p.Produto.ID == item.Produto.ID))
                    {
                        if (item.Produto.TipoItem.ID != Util.Util.ParseInt(ID_TIPO_ITENS_DOCUMENTOS)) //Se for um dos tipos de documento não deve ser inseridos no orçamento, se não incrementa.
                        {
                            _AlteracaoEspecial = true;
                            InsereLinha(item);
                        }
                    }
                    else
                    {
                        q++;
                    }
                }
                if (q > 0)
                {
                    string mensagem;
                    if (q > 1)
                    {
                        mensagem = String.Format("{0} Itens já se encontram na lista.", q);                        
                    }
                    else
                    {
                        mensagem = "O item já se encontra na lista.";
                    }
                    DialogosCl.Show(mensagem, "Atenção", frm.BackColor, TpDialogo.Alerta, frm);                    
                }
                frmEsp.Cursor = Cursors.Default;
            }
            // Scrolls to the bottom so newly appended rows are visible.
            frmEsp.flwDrig.VerticalScroll.Value = frmEsp.flwDrig.VerticalScroll.Maximum;
        }

        private void tblGrid_DragLeave(object sender, EventArgs e)
        {
            frmEsp.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Quantity box: letters, symbols, whitespace and punctuation are swallowed, leaving digits
        /// and control keys such as Backspace.
        /// </summary>
        private void txt1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsLetter(e.KeyChar) || char.IsSymbol(e.KeyChar) || char.IsWhiteSpace(e.KeyChar) || char.IsPunctuation(e.KeyChar))
            {
                e.KeyChar = new char();
                e.Handled = true;
            }
        }
        
        /// <summary>
        /// Quantity edits are parsed with ParseInt into MylstItens[row - 2].Quantidade; the total
        /// label is two controls after the quantity panel.
        /// </summary>
        private void txt1_txtChanged(object sender, EventArgs e)
        {
            CarregaValores(sender, 2, delegate(int p)
            {
                MylstItens[p - 2].Quantidade = Util.Util.ParseInt(((CRIARTextBox)sender).Text);
            });            
        }

        /// <summary>
        /// Unit-price box: the same filter as quantity, but one comma is let through as decimal
        /// separator and a second one is rejected.
        /// </summary>
        private void txt2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((char.IsLetter(e.KeyChar) || char.IsSymbol(e.KeyChar) || char.IsWhiteSpace(e.KeyChar) || char.IsPunctuation(e.KeyChar)) && (e.KeyChar != ','))
            {
                e.KeyChar = new char();
                e.Handled = true;
            }
            else if (e.KeyChar == ',' && ((CRIARTextBox)sender).Text.IndexOf(',') != -1)
            {
                e.KeyChar = new char();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Unit-price edits go into ValorUnitario; the total label is the control right after the
        /// price panel.
        /// </summary>
        private void txt2_txtChanged(object sender, EventArgs e)
        {
            CarregaValores(sender, 1, delegate(int p)
            {
                MylstItens[p - 2].ValorUnitario = ((ProjectControlsCnhSystem.MonetaryTextBox)sender).Valor;
            });
        }

        /// <summary>
        /// On leaving the unit price, a price that after the line's percentage discount falls below
        /// the item's minimum is replaced by that minimum. Price 100 with discount 10 gives 90;
        /// with ValorMin 95 the price is reset to 95.
        /// </summary>
        private void txt2_Leave(object sender, EventArgs e)
        {
            // Row from the parent panel's 1-based position: in the first item row the price panel
            // sits at index 9, position 10, and the ceiling of 10/7 is row 2, so the item is
            // MylstItens[0].
            int pos = frmEsp.tblGrid.Controls.IndexOf(((Control)sender).Parent) + 1;
            int linha = int.Parse(Math.Ceiling(double.Parse(pos.ToString()) / double.Parse(frmEsp.tblGrid.ColumnCount.ToString())).ToString());
            Item it = new Item();
            if (sender is ProjectControlsCnhSystem.MonetaryTextBox)
            {
                if (!VerificaValorMinimo(linha))
                {
                    it = (Item)new ItemControl().getById(MylstItens[linha - 2].IdItem);
                    
                    DialogosCl.Show("O valor mínimo deste item foi ultrapassado.", "Atenção", frm.BackColor, TpDialogo.Alerta, frm);
                    ((ProjectControlsCnhSystem.MonetaryTextBox)sender).Valor = it.ValorMin;
                }
            }
        }

        /// <summary>
        /// Discount box: if the discounted price falls below the item's minimum, the discount is
        /// reset to 0 after a warning. Price 100, minimum 95 and discount 10 give 90, so the
        /// discount goes back to 0.
        /// </summary>
        private void msk_Leave(object sender, EventArgs e)
        {
            int pos = frmEsp.tblGrid.Controls.IndexOf(((Control)sender).Parent) + 1;
            int linha = int.Parse(Math.Ceiling(double.Parse(pos.ToString()) / double.Parse(frmEsp.tblGrid.ColumnCount.ToString())).ToString());
            Item it = new Item();
            if (!VerificaValorMinimo(linha, 0))
            {
                it = (Item)new ItemControl().getById(MylstItens[linha - 2].IdItem);

                DialogosCl.Show("O valor mínimo deste item foi ultrapassado.", "Atenção", frm.BackColor, TpDialogo.Alerta, frm);
                ((ProjectControlsCnhSystem.MonetaryTextBox)sender).Valor = 0;
            }
        }

        /// <summary>
        /// True when the price minus price times Desconto percent is at least the item's ValorMin,
        /// or when the item has no positive minimum. Linha is the 1-based grid row, so the item is
        /// MylstItens[Linha - 2], and its minimum is read fresh from ItemControl.
        /// </summary>
        private bool VerificaValorMinimo(int Linha)
        {
            Item it = new Item();
            it = (Item)new ItemControl().getById(MylstItens[Linha - 2].IdItem);
            //Preco de venda - venda * desconto
            if ((it.ValorMin > (MylstItens[Linha - 2].ValorUnitario - (MylstItens[Linha - 2].ValorUnitario * (MylstItens[Linha - 2].Desconto * 0.01)))) && (it.ValorMin > 0))
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Same test as the overload above; msk_Leave calls this one.
        /// </summary>
        private bool VerificaValorMinimo(int Linha, int Valor)
        {
            Item it = new Item();
            it = (Item)new ItemControl().getById(MylstItens[Linha - 2].IdItem);
            //Preco de venda - venda * desconto
            if ((it.ValorMin > (MylstItens[Linha - 2].ValorUnitario - (MylstItens[Linha - 2].ValorUnitario * (MylstItens[Linha - 2].Desconto * 0.01)))) && (it.ValorMin > 0))
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Discount edits go into Desconto; the discount panel sits just before the total label, so
        /// the offset is 0.
        /// </summary>
        private void msk_TextChanged(object sender, EventArgs e)
        {
            CarregaValores(sender, 0, delegate(int p)
            {
                MylstItens[p - 2].Desconto = ((ProjectControlsCnhSystem.MonetaryTextBox)sender).Valor;
            });
        }

        #endregion

        /// <summary>
        /// Records the checkbox's 1-based position in tblGrid: the first item row's checkbox sits
        /// at index 6, so 7 is stored. Each position is kept once and removed again when unchecked.
        /// </summary>
        private void chk_CheckedChanged(object sender, EventArgs e)
        {
            int ixChk = frmEsp.tblGrid.Controls.IndexOf((Control)sender) + 1;            

            if (((CheckBox)sender).Checked)
            {
                if (!IndicesDeletar.Any(p => p == ixChk))
                {
                    IndicesDeletar.Add(ixChk);
                }                
            }
            else
            {
                IndicesDeletar.Remove(ixChk);
            }
        }

        /// <summary>
        /// Método que insere novas linhas na tabela.
        /// </summary>
        /// <param name="lg">Linha a ser incluida</param>
        private void InsereLinha(ValoresItensRes lg)
        {
            // Appends one item row. It adds exactly seven controls to tblGrid in this order:
            // checkbox, product label, quantity panel, price panel, discount panel, total label
            // and supplier panel; all position arithmetic elsewhere relies on this order. The item
            // is added to MylstItens first, so the row's 1-based number minus 2 is its index.
            FlagAlteracao = false;
            MylstItens.Add(lg);
            frmEsp.tblGrid.RowCount++;
            //Chk
            Panel pnlChk = new Panel();
            pnlChk.Dock = DockStyle.Fill;
            pnlChk.Padding = new Padding(0, 0, 0, 0);
            CheckBox chk = new CheckBox();
            chk.Checked = false;
            chk.TabStop = false;
            chk.Dock = DockStyle.Fill;
            chk.Enabled = Editable;
            chk.CheckedChanged += new EventHandler(chk_CheckedChanged);
            // The checkbox goes straight into the grid, unlike the inputs that sit in a docked
            // panel.
            frmEsp.tblGrid.Controls.Add(chk);
            //Produto
            Label lblProduto = new Label();            
            lblProduto.AutoSize = true;
            lblProduto.Text = lg.Produto.Descricao;
            lblProduto.TextAlign = ContentAlignment.MiddleLeft;
            lblProduto.Dock = DockStyle.Fill;
            frmEsp.tblGrid.Controls.Add(lblProduto);
            //Quantidade
            Panel pnlQtd = new Panel();
            pnlQtd.Dock = DockStyle.Fill;
            pnlQtd.Padding = new Padding(0, 0, 0, 0);
            //Maks quantidade
            CRIARTextBox msk = new CRIARTextBox();
            msk.Width = 50;
            msk.txtChanged += new EventHandler(txt1_txtChanged);
            msk.KeyPress += new KeyPressEventHandler(txt1_KeyPress);
            msk.Enabled = Editable;
            msk.Obrigatorio = false;
            pnlQtd.Controls.Add(msk);
            frmEsp.tblGrid.Controls.Add(pnlQtd);
            //Valor Unitario
            Panel pnlVlrUni = new Panel();
            pnlVlrUni.Dock = DockStyle.Fill;
            pnlVlrUni.Padding = new Padding(0, 0, 0, 0);
            //Maks valor
            ProjectControlsCnhSystem.MonetaryTextBox mskVlr = new ProjectControlsCnhSystem.MonetaryTextBox();
            pnlVlrUni.Controls.Add(mskVlr);
            frmEsp.tblGrid.Controls.Add(pnlVlrUni);
            mskVlr.Leave += new EventHandler(txt2_Leave);            
            mskVlr.Obrigatorio = false;
            //Desconto
            Panel pnlDesconto = new Panel();
            pnlDesconto.Dock = DockStyle.Fill;
            pnlDesconto.Padding = new Padding(0, 0, 0, 0);            
            ProjectControlsCnhSystem.MonetaryTextBox msk2 = new ProjectControlsCnhSystem.MonetaryTextBox();
            msk2.BackColor = System.Drawing.Color.White;
            msk2.Cursor = System.Windows.Forms.Cursors.IBeam;
            msk2.Property = null;
            msk2.ReadOnly = false;
            msk2.ScreenTip = "";
            msk2.Size = new System.Drawing.Size(75, 23);
            msk2.TextColor = System.Drawing.Color.Empty;
            msk2.Valor = 0;
            // msk2 is added to the grid and then moved into pnlDesconto further down; adding it to
            // the panel takes it out of tblGrid, so only the panel counts as the row's fifth
            // control.
            frmEsp.tblGrid.Controls.Add(msk2);
            msk2.TamanhoMaximo = 6;
            msk2.Enabled = Editable;
            msk2.Obrigatorio = false;
            msk2.Anchor = AnchorStyles.Top;
            // The discount is set before ValueChanged is attached, so the initial value runs no
            // recalculation.
            msk2.Valor = lg.Desconto;
            msk2.ValueChanged += new EventHandler(msk_TextChanged);
            msk2.Leave += new EventHandler(msk_Leave);
            pnlDesconto.Controls.Add(msk2);
            frmEsp.tblGrid.Controls.Add(pnlDesconto);
            
            Label lblDesconto = new Label();            
            // This label shows the line total and is what CarregaValores rewrites; it is in the
            // grid before the quantity text is set below.
            frmEsp.tblGrid.Controls.Add(lblDesconto);
            
            //Quantidade
            msk.MaxLength = 3;
            
            msk.Enabled = Editable;
            // Set after the total label exists, so a txtChanged raised here finds that label at
            // position + 2.
            msk.Text = lg.Quantidade.ToString();

            //Fornecedor
            Panel pnlFornecedor = new Panel();
            pnlFornecedor.Dock = DockStyle.Fill;
            pnlFornecedor.Padding = new Padding(0, 0, 0, 0);
            Label lblFornecedor = new Label();
            lblFornecedor.AutoSize = true;
            // Supplier column: only tax items show one, taken from the line's agent when set,
            // otherwise from the product's default supplier, or Selecione... when that lookup
            // yields no agent.
            if (lg.IdAgentes > 0)
            {
                if (lg.Produto.TipoItem.ID.ToString() == ID_TIPO_ITENS_TAXA)
                {
                    Agentes agTmp = (Agentes)new AgentesControl().getById(lg.IdAgentes);
                    lblFornecedor.Text = agTmp.GetDescription();
                }
                else
                {
                    lblFornecedor.Text = "";
                }
            }
            else if (lg.IdAgentes == 0)
            {

                if (lg.Produto.TipoItem.ID.ToString() == ID_TIPO_ITENS_TAXA)
                {
                    Agentes agTmp = (Agentes)new AgentesControl().getById(lg.Produto.IdFornecedor);
                    if (agTmp.IDAGENTES > 0)
                    {
                        lblFornecedor.Text = agTmp.GetDescription();
                    }
                    else
                    {
                        lblFornecedor.Text = "Selecione...";
                    }
                }
                else
                {
                    lblFornecedor.Text = "";
                }
            }
            else
            {
                lblFornecedor.Text = "";
            }
            lblFornecedor.Cursor = Cursors.Hand;
            lblFornecedor.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Underline);
            lblFornecedor.TextAlign = ContentAlignment.MiddleLeft;
            lblFornecedor.Dock = DockStyle.Fill;
            lblFornecedor.Click += new EventHandler(LblFornecedorLinha_Click);
            lblFornecedor.Enabled = Editable;
            frmEsp.toolTip1.SetToolTip(lblFornecedor, lblFornecedor.Text);
            // Like msk2, the label moves into pnlFornecedor on the next line, leaving
            // pnlFornecedor as the row's seventh grid control.
            frmEsp.tblGrid.Controls.Add(lblFornecedor);
            pnlFornecedor.Controls.Add(lblFornecedor);
            frmEsp.tblGrid.Controls.Add(pnlFornecedor);
            
            // The price is assigned before ValueChanged is attached, so the initial value runs no
            // recalculation.
            mskVlr.Valor = 0;
            mskVlr.Valor = lg.ValorUnitario;
            mskVlr.KeyPress += new KeyPressEventHandler(txt2_KeyPress);
            mskVlr.ValueChanged += new EventHandler(txt2_txtChanged);
            mskVlr.Dock = DockStyle.Fill;
            mskVlr.Enabled = Editable;
            mskVlr.Obrigatorio = false;
            lblDesconto.AutoSize = true;            
            lblDesconto.TextAlign = ContentAlignment.TopRight;
            // Initial line total formatted as currency in the current culture.
            lblDesconto.Text = string.Format("{0:c}", lg.ValorTotal);

            lblDesconto.Dock = DockStyle.Fill;

            msk2.Dock = DockStyle.Fill;

            // Row controls also accept drops, so items can be dropped anywhere over existing rows.
            msk.AllowDrop = mskVlr.AllowDrop = msk2.AllowDrop = lblProduto.AllowDrop =
            lblDesconto.AllowDrop = true;
            msk.DragDrop += new DragEventHandler(dtgItem_DragDrop);
            mskVlr.DragDrop += new DragEventHandler(dtgItem_DragDrop);
            msk2.DragDrop += new DragEventHandler(dtgItem_DragDrop);
            lblProduto.DragDrop += new DragEventHandler(dtgItem_DragDrop);
            lblDesconto.DragDrop += new DragEventHandler(dtgItem_DragDrop);

            msk.DragEnter += new DragEventHandler(dtgItem_DragEnter);
            mskVlr.DragEnter += new DragEventHandler(dtgItem_DragEnter);
            msk2.DragEnter += new DragEventHandler(dtgItem_DragEnter);
            lblProduto.DragEnter += new DragEventHandler(dtgItem_DragEnter);
            lblDesconto.DragEnter += new DragEventHandler(dtgItem_DragEnter);

            AtualizaQuantidadeTotalItens(1, true);
            if (TamLinha == 0)
            {
                TamLinha = mskVlr.Height + 12;
            }
            // Each row has a fixed 30-pixel height and grows the grid by the same amount, which
            // btnExcluirSelecionados_Click subtracts per removed row.
            frmEsp.tblGrid.RowStyles.Add(new RowStyle { Height = 30F, SizeType = SizeType.Absolute });
            frmEsp.tblGrid.Height += 30;
            FlagAlteracao = true;            
        }

        /// <summary>
        /// Lets the user pick an agent for the row's supplier through the agent search; the label
        /// shows the choice and the line's IdAgentes is updated. The label's parent panel is the
        /// row's seventh control: index 12, position 13, row ceil(13/7) = 2, item MylstItens[0].
        /// </summary>
        private void LblFornecedorLinha_Click(object sender, EventArgs e)
        {
            dlgPesquisa dlg = new dlgPesquisa();
            dlg.IdUsuario = VariaveisSistema.IdUsuarios;
            dlg.IdSistema = VariaveisSistema.IdSistemas;
            dlg.BackColor =  frmEsp.BackColor;
            dlg.Configuracoes = new BlModuloFinanceiro.ConfigPesqs.ConfigPesqAgentes('T',false);
            dlg.StartPosition = FormStartPosition.CenterScreen;

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                Agentes ag = (Agentes)new AgentesControl().getById(dlg.ReturnId);
                ((Label)(sender)).Text = ag.GetDescription();
                int pos = frmEsp.tblGrid.Controls.IndexOf(((Control)sender).Parent) + 1;
                int linha = int.Parse(Math.Ceiling(double.Parse(pos.ToString()) / double.Parse(frmEsp.tblGrid.ColumnCount.ToString())).ToString());               
                int indiceParaDescontar = 2;
                MylstItens[linha - indiceParaDescontar].IdAgentes = dlg.ReturnId;
            }
        }

        /// <summary>
        /// Método que processa o clique e Drag'n'Drop.
        /// </summary>
        /// <param name="value"> Item</param>
        private void Processa(object value)
        {
            // Starts a drag with the items to add: an Item becomes one line with quantity 1, its
            // list price and no discount; a package expands into its item values valid on the
            // current date. DoDragDrop returns only when the drop completes or is cancelled.
            List<ValoresItensRes> lstPctI = new List<ValoresItensRes>();
            if (value is Item)
            {
                ValoresItensRes lg = new ValoresItensRes((Item)value, 1, ((Item)value).Valor, 0, 0, ((Item)value).IdPacotesItens);
                lstPctI.Add(lg);
            }
            else
            {
                Pacotes pct = (Pacotes)value;                
                List<ValoresItensRes> lstValRes = (List<ValoresItensRes>)new ValoresItensResControl().GetValoresPacoteData(pct.GetPK(),CnhSystemUtil.GetDataAtual());
                foreach (ValoresItensRes v in lstValRes)
                {
                    lstPctI.Add(v);
                }
            }

            frm.DoDragDrop(lstPctI, DragDropEffects.Copy);
        }

        /// <summary>
        /// Metodo que carrega o valor total com calculos.
        /// </summary>
        private void CarregaValorTotal()
        {
            // Recomputes the totals from the line items and the top fields. The installment count
            // is the first character of the condition's text, reduced by one when the down-payment
            // field is enabled. The discount comes off the sum, interest is computed over that
            // many periods on what remains after any down payment, and MontanteFinal is the
            // remainder plus interest.
            double SomaDosItens = MylstItens.Sum(p => p.ValorTotal);
            MontanteFinalMenosDesconto = 0;
            double ValorJuros = 0;
            if (obj != null)
            {                
                int parcelas = 1;
                // TryParse sets parcelas to 0 on failure, and the next line raises 0 to 1.
                int.TryParse(frmEsp.cmbCondPag.Combo.Text.Substring(0, 1), out parcelas);
                parcelas = parcelas > 0 ? parcelas : 1;
                parcelas = frmEsp.mskEntrada.Enabled ? parcelas - 1 : parcelas;
                if (SomaDosItens > 0)
                {
                    if (frmEsp.rdbDescontoPorcentagem.Checked)
                    {
                        MontanteFinalMenosDesconto = OperacoesFinanceiras.CalculaDesconto(SomaDosItens, frmEsp.mskDesconto.Valor);
                    }
                    else
                    {
                        // Amount discount: items of 1000 and a discount of 100 leave 900.
                        MontanteFinalMenosDesconto = SomaDosItens - frmEsp.mskDesconto.Valor;
                    }
                    MontanteFinal = MontanteFinalMenosDesconto;
                    // With 900 after discount, an enabled down payment of 300 and a 4x condition,
                    // interest is computed on 600 over 3 periods, and MontanteFinal becomes 600
                    // plus that interest.
                    ValorJuros = OperacoesFinanceiras.CalculaJurosSimples(MontanteFinal - (frmEsp.mskEntrada.Enabled ? frmEsp.mskEntrada.Valor : 0), parcelas, frmEsp.mskJuros.Valor);
                    
                    // The down payment is subtracted whether or not its field is enabled;
                    // cmbCondPag_SelectedIndexChanged zeroes it when it disables the field.
                    MontanteFinalMenosEntrada = MontanteFinal - frmEsp.mskEntrada.Valor;
                    MontanteFinal = MontanteFinalMenosEntrada;
                    MontanteFinal += ValorJuros;                    
                }
            }

            // With no items the label shows 0.
            frmEsp.lblValor.Text = String.Format("{0:c}", SomaDosItens > 0 ? MontanteFinal : 0);
        }

        /// <summary>
        /// Inicia Data
        /// </summary>
        private void InitData()
        {
            // Loads the valid packages that have items and every item except the documents type,
            // ordered by type; the full lists are kept for the text filters.
            frmEsp.lstPacotes.DisplayMember = "Descricao";
            frmEsp.lstPacotes.DataSource = lstPacotes = (List<Pacotes>)new PacotesControl().GetPacotesValidosComItens();
            lstItens = (List<blCnhSystem.Item>)new ItemControl().GetItensOrderByIdTipoItemExcepts(new int[] { Util.Util.ParseInt(ID_TIPO_ITENS_DOCUMENTOS) });
            frmEsp.bsListItens.DataSource = lstItens;
        }

        /// <summary>
        /// Acerto dos grids de acordo com itens.
        /// </summary>
        private void AcertaItens(List<ValoresItensRes> lstPctI)
        {
            // Rebuilds the grid from a list: clears items and controls, resets row count, height
            // and the item counter, re-adds the hidden header cells, then inserts each entry as a
            // row.
            MylstItens.Clear();
            frmEsp.tblGrid.Controls.Clear();
            frmEsp.tblGrid.RowCount = 1;
            frmEsp.tblGrid.Height = TamanhoOriginaltbl;
            // Subtracting the current count from itself resets it to 0; each InsereLinha adds one
            // back.
            AtualizaQuantidadeTotalItens(QuantidadeDeItens, false);
            InsereHeaders();
            ItemControl icontrol = new ItemControl();
            foreach (ValoresItensRes vtmp in lstPctI)
            {
                InsereLinha(vtmp);
            }
        }

        /// <summary>
        /// Metodo generico que carrega valores para calculo na linha.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="PosAdVlTotal"></param>
        /// <param name="FuncCarregaProp"></param>
        private void CarregaValores(object sender, int PosAdVlTotal, CarregaProp FuncCarregaProp)
        {
            // Common handler for edits in a row: finds the row from the sender's parent panel,
            // lets the callback write the value into MylstItens, rewrites that row's total label
            // and recalculates the totals. PosAdVlTotal is the distance from the panel's 1-based
            // position to the total label's index: 2 for quantity, 1 for price, 0 for discount. In
            // the first item row the quantity panel is at index 8, position 9, row 2, and the
            // label at index 11.
            int pos = frmEsp.tblGrid.Controls.IndexOf(((Control)sender).Parent) + 1;
            int linha = int.Parse(Math.Ceiling(double.Parse(pos.ToString()) / double.Parse(frmEsp.tblGrid.ColumnCount.ToString())).ToString());
            FuncCarregaProp(linha);
            int numeroLinhaQuantidade = 2;            
            ((Label)frmEsp.tblGrid.Controls[pos + PosAdVlTotal]).Text = String.Format("{0:c}", MylstItens[linha - numeroLinhaQuantidade].ValorTotal).ToString();
            
            CarregaValorTotal();
            // Edits raised while InsereLinha builds a row are not flagged as changes.
            if (FlagAlteracao)
            {
                _AlteracaoEspecial = true;
            }
        }

        /// <summary>
        /// Adds to or subtracts from the displayed item count.
        /// </summary>
        private void AtualizaQuantidadeTotalItens(int Quantidade, bool Somar)
        {
            if (Somar)
            {
                QuantidadeDeItens += Quantidade;
            }
            else
            {
                QuantidadeDeItens -= Quantidade;
            }
            frmEsp.lblTotalItens.Text = QuantidadeDeItens.ToString();
        }

        /// <summary>
        /// Quote modes only: CPF, name and birth date stay editable while no client is linked and
        /// the quote is editable.
        /// </summary>
        private void AtualizaEnableInfCli()
        {
            if (frm.parametro != "Modelo")
            {
                blCnhSystem.Orcamentos orc = (blCnhSystem.Orcamentos)obj;
                frmEsp.mskCpf.Enabled = frmEsp.txtNome.Enabled = frmEsp.mskDtNasc.Enabled = ((orc.IDClientes == 0 && Editable) || frm.parametro == "Modelo");
            }
        }

        /// <summary>
        /// Padrão mode only: shows the chosen template's items, service, category, payment form and
        /// an installment summary, or dashes when the placeholder with value 0 is selected.
        /// </summary>
        private void CarregaDemonstrativosOrcPadrao()
        {
            if (frm.parametro == "Padrão")
            {
                if ((int)frmEsp.cmbModeloOrcamento.Combo.SelectedValue == 0)
                {
                    frmEsp.lblDVResumoParcelas.Text = frmEsp.lblDVServico.Text = 
                    frmEsp.lblDVCategoria.Text = frmEsp.lblDVFormPag.Text = "--";
                    frmEsp.dtgItensModelo.DataSource = null;
                }
                else
                {
                    OrcamentosModelos orModOrc = (OrcamentosModelos)new OrcamentosModelosControl().getById((int)frmEsp.cmbModeloOrcamento.Combo.SelectedValue);
                    frmEsp.dtgItensModelo.DataSource = orModOrc.lstValItensRes;

                    CondicoesPagamento condPgto = (CondicoesPagamento)new CondicoesPagamentoControl().getById(orModOrc.IDCondicoesPagamento);
                    string Parcelas = string.Format("{0:c}", 0);
                    if (orModOrc.Valor > 0)
                    {
                        if ((orModOrc.Entrada == 0) && (condPgto.Parcelas > 0))
                        {
                            // Template value 900 with 3 installments and no down payment shows
                            // 300.00 per installment.
                            Parcelas = string.Format("{0} de parcela(s) de: R$ ", condPgto.Parcelas) + string.Format("{0:c}", Math.Round((((double)orModOrc.Valor) / ((int)condPgto.Parcelas)), 2));
                        }
                        else if (condPgto.Parcelas > 0)
                        {
                            // With a down payment the amount shown per installment is Valor
                            // divided by one less than Parcelas: 900 with 4 gives 300.00.
                            Parcelas = " Entrada de : " + string.Format("{0:c}", orModOrc.Entrada) + string.Format(" + {0} parcela(s) de: R$ ", (int)condPgto.Parcelas) + string.Format("{0:c}", Math.Round((((double)orModOrc.Valor) / (((int)condPgto.Parcelas) - 1)), 2));
                        }
                        else
                        {
                            // With no installments the text shows one payment of the screen's
                            // current MontanteFinal rather than the template's value.
                            Parcelas = "Uma de " + string.Format("{0:c}", Math.Round(MontanteFinal, 2));
                        }
                    }
                    frmEsp.lblDVResumoParcelas.Text = Parcelas;                    
                    frmEsp.lblDVServico.Text = ((Servicos)new ServicosControl().getById(orModOrc.IDServicos)).GetDescription();
                    frmEsp.lblDVCategoria.Text = orModOrc.CategoriaPretendida;
                    frmEsp.lblDVFormPag.Text = ((FormasPagamento)new FormasPagamentoControl().getById(orModOrc.IDFormasPagamento)).GetDescription();
                }
            }
        }

        /// <summary>
        /// Resets the editor for a new record: a fresh Orcamentos, or OrcamentosModelos in Modelo
        /// mode, empty fields, no items, zeroed amounts and selections, the hidden header cells
        /// re-added, validity 15 days from today, and the output buttons disabled.
        /// </summary>
        protected override void clear(bool LimpaCombos, bool LimpaPictureBox)
        {
            AtualizaOperacaoEditor();
            _AlteracaoEspecial = false;
            obj = frm.parametro != "Modelo" ? new blCnhSystem.Orcamentos() : (busMaster) new OrcamentosModelos();
            frmEsp.txtNumeroProcesso.Text = string.Empty;
            frmEsp.txtNome.Text = string.Empty;
            frmEsp.ldrServico.Clear();
            frmEsp.mskCpf.Text = string.Empty;
            frmEsp.txtEmail.Text = string.Empty;
            frmEsp.txtTelefone.Text = string.Empty;
            frmEsp.mskDtNasc.Text = string.Empty;
            // Items are cleared before CarregaValorTotal so the total label drops to 0.
            MylstItens.Clear();
            CarregaValorTotal();
            frmEsp.tblGrid.Controls.Clear();
            frmEsp.tblGrid.RowCount = 1;
            frmEsp.tblGrid.Height = TamanhoOriginaltbl;
            frmEsp.btnCriarCliente.Text = "Criar aluno";
            frmEsp.btnEfetivarOrcamento.Text = "Efetivar processo";
            // Subtracting the count from itself zeroes it.
            AtualizaQuantidadeTotalItens(QuantidadeDeItens, false);
            // SelectedValue 0 selects the Selecione... placeholders.
            frmEsp.cmbCondPag.Combo.SelectedValue = 0;
            frmEsp.cmbFormaPag.Combo.SelectedValue = 0;
            CarregaDemonstrativosOrcPadrao();
            frmEsp.mskJuros.Valor = 0;
            frmEsp.mskDesconto.Valor = 0;
            frmEsp.mskEntrada.Valor = 0;
            
            frmEsp.cmbModeloOrcamento.Combo.SelectedValue = 0;

            MontanteFinal = 0;
            MontanteFinalMenosDesconto = 0;
            MontanteFinalMenosEntrada = 0;
            // Headers are re-added after Controls.Clear so item rows start at index 6 again.
            InsereHeaders();
            // Default validity: the current date plus 15 days, written as dd/MM/yyyy.
            frmEsp.mskValidade.Text = CnhSystemUtil.GetDataAtual().Date.AddDays(15).ToString("dd/MM/yyyy");
            frmEsp.btnEfetivarOrcamento.Enabled = frmEsp.btnImprimirOrcamento.Enabled = 
            frmEsp.btnEnviarEmail.Enabled = frmEsp.btnSalvarArquivo.Enabled = frmEsp.btnCriarCliente.Enabled = false;
            AtualizaEnableInfCli();
            AtualizaEnable(true);
            frmEsp.cmbCategoria.Combo.SelectedIndex = 0;
            IndicesDeletar.Clear();
        }

        /// <summary>
        /// Adds the header row as six hidden panels, the last spanning two columns. They occupy
        /// tblGrid indices 0 to 5, so the first item's checkbox lands at index 6, and every
        /// position-to-row calculation relies on that.
        /// </summary>
        private void InsereHeaders()
        {
            Panel fundoText = new Panel();
            fundoText.BackColor = System.Drawing.Color.FromArgb(96, 175, 254);
            fundoText.Dock = DockStyle.Fill;
            fundoText.Visible = false;
            frmEsp.tblGrid.Controls.Add(fundoText);

            Panel fundoText2 = new Panel();
            fundoText2.BackColor = System.Drawing.Color.FromArgb(96, 175, 254);
            fundoText2.Dock = DockStyle.Fill;
            fundoText2.Visible = false;
            frmEsp.tblGrid.Controls.Add(fundoText2);

            Panel fundoText3 = new Panel();
            fundoText3.BackColor = System.Drawing.Color.FromArgb(96, 175, 254);
            fundoText3.Dock = DockStyle.Fill;
            fundoText3.Visible = false;
            frmEsp.tblGrid.Controls.Add(fundoText3);

            Panel fundoText4 = new Panel();
            fundoText4.BackColor = System.Drawing.Color.FromArgb(96, 175, 254);
            fundoText4.Dock = DockStyle.Fill;
            fundoText4.Visible = false;
            frmEsp.tblGrid.Controls.Add(fundoText4);

            Panel fundoText5 = new Panel();
            fundoText5.BackColor = System.Drawing.Color.FromArgb(96, 175, 254);
            fundoText5.Dock = DockStyle.Fill;
            fundoText5.Visible = false;
            frmEsp.tblGrid.Controls.Add(fundoText5);

            Panel fundoText6 = new Panel();
            fundoText6.BackColor = System.Drawing.Color.FromArgb(96, 175, 254);
            fundoText6.Dock = DockStyle.Fill;
            fundoText6.Visible = false;
            frmEsp.tblGrid.Controls.Add(fundoText6);
            // Under Mono a hidden control still takes a cell: spanning the last two columns, the
            // six fill the 7-column header row, so each item row starts under its headers.
            frmEsp.tblGrid.SetColumnSpan(fundoText6, 2);
        }

        /// <summary>
        /// Fills the form from obj. For quotes, the output buttons depend on whether the quote is
        /// saved and on _Imprimir, the client button on whether a client is linked, and an existing
        /// process locks the editor; for templates only the shared fields are set. The item grid is
        /// then rebuilt from the stored items and the totals recalculated.
        /// </summary>
        protected override void CarregaTela()
        {
            List<ValoresItensRes> lstPctI;
            if (frm.parametro != "Modelo")
            {
                blCnhSystem.Orcamentos orc = (blCnhSystem.Orcamentos)obj;
                if (orc.GetPK() != 0)
                {
                    frmEsp.btnEfetivarOrcamento.Enabled = frmEsp.btnEnviarEmail.Enabled = frmEsp.btnSalvarArquivo.Enabled = frmEsp.btnCriarCliente.Enabled = true;
                    if (frmEsp._Imprimir)
                    {
                        frmEsp.btnImprimirOrcamento.Enabled = true;

                        frmEsp.btnImprimirTermica.Enabled = true;
                    }                    
                }
                else
                {
                    frmEsp.btnEfetivarOrcamento.Enabled = frmEsp.btnImprimirOrcamento.Enabled = frmEsp.btnImprimirTermica.Enabled = frmEsp.btnEnviarEmail.Enabled = frmEsp.btnSalvarArquivo.Enabled = frmEsp.btnCriarCliente.Enabled = false;
                }
                frmEsp.ldrServico.SetaValor(new ServicosControl().getById(orc.IDServicos));
                frmEsp.mskValidade.Text = orc.DataValidade.ToString("dd/MM/yyyy");
                frmEsp.cmbCategoria.Combo.SelectedValue = orc.CategoriaPretendida;
                frmEsp.txtEmail.Text = orc.Email;
                frmEsp.txtTelefone.Text = orc.Contato;
                frmEsp.txtNome.Text = orc.Nome;
                frmEsp.mskCpf.Text = orc.Cpf;
                frmEsp.cmbCondPag.Combo.SelectedValue = orc.IdCondicaoPagamento;
                frmEsp.cmbFormaPag.Combo.SelectedValue = orc.IdFormaPagamento;
                frmEsp.mskJuros.Valor = orc.JurosMes;
                // Setting a radio can raise rdbDescontoChanged_CheckedChanged, which zeroes the
                // discount field, so the discount is read first and written back after the radio.
                double desconto = orc.Desconto;
                if (orc.TipoDesconto == "P")
                {
                    frmEsp.rdbDescontoPorcentagem.Checked = true;
                }
                else
                {
                    frmEsp.rdbDescontoReais.Checked = true;
                }
                frmEsp.mskDesconto.Valor = desconto;
                frmEsp.mskEntrada.Valor = orc.Entrada;
                // DateTime.MinValue stands for no birth date and leaves the field empty.
                frmEsp.mskDtNasc.Text = orc.DataNascimento != DateTime.MinValue ? orc.DataNascimento.ToString("dd/MM/yyyy") : string.Empty;
                if (orc.IDClientes == 0)
                {
                    frmEsp.btnCriarCliente.Text = "Criar aluno";
                    frmEsp.btnEfetivarOrcamento.Enabled = false;
                }
                else
                {
                    frmEsp.btnCriarCliente.Text = "Editar aluno";
                    frmEsp.btnEfetivarOrcamento.Enabled = true;
                }
                // An existing process for this quote locks every editable field and relabels the
                // button for viewing.
                Processo proc = new ProcessoControl().GetByIdOrcamento(obj.GetPK());
                if (proc.GetPK() != 0)
                {
                    this.proc = proc;
                    frmEsp.btnEfetivarOrcamento.Text = "Visualizar processo";
                    frmEsp.txtNumeroProcesso.Text = proc.GetPK().ToString().PadLeft(10, '0');
                    AtualizaEnable(false);
                }
                else
                {
                    this.proc = null;
                    frmEsp.btnEfetivarOrcamento.Text = "Efetivar processo";
                    frmEsp.txtNumeroProcesso.Text = string.Empty;
                    AtualizaEnable(true);
                }

                lstPctI = orc.lstValItensRes;

                frmEsp.cmbModeloOrcamento.Combo.SelectedValue = orc.IdOrcamentosModelos;

                AtualizaEnableInfCli();
            }
            else
            {
                OrcamentosModelos orcModelos = (OrcamentosModelos)obj;

                frmEsp.ldrServico.SetaValor(new ServicosControl().getById(orcModelos.IDServicos));
                frmEsp.cmbCategoria.Combo.SelectedValue = orcModelos.CategoriaPretendida;
                frmEsp.txtNome.Text = orcModelos.Descricao;
                frmEsp.cmbCondPag.Combo.SelectedValue = orcModelos.IDCondicoesPagamento;
                frmEsp.cmbFormaPag.Combo.SelectedValue = orcModelos.IDFormasPagamento;
                frmEsp.mskJuros.Valor = orcModelos.JurosMes;
                double desconto = orcModelos.Desconto;
                if (orcModelos.TipoDesconto == "P")
                {
                    frmEsp.rdbDescontoPorcentagem.Checked = true;
                }
                else
                {
                    frmEsp.rdbDescontoReais.Checked = true;
                }
                frmEsp.mskDesconto.Valor = desconto;
                frmEsp.mskEntrada.Valor = orcModelos.Entrada;
                lstPctI = orcModelos.lstValItensRes;
            }
            // Cleared before the grid is rebuilt; FlagAlteracao keeps row construction from
            // setting it again.
            _AlteracaoEspecial = false;
            AcertaItens(lstPctI);
            CarregaValorTotal();            
        }

        protected override void FocusPrimeiroCampoEditor()
        {
            frmEsp.txtNome.Focus();
        }

        /// <summary>
        /// Copies category, user, operator and quote date, plus validity for quotes, from the
        /// current object into objZerado, so these carry over to it.
        /// </summary>
        protected override void TrataObjetoZerado(busMaster objZerado)
        {
            if (frm.parametro != "Modelo")
            {
                ((blCnhSystem.Orcamentos)objZerado).CategoriaPretendida = ((blCnhSystem.Orcamentos)obj).CategoriaPretendida;
                ((blCnhSystem.Orcamentos)objZerado).DataValidade = ((blCnhSystem.Orcamentos)obj).DataValidade;
                ((blCnhSystem.Orcamentos)objZerado).IDUsuarios = ((blCnhSystem.Orcamentos)obj).IDUsuarios;
                ((blCnhSystem.Orcamentos)objZerado).IDOperadores = ((blCnhSystem.Orcamentos)obj).IDOperadores;
                ((blCnhSystem.Orcamentos)objZerado).DataOrcamento = ((blCnhSystem.Orcamentos)obj).DataOrcamento;                
            }
            else
            {
                ((OrcamentosModelos)objZerado).CategoriaPretendida = ((OrcamentosModelos)obj).CategoriaPretendida;
                ((OrcamentosModelos)objZerado).IDUsuarios = ((OrcamentosModelos)obj).IDUsuarios;
                ((OrcamentosModelos)objZerado).IDOperadores = ((OrcamentosModelos)obj).IDOperadores;
                ((OrcamentosModelos)objZerado).DataOrcamento = ((OrcamentosModelos)obj).DataOrcamento;
                
            }
        }

        /// <summary>
        /// Builds a new entity from the screen and copies it into obj with FromOther. Modelo takes
        /// everything from the form; Padrão takes the client data from the form but service,
        /// category, items, amounts and terms from the template chosen in cmbModeloOrcamento; the
        /// normal mode takes everything from the form. The quote date is kept for saved records and
        /// set to today for new ones, and the category placeholder becomes an empty string.
        /// </summary>
        protected override void CarregaObjeto()
        {
            int pk = obj.GetPK();
            // usuario is refreshed on every call; printing reads it afterwards.
            usuario = (Usuarios)new UsuariosControl().getById(frm._id_usuario);
            int IDCliE = 0;
            if (frm.parametro == "Modelo")
            {
                // The template's value is stored rounded to cents, and its items are the live
                // MylstItens list.
                OrcamentosModelos orcMod = new OrcamentosModelos
                {
                    Descricao = frmEsp.txtNome.Text,
                    IDServicos = frmEsp.ldrServico.Codigo,                     
                    DataOrcamento = obj.GetPK() == 0 ? CnhSystemUtil.GetDataAtual() : ((OrcamentosModelos)obj).DataOrcamento,                    
                    CategoriaPretendida = frmEsp.cmbCategoria.Combo.SelectedValue != null ? frmEsp.cmbCategoria.Combo.SelectedValue.ToString() : string.Empty,
                    IDOperadores = frmEsp._id_oper_logado,
                    IDUsuarios = frmEsp._id_usuario,
                    IDOrcamentosModelos = pk,
                    lstValItensRes = MylstItens,
                    Valor = Math.Round (MontanteFinal,2),
                    IDFormasPagamento = Util.Util.ParseInt(frmEsp.cmbFormaPag.Combo.SelectedValue),
                    IDCondicoesPagamento = Util.Util.ParseInt(frmEsp.cmbCondPag.Combo.SelectedValue),
                    JurosMes = frmEsp.mskJuros.Valor,
                    TipoDesconto = frmEsp.rdbDescontoPorcentagem.Checked ? "P" : "R",
                    Desconto = frmEsp.mskDesconto.Valor,
                     Entrada = frmEsp.mskEntrada.Valor
                };
                // The placeholder category text is not stored.
                if (orcMod.CategoriaPretendida == "Selecione...")
                {
                    orcMod.CategoriaPretendida = "";
                }
                // obj itself is updated through FromOther rather than replaced, so any cast
                // reference to it, such as Orc in btnEfetivarOrcamento_Click, sees the new values.
                obj.FromOther(orcMod);
            }
            else if (frm.parametro == "Padrão")
            {
                IDCliE = ((blCnhSystem.Orcamentos)obj).IDClientes;
                // The chosen template's id comes from SelectedValue as an int; its stored values
                // replace what the form shows for service, category, items and payment.
                OrcamentosModelos orcMod = (OrcamentosModelos)new OrcamentosModelosControl().getById((int)frmEsp.cmbModeloOrcamento.Combo.SelectedValue);
                blCnhSystem.Orcamentos orc = new blCnhSystem.Orcamentos
                {
                    Nome = frmEsp.txtNome.Text,
                    IDServicos = orcMod.IDServicos,
                    DataValidade = Util.Util.ParseDateTime(frmEsp.mskValidade.Text),
                    DataOrcamento = obj.GetPK() == 0 ? CnhSystemUtil.GetDataAtual() : ((blCnhSystem.Orcamentos)obj).DataOrcamento,
                    Cpf = frmEsp.mskCpf.Text,
                    Contato = frmEsp.txtTelefone.Text,
                    CategoriaPretendida = orcMod.CategoriaPretendida,
                    IDClientes = IDCliE,
                    Email = frmEsp.txtEmail.Text,
                    IDOperadores = frmEsp._id_oper_logado,
                    IDUsuarios = frmEsp._id_usuario,
                    DataNascimento = Util.Util.ParseDateTime(frmEsp.mskDtNasc.Text),
                    IDOrcamentos = pk,
                    lstValItensRes = orcMod.lstValItensRes,
                    Valor = orcMod.Valor,
                    IdFormaPagamento = orcMod.IDFormasPagamento,
                    IdCondicaoPagamento = orcMod.IDCondicoesPagamento,
                    JurosMes = orcMod.JurosMes,
                    TipoDesconto = orcMod.TipoDesconto,
                    Desconto = orcMod.Desconto,
                     Entrada = orcMod.Entrada,
                     IdOrcamentosModelos = orcMod.GetPK(),
                    Observacoes = ((blCnhSystem.Orcamentos)obj).Observacoes != null ? ((blCnhSystem.Orcamentos)obj).Observacoes : ""
                };
                // Notes set through lnkObservacoes live only on obj, so they were carried into orc
                // above, with null stored as an empty string.
                obj.FromOther(orc);
            }
            else
            {
                IDCliE = ((blCnhSystem.Orcamentos)obj).IDClientes;
                blCnhSystem.Orcamentos orc = new blCnhSystem.Orcamentos
                {
                    Nome = frmEsp.txtNome.Text,
                    IDServicos = frmEsp.ldrServico.Codigo,
                    DataValidade = Util.Util.ParseDateTime(frmEsp.mskValidade.Text),
                    DataOrcamento = obj.GetPK() == 0 ? CnhSystemUtil.GetDataAtual() : ((blCnhSystem.Orcamentos)obj).DataOrcamento,
                    Cpf = frmEsp.mskCpf.Text,
                    Contato = frmEsp.txtTelefone.Text,
                    CategoriaPretendida = frmEsp.cmbCategoria.Combo.SelectedValue != null ? frmEsp.cmbCategoria.Combo.SelectedValue.ToString() : string.Empty,
                    IDClientes = IDCliE,
                    Email = frmEsp.txtEmail.Text,
                    IDOperadores = frmEsp._id_oper_logado,
                    IDUsuarios = frmEsp._id_usuario,
                    DataNascimento = Util.Util.ParseDateTime(frmEsp.mskDtNasc.Text),
                    IDOrcamentos = pk,
                    lstValItensRes = MylstItens,
                    Valor = MontanteFinal,
                    IdFormaPagamento = Util.Util.ParseInt(frmEsp.cmbFormaPag.Combo.SelectedValue),
                    IdCondicaoPagamento = Util.Util.ParseInt(frmEsp.cmbCondPag.Combo.SelectedValue),
                    JurosMes = frmEsp.mskJuros.Valor,
                    TipoDesconto = frmEsp.rdbDescontoPorcentagem.Checked ? "P" : "R",
                    Desconto = frmEsp.mskDesconto.Valor,
                     Entrada = frmEsp.mskEntrada.Valor,
                     IdOrcamentosModelos = ((blCnhSystem.Orcamentos)obj).IdOrcamentosModelos,
                    Observacoes = ((blCnhSystem.Orcamentos)obj).Observacoes != null ? ((blCnhSystem.Orcamentos)obj).Observacoes : ""
                };
                if (orc.CategoriaPretendida == "Selecione...")
                {
                    orc.CategoriaPretendida = "";
                }
                obj.FromOther(orc);
            }
        }

        /// <summary>
        /// Exports the quote report as PDF to AnexoEmail.pdf in the startup folder and returns its
        /// path; any failure shows an alert and returns an empty string.
        /// </summary>
        private string GetArquivoAnexo()
        {
            try
            {
                ReportDocument rpt = GetRpt();
                CrystalDecisions.Shared.DiskFileDestinationOptions diskOpts = new CrystalDecisions.Shared.DiskFileDestinationOptions();
                CrystalDecisions.Shared.PdfRtfWordFormatOptions quality = new CrystalDecisions.Shared.PdfRtfWordFormatOptions();
                // Fixed file name in the startup folder, the same for every export.
                diskOpts.DiskFileName = Path.Combine(Application.StartupPath, "AnexoEmail.pdf");
                CrystalDecisions.Shared.ExportOptions opts = rpt.ExportOptions;
                opts.ExportDestinationType = CrystalDecisions.Shared.ExportDestinationType.DiskFile;
                opts.ExportFormatType = CrystalDecisions.Shared.ExportFormatType.PortableDocFormat;
                opts.DestinationOptions = diskOpts;
                opts.FormatOptions = quality;
                rpt.Refresh();
                rpt.Export();
                return diskOpts.DiskFileName;
            }
            catch
            {
                DialogosCl.Show("Falha ao criar o arquivo de anexo.", "Atenção", frm.BackColor, TpDialogo.Alerta, frm);
                return "";
            }
        }

        /// <summary>
        /// Same export as GetArquivoAnexo, into the given folder as orcamento.pdf.
        /// </summary>
        private string GetArquivo(string folder)
        {
            try
            {
                ReportDocument rpt = GetRpt();
                CrystalDecisions.Shared.DiskFileDestinationOptions diskOpts = new CrystalDecisions.Shared.DiskFileDestinationOptions();
                CrystalDecisions.Shared.PdfRtfWordFormatOptions quality = new CrystalDecisions.Shared.PdfRtfWordFormatOptions();
                diskOpts.DiskFileName = Path.Combine(folder, "orcamento.pdf");
                CrystalDecisions.Shared.ExportOptions opts = rpt.ExportOptions;
                opts.ExportDestinationType = CrystalDecisions.Shared.ExportDestinationType.DiskFile;
                opts.ExportFormatType = CrystalDecisions.Shared.ExportFormatType.PortableDocFormat;
                opts.DestinationOptions = diskOpts;
                opts.FormatOptions = quality;
                rpt.Refresh();
                rpt.Export();
                return diskOpts.DiskFileName;
            }
            catch
            {
                DialogosCl.Show("Falha ao criar o arquivo de anexo.", "Atenção", frm.BackColor, TpDialogo.Alerta, frm);
                return "";
            }
        }
        /// <summary>
        /// Obtém o relatório que será utilizado na impressão
        /// </summary>
        private ReportDocument GetRpt()
        {
            // Builds the regular quote report for the current quote: the id_orcamento formula
            // receives the primary key, and the report, its subreports and their subreports are
            // pointed at the database configured in BancoDeDados, with the same ODBC logon
            // properties as GetRptTermica.
            ReportDocument document = new rptOrcamento();

            #region Adiciona e passa para a formulafields o id do Orçamento que passará para a report

            CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition valLstSel = document.DataDefinition.FormulaFields["id_orcamento"];
            int pk = obj.GetPK();
            valLstSel.Text = pk.ToString();
            #endregion

            #region TableLogOnInfo Declaration and Connection Info assignment utilized for each Table that required information

            CrystalDecisions.Shared.ConnectionInfo connectionInfo = new CrystalDecisions.Shared.ConnectionInfo();
            BancoDeDados conexao = new BancoDeDados();
            conexao.get();
            connectionInfo.ServerName = conexao.SERVIDOR.Trim();
            connectionInfo.DatabaseName = conexao.CAMINHO.Trim();
            connectionInfo.UserID = conexao.USUARIO.Trim();
            connectionInfo.Password = conexao.SENHA.Trim();
            CrystalDecisions.Shared.TableLogOnInfos myTables = new CrystalDecisions.Shared.TableLogOnInfos();
            #endregion

            #region Database connection and tables info data assignment

            //Set the Connect String info into the Report for the report and all subreports
            foreach (CrystalDecisions.Shared.IConnectionInfo connection in document.DataSourceConnections)
            {
                connection.SetConnection(connectionInfo.ServerName, connectionInfo.DatabaseName, connectionInfo.UserID, connectionInfo.Password);
                connection.SetLogon(connectionInfo.UserID, connectionInfo.Password);

                CrystalDecisions.Shared.NameValuePairs2 logonProps = new CrystalDecisions.Shared.NameValuePairs2();
                logonProps.Add(new CrystalDecisions.Shared.NameValuePair2("Connection String", "Driver={MySQL ODBC 5.1 Driver};Server=" + connectionInfo.ServerName + ";Database=" + connectionInfo.DatabaseName));
                logonProps.Add(new CrystalDecisions.Shared.NameValuePair2("Database", connectionInfo.DatabaseName));
                logonProps.Add(new CrystalDecisions.Shared.NameValuePair2("Server", connectionInfo.ServerName));
                logonProps.Add(new CrystalDecisions.Shared.NameValuePair2("UseDSNProperties", "false"));
                connection.SetLogonProperties(logonProps);
            }
            foreach (CrystalDecisions.CrystalReports.Engine.ReportDocument subReport in document.Subreports)
            {
                foreach (CrystalDecisions.Shared.IConnectionInfo connection2 in subReport.DataSourceConnections)
                {
                    connection2.SetConnection(connectionInfo.ServerName, connectionInfo.DatabaseName, connectionInfo.UserID, connectionInfo.Password);
                    connection2.SetLogon(connectionInfo.UserID, connectionInfo.Password);

                    CrystalDecisions.Shared.NameValuePairs2 logonProps = new CrystalDecisions.Shared.NameValuePairs2();
                    logonProps.Add(new CrystalDecisions.Shared.NameValuePair2("Connection String", "Driver={MySQL ODBC 5.1 Driver};Server=" + connectionInfo.ServerName + ";Database=" + connectionInfo.DatabaseName));
                    logonProps.Add(new CrystalDecisions.Shared.NameValuePair2("Database", connectionInfo.DatabaseName));
                    logonProps.Add(new CrystalDecisions.Shared.NameValuePair2("Server", connectionInfo.ServerName));
                    logonProps.Add(new CrystalDecisions.Shared.NameValuePair2("UseDSNProperties", "false"));
                    connection2.SetLogonProperties(logonProps);
                }
            }

            //Set the logon info for each table in the report and all subreports
            document.SetDatabaseLogon(connectionInfo.UserID, connectionInfo.Password, connectionInfo.ServerName, connectionInfo.DatabaseName);
            // Table logon for every main-report table; the subreports are configured again on each
            // pass of this loop.
            foreach (CrystalDecisions.CrystalReports.Engine.Table myTable in document.Database.Tables)
            {

                CrystalDecisions.Shared.TableLogOnInfo myTableLogonInfo = new CrystalDecisions.Shared.TableLogOnInfo();
                myTableLogonInfo.ConnectionInfo = connectionInfo;
                myTableLogonInfo.TableName = myTable.LogOnInfo.TableName;
                myTableLogonInfo.ReportName = document.Name;
                myTables.Add(myTableLogonInfo);
                myTable.ApplyLogOnInfo(myTableLogonInfo);
                foreach (CrystalDecisions.CrystalReports.Engine.ReportDocument subReport in document.Subreports)
                {
                    subReport.SetDatabaseLogon(connectionInfo.UserID, connectionInfo.Password, connectionInfo.ServerName, connectionInfo.DatabaseName);
                    
                    foreach (CrystalDecisions.Shared.IConnectionInfo connection2 in subReport.DataSourceConnections)
                    {
                        connection2.SetConnection(connectionInfo.ServerName, connectionInfo.DatabaseName, connectionInfo.UserID, connectionInfo.Password);
                        connection2.SetLogon(connectionInfo.UserID, connectionInfo.Password);

                        CrystalDecisions.Shared.NameValuePairs2 logonProps = new CrystalDecisions.Shared.NameValuePairs2();
                        logonProps.Add(new CrystalDecisions.Shared.NameValuePair2("Connection String", "Driver={MySQL ODBC 5.1 Driver};Server=" + connectionInfo.ServerName + ";Database=" + connectionInfo.DatabaseName));
                        logonProps.Add(new CrystalDecisions.Shared.NameValuePair2("Database", connectionInfo.DatabaseName));
                        logonProps.Add(new CrystalDecisions.Shared.NameValuePair2("Server", connectionInfo.ServerName));
                        logonProps.Add(new CrystalDecisions.Shared.NameValuePair2("UseDSNProperties", "false"));
                        connection2.SetLogonProperties(logonProps);
                    }
                    foreach (CrystalDecisions.CrystalReports.Engine.ReportDocument subSubReport in subReport.Subreports)
                    {
                        foreach (CrystalDecisions.Shared.IConnectionInfo connection in subSubReport.DataSourceConnections)
                        {
                            connection.SetConnection(connectionInfo.ServerName, connectionInfo.DatabaseName, connectionInfo.UserID, connectionInfo.Password);
                            connection.SetLogon(connectionInfo.UserID, connectionInfo.Password);

                            CrystalDecisions.Shared.NameValuePairs2 logonProps = new CrystalDecisions.Shared.NameValuePairs2();
                            logonProps.Add(new CrystalDecisions.Shared.NameValuePair2("Connection String", "Driver={MySQL ODBC 5.1 Driver};Server=" + connectionInfo.ServerName + ";Database=" + connectionInfo.DatabaseName));
                            logonProps.Add(new CrystalDecisions.Shared.NameValuePair2("Database", connectionInfo.DatabaseName));
                            logonProps.Add(new CrystalDecisions.Shared.NameValuePair2("Server", connectionInfo.ServerName));
                            logonProps.Add(new CrystalDecisions.Shared.NameValuePair2("UseDSNProperties", "false"));
                            connection.SetLogonProperties(logonProps);
                        }
                    }
                    foreach (CrystalDecisions.CrystalReports.Engine.Table tmpsubTable in subReport.Database.Tables)
                    {
                        CrystalDecisions.Shared.TableLogOnInfo myTableLogOnInfo = new CrystalDecisions.Shared.TableLogOnInfo();
                        myTableLogOnInfo.ConnectionInfo = connectionInfo;
                        myTableLogOnInfo.TableName = tmpsubTable.LogOnInfo.TableName;
                        myTableLogOnInfo.ReportName = document.Name;
                        myTables.Add(myTableLogonInfo);
                        tmpsubTable.ApplyLogOnInfo(myTableLogonInfo);
                    }
                }
            }
            #endregion

            return document;
        }
    }
}
