/*
 * Runs the dialog that builds the item list of a process grouping. The user drags single items,
 * packages or pending budgets from list boxes into a hand-built TableLayoutPanel grid. Each grid
 * row is mirrored by one LinhaGridItem in MylstItens, and the row is found from a control's
 * position in tblGrid. Every edit of quantity or value recomputes the total and rebuilds the
 * payment header of the titles control. CarregaTela fills the grid from the saved object, and
 * CarregaObjeto or the cancel handler copy the grid, payment data and titles back into it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BaseForm;
using blCnhSystem;
using BLBase;
using System.Drawing;
using Util;
using MenuBase;
using Dialogos;
using NorviTro;
using UtilCNHSystem;
using ProjectControlsFinanceiro;
using ProjectControlsCnhSystem;
using BlModuloFinanceiro;
using ManutTitulos;
using PrintCnhSystem;
namespace Processos
{
    public partial class dlgAdicaoItensControl : dlgControlMaster
    {
        #region Variáveis privadas


        /// <summary>
        /// Grouping being edited is held by the base class as obj; this field is never assigned
        /// here.
        /// </summary>
        Processo processoAtual;
        /// <summary>
        /// True while CarregaTela runs, so that CarregaValorTotal updates the total label without
        /// rebuilding the titles header from the half-loaded grid.
        /// </summary>
        bool Carregando;
        /// <summary>
        /// The base form cast once to its concrete dialog type, giving typed access to tblGrid,
        /// ctlTit and the lists.
        /// </summary>
        dlgAdicaoItens frmEsp;
        /// <summary>
        /// Cleared by InsereLinha while it fills a new row's boxes, so the change handlers fired by
        /// that filling do not mark the item as altered.
        /// </summary>
        bool FlagAlteracao = true;
        /// <summary>
        /// Index i of this list is grid row i + 2: row 1 is the header, and list positions follow
        /// the order rows were added.
        /// </summary>
        List<LinhaGridItem> MylstItens; //lista responsável pelos itens inseridos no datagrid bind com o objeto na memória.
        /// <summary>
        /// One-based control positions of checked row checkboxes, in tblGrid.Controls order;
        /// btn_Click consumes and clears it.
        /// </summary>
        List<int> IndicesDeletar = new List<int>();
        /// <summary>
        /// Height of tblGrid at construction, restored whenever the grid is emptied.
        /// </summary>
        int TamanhoOriginaltbl;
        /// <summary>
        /// Last total computed by CarregaValorTotal, rounded to cents.
        /// </summary>
        double ValorTotal;
        Servicos _Serv;
        blCnhSystem.Clientes _Cli;
        public int IdAgentes;
        string strMouse = string.Empty;

        /// <summary>
        /// Graphics of the dialog, used only to measure list text width for tooltips.
        /// </summary>
        Graphics graph;
        ToolTip ttlstBox;

        /// <summary>
        /// Type ids are read from system parameters once per dialog instance and kept as strings;
        /// CellPainting compares them as text and other code parses them to int.
        /// </summary>
        string ID_TIPO_ITENS_TAXA = new ParametrosControl().GetByChave("ID_TIPO_ITENS_TAXA", VariaveisSistema.IdUsuarios).Valor;
        string ID_TIPO_ITENS_DOCUMENTOS = new ParametrosControl().GetByChave("ID_TIPO_ITENS_DOCUMENTOS", VariaveisSistema.IdUsuarios).Valor;
        string ID_TIPO_ITENS_EXAMES = new ParametrosControl().GetByChave("ID_TIPO_ITENS_EXAMES", VariaveisSistema.IdUsuarios).Valor;
        string ID_TIPO_ITENS_CONTRATO = new ParametrosControl().GetByChave("ID_TIPO_ITENS_CONTRATO", VariaveisSistema.IdUsuarios).Valor;
        string ID_TIPO_ITENS_AULA = new ParametrosControl().GetByChave("ID_TIPO_ITENS_AULA", VariaveisSistema.IdUsuarios).Valor;
        string ID_TIPO_ITENS_CURSO = new ParametrosControl().GetByChave("ID_TIPO_ITENS_CURSO", VariaveisSistema.IdUsuarios).Valor;
        string ID_TIPO_ITENS_MATERIAIS_DIDATICOS = new ParametrosControl().GetByChave("ID_TIPO_ITENS_MATERIAIS_DIDATICOS", VariaveisSistema.IdUsuarios).Valor;
        string ID_TIPO_ITENS_ITEM_COMPLEMENTAR = new ParametrosControl().GetByChave("ID_TIPO_ITENS_ITEM_COMPLEMENTAR", VariaveisSistema.IdUsuarios).Valor;
        string ID_TIPO_ITENS_SIMULADO = new ParametrosControl().GetByChave("ID_TIPO_ITENS_SIMULADO", VariaveisSistema.IdUsuarios).Valor;
        /// <summary>
        /// "S" enables locking of the items panel in CarregaTela when artefacts were added after
        /// the grouping.
        /// </summary>
        private string BLOQUEAR_ITENS_PROCESSO_GERADO = new ParametrosControl().GetByChave("BLOQUEAR_ITENS_PROCESSO_GERADO", VariaveisSistema.IdUsuarios).Valor;
        /// <summary>
        /// Any value other than "N" disables the checkbox, quantity and value boxes of rows that
        /// came from a package item.
        /// </summary>
        private string BLOQUEAR_ITENS_PROCESSO_GERADO_PACOTE = new ParametrosControl().GetByChave("BLOQUEAR_ITENS_PROCESSO_GERADO_PACOTE", VariaveisSistema.IdUsuarios).Valor;

        #endregion
        #region Construtores

        /// <summary>
        /// Throws ArgumentException when Serv or Cli is null; holidays are loaded before that
        /// check. The grid height is captured here, before any row is added, so later resets return
        /// to the empty size.
        /// </summary>
        public dlgAdicaoItensControl(string NomeEntidade, busMaster obj, ControlMaster Control, string Acao, Color BackColor, dlgBase frm, Servicos Serv, blCnhSystem.Clientes Cli, string CategoriaPretendiada, frmBase frmParent)
            : base(NomeEntidade, obj, Control, Acao, BackColor, frm)
        {
            Feriados = new FeriadosControl().GetDatasFeriadosContexto();
            if (Serv == null || Cli == null)
                throw new ArgumentException("Serviço e cliente não podem ser nulos");
            frmEsp = (dlgAdicaoItens)frm;
            MylstItens = new List<LinhaGridItem>();
            MapeiaEvents();
            TamanhoOriginaltbl = frmEsp.tblGrid.Height;
            _frmParent = frmParent;
            _Serv = Serv;
            _Cli = Cli;
            _CategoriaPretendida = CategoriaPretendiada;
            IdAgentes = 0;
            Limpando = false;
            Taxas = new List<ProcessosTaxas>();
            // Graphics is created once and reused by lstItens_MouseMove for every measurement.
            graph = frm.CreateGraphics();
            ttlstBox = new ToolTip();
            ttlstBox.ShowAlways = true;
            ttlstBox.InitialDelay = 0;
            ttlstBox.Active = true;
            ttlstBox.ReshowDelay = 0;
            ttlstBox.UseFading = true;
            // Zero delays with a short pop time make the tooltip appear at once over a long entry
            // and vanish quickly.
            ttlstBox.AutoPopDelay = 300;

            frmEsp.ctlTit.btnImprimirBoleto.Visible = true;
            // PreviewClick handlers receive a CancelEventArgs; the confirm handler may set Cancel
            // to stop the dialog from closing.
            frmEsp.btnConcluir.PreviewClick += new System.ComponentModel.CancelEventHandler(btnConcluir_PreviewClick);
            frmEsp.btnCancela.PreviewClick += new System.ComponentModel.CancelEventHandler(btnCancelar_PreviewClick);

            frmEsp.btnImprimirCarne.Click += new System.EventHandler(this.btnImprimirCarne_Click);
        }

        #endregion
        #region Propriedades

        /// <summary>
        /// Write-only; CarregaTela shows it and hides the category labels when it is null or empty.
        /// </summary>
        public string CategoriaPretendida
        {
            set
            {
                _CategoriaPretendida = value;
            }
        }

        public Servicos Serv
        {
            set
            {
                _Serv = value;
            }
        }

        public blCnhSystem.Clientes Cli
        {
            set
            {
                _Cli = value;
            }
        }

        BaseForm.frmBase _frmParent;

        /// <summary>
        /// Fee records for regulated fee items dropped into the grid; filtered on save or cancel to
        /// those whose item is still present.
        /// </summary>
        public List<ProcessosTaxas> Taxas
        {
            get;
            set;
        }

        bool Limpando;
        PrintCnhSystem.RptViewer _rptVw;
        string _CategoriaPretendida;
        /// <summary>
        /// Handed to the titles control in frmEsp_Load, so it can be set after construction but
        /// must be set before the form loads.
        /// </summary>
        public List<KeyValuePair<string, bool>> PermissoesEspeciaisCustom
        {
            get;
            set;
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// The carnet is printed from saved data, so the grouping must already have a primary key
        /// above zero.
        /// </summary>
        private void btnImprimirCarne_Click(object sender, EventArgs e)
        {
            if (obj.GetPK() > 0)
            {
                ImpressaoPromissoria(obj.GetPK().ToString());
            }
            else
            {
                DialogosCl.Show("Necessário salvar o processo antes de imprimir o carnê.", "Atenção", base.frm.BackColor, TpDialogo.Error, base.frm);
            }
        }

        /// <summary>
        /// Opens a promissory note report for the given origin id with title id "0" and situation
        /// "A". The viewer is shown non-modally and kept in _rptVw, so the dialog stays usable
        /// while it is open.
        /// </summary>
        public void ImpressaoPromissoria(string id_origem)
        {
            RelatorioAvulso classe = new RelatorioAvulso();
            NotaPromissoria dsNotaPromissoria = new NotaPromissoria();
            RelatorioAvulso.ConexaoRPT(dsNotaPromissoria);
            classe.AtribuiParametro("id_titulo", "0", dsNotaPromissoria); // id_titulo
            classe.AtribuiParametro("id_origem", id_origem, dsNotaPromissoria); // id_origem
            classe.AtribuiParametro("situacao", "A", dsNotaPromissoria); // situacao
            _rptVw = new RptViewer(dsNotaPromissoria);
            _rptVw.Text = "Nota promissória";
            _rptVw.Show();
        }

        /// <summary>
        /// Runs before the dialog closes as cancelled, and still writes the current grid and titles
        /// into the object, the same sync as CarregaObjeto but without the payment header fields.
        /// </summary>
        private void btnCancelar_PreviewClick(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ProcessosItensAgrupamento objEsp = (ProcessosItensAgrupamento)(obj);
            objEsp.titAgr = frmEsp.ctlTit.lstTit.Clone();
            objEsp.FlagAlteracao = true;
            objEsp.Itens.Clear();
            foreach (LinhaGridItem item in MylstItens)
            {
                // The product's price is overwritten with the unit value typed in the grid, so the
                // product object carries the edited price.
                item.Produto.Valor = item.ValorUnitario;
                objEsp.Itens.Add(new ProcessosItens()
                {
                    IDProcessosItens = item.IdOrigem,
                    Quantidade = item.Quantidade,
                    IDItens = item.IdItens,
                    IDProcessosItensAgrupamento = obj.GetPK(),
                    ValorUnitario = item.ValorUnitario,
                    FlagAlteracao = item.FlagAlteracao,
                    IdPacotesItens = item.idpacotesitens

                });
            }
            // Fees whose item is no longer in the rebuilt item list are dropped, keeping Taxas
            // consistent with the grid.
            var d = from p in Taxas
                    where objEsp.Itens.Select(i => i.IDItens).Contains(p.IDItens)
                    select p;
            Taxas = d.ToList();
            frmEsp.DialogResult = (DialogResult.Cancel);
        }

        /// <summary>
        /// Blocks confirming when the TITULO_RETROATIVO_EXCLUSIVO parameter is "S" and the operator
        /// is not flagged as developer, if any new title (IDTitulos 0) is due before today.
        /// Example: today the 10th, a new title due on the 9th cancels the close; a saved title
        /// with the same date does not.
        /// </summary>
        private void btnConcluir_PreviewClick(object sender, System.ComponentModel.CancelEventArgs e)
        {
            bool b_TITULO_RETROATIVO_EXCLUSIVO = new ParametrosControl().GetByChave("TITULO_RETROATIVO_EXCLUSIVO", MenuBase.VariaveisSistema.IdUsuarios).Valor == "S";
            bool c_USUARIO_IS_DESENVOLVEDOR = ((Operadores)(new OperadoresControl()).getById(VariaveisSistema.idOperador)).DESENVOLVEDOR.ToString().ToUpper() == "S";

            if (b_TITULO_RETROATIVO_EXCLUSIVO && !c_USUARIO_IS_DESENVOLVEDOR)
            {
                if (frmEsp.ctlTit.lstTit.Any(p => p.DataVencimento.Date < Functions.GetDataHoraAtual().Date && p.IDTitulos == 0))
                {
                    DialogosCl.Show("Existem títulos com data de vencimento retroativa, esse usuário não tem permissão para cirar títulos dessa forma.", "Atenção", base.frm.BackColor, TpDialogo.Error, base.frm);
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Starts a drag on mouse down from any of the three source lists, using the entry already
        /// selected.
        /// </summary>
        private void lstItem_MouseDown(object sender, MouseEventArgs e)
        {
            if (((ListBox)sender).SelectedItem != null)
                Processa(((ListBox)sender).SelectedItem);
        }

        /// <summary>
        /// Converts the dragged source into grid lines and starts a copy drag carrying a List of
        /// LinhaGridItem, the only format the drop targets accept. Any other value type starts no
        /// drag.
        /// </summary>
        private void Processa(object value)
        {
            List<LinhaGridItem> lstLinhaGridItem = new List<LinhaGridItem>();
            bool flag = false;
            if (value is Item)
            {
                // A single item becomes one line with quantity 1 at the item's own price, marked
                // as altered.
                LinhaGridItem objLinha = new LinhaGridItem((Item)value, 1, ((Item)value).Valor, ((Item)value).IdPacotesItens);
                objLinha.FlagAlteracao = true;
                lstLinhaGridItem.Add(objLinha);
                flag = true;
            }
            else if (value is Pacotes)
            {
                Pacotes p = (Pacotes)value;
                // Package lines use the values valid at today's date; the percentage discount is
                // applied to the unit value, e.g. 200 with 10 percent becomes 200 - 20 = 180.
                foreach (ValoresItensRes vPac in new ValoresItensResControl().GetValoresPacoteData(p.GetPK(), CnhSystemUtil.GetDataAtual()))
                {
                    int idPacotesItens = vPac.IdPacotesItens;
                    // Document-type items are skipped for packages and budgets, matching the item
                    // list, which also excludes that type.
                    if (vPac.Produto.IdTipoItem != Util.Util.ParseInt(ID_TIPO_ITENS_DOCUMENTOS))
                        lstLinhaGridItem.Add(new LinhaGridItem(vPac.Produto, vPac.Quantidade, vPac.ValorUnitario - vPac.ValorUnitario * (vPac.Desconto / 100), 0, true, idPacotesItens));
                }
                flag = true;
            }
            else if (value is Orcamentos)
            {
                // Budget lines keep their stored unit value with no discount applied.
                foreach (ValoresItensRes vOrc in ((Orcamentos)value).lstValItensRes)
                {
                    if (vOrc.Produto.IdTipoItem != Util.Util.ParseInt(ID_TIPO_ITENS_DOCUMENTOS))
                        lstLinhaGridItem.Add(new LinhaGridItem(vOrc.Produto, vOrc.Quantidade, vOrc.ValorUnitario, 0, true, vOrc.IdPacotesItens));
                }
                flag = true;
            }
            if (flag)
            {
                ((Control)base.frm).DoDragDrop(lstLinhaGridItem, DragDropEffects.Copy);
            }
        }

        /// <summary>
        /// Copies the payment settings currently held by the titles control and a clone of its
        /// titles into the grouping, then rebuilds Itens from the grid lines. When the titles
        /// control has no data yet, an empty ctlTitData with holidays is created first so the reads
        /// below have an object to read from.
        /// </summary>
        protected override void CarregaObjeto()
        {
            ProcessosItensAgrupamento objEsp = (ProcessosItensAgrupamento)(obj);
            objEsp.DataHoraInclusao = objEsp.DataHoraInclusao;
            if (frmEsp.ctlTit.objDados == null)
                frmEsp.ctlTit.objDados = new ctlTitData() { Feriados = Feriados };
            objEsp.IDCondicaoPagamento = frmEsp.ctlTit.objDados.condPag.GetPK();
            objEsp.DescCond = frmEsp.ctlTit.objDados.condPag.Descricao;
            objEsp.IDFormaPagamento = frmEsp.ctlTit.objDados.FrmPag.GetPK();
            objEsp.DescForma = frmEsp.ctlTit.objDados.FrmPag.Descricao;
            objEsp.TipoDesconto = frmEsp.ctlTit.objDados.TipoDesconto;
            objEsp.Desconto = frmEsp.ctlTit.objDados.Desconto;
            objEsp.JurosMes = frmEsp.ctlTit.objDados.JurosMes;
            objEsp.Entrada = frmEsp.ctlTit.objDados.Entrada;
            objEsp.ValorTotalBanco = frmEsp.ctlTit.objDados.ValorTotal;
            objEsp.titAgr = frmEsp.ctlTit.lstTit.Clone();
            objEsp.FlagAlteracao = true;
            objEsp.Itens.Clear();
            // Every grid line becomes a ProcessosItens; IdOrigem keeps the id of an existing
            // record, and FlagAlteracao tells which lines were changed.
            foreach (LinhaGridItem item in MylstItens)
            {
                item.Produto.Valor = item.ValorUnitario;
                objEsp.Itens.Add(new ProcessosItens()
                {
                    IDProcessosItens = item.IdOrigem,
                    Quantidade = item.Quantidade,
                    IDItens = item.IdItens,
                    IDProcessosItensAgrupamento = obj.GetPK(),
                    ValorUnitario = item.ValorUnitario,
                    FlagAlteracao = item.FlagAlteracao,
                    IdPacotesItens = item.idpacotesitens
                });
            }
            var d = from p in Taxas
                    where objEsp.Itens.Select(i => i.IDItens).Contains(p.IDItens)
                    select p;
            Taxas = d.ToList();


        }

        /// <summary>
        /// Holiday dates loaded in the constructor and passed to every ctlTitData so due dates can
        /// account for them.
        /// </summary>
        List<DateTime> Feriados;

        /// <summary>
        /// Metodo responsável por mapear todos os evento das telas dos formulários e criar os reletórios responsáveis por tratar os dados indicados.
        /// </summary>
        private void MapeiaEvents()
        {
            #region
            // The grid, its flow container and the header labels all act as drop targets, so a
            // drop anywhere in the area reaches dtgItens_DragDrop.
            frmEsp.tblGrid.DragDrop += new System.Windows.Forms.DragEventHandler(this.dtgItens_DragDrop);
            frmEsp.tblGrid.DragEnter += new System.Windows.Forms.DragEventHandler(this.dtgItens_DragEnter);

            frmEsp.flwDrig.DragEnter += new System.Windows.Forms.DragEventHandler(this.dtgItens_DragEnter);
            frmEsp.lblProduto.DragEnter += new System.Windows.Forms.DragEventHandler(this.dtgItens_DragEnter);
            frmEsp.lblQuantidade.DragEnter += new System.Windows.Forms.DragEventHandler(this.dtgItens_DragEnter);
            frmEsp.lblValorUnitario.DragEnter += new System.Windows.Forms.DragEventHandler(this.dtgItens_DragEnter);
            frmEsp.lblVlTotal.DragEnter += new System.Windows.Forms.DragEventHandler(this.dtgItens_DragEnter);

            frmEsp.tblGrid.DragLeave += new System.EventHandler(this.tblGrid_DragLeave);
            frmEsp.flwDrig.DragLeave += new System.EventHandler(this.tblGrid_DragLeave);
            frmEsp.lblProduto.DragLeave += new System.EventHandler(this.tblGrid_DragLeave);
            frmEsp.lblQuantidade.DragLeave += new System.EventHandler(this.tblGrid_DragLeave);
            frmEsp.lblValorUnitario.DragLeave += new System.EventHandler(this.tblGrid_DragLeave);
            frmEsp.lblVlTotal.DragLeave += new System.EventHandler(this.tblGrid_DragLeave);
            frmEsp.flwDrig.DragDrop += new System.Windows.Forms.DragEventHandler(this.dtgItens_DragDrop);
            frmEsp.lblProduto.DragDrop += new System.Windows.Forms.DragEventHandler(this.dtgItens_DragDrop);
            frmEsp.lblQuantidade.DragDrop += new System.Windows.Forms.DragEventHandler(this.dtgItens_DragDrop);
            frmEsp.lblValorUnitario.DragDrop += new System.Windows.Forms.DragEventHandler(this.dtgItens_DragDrop);
            frmEsp.lblVlTotal.DragDrop += new System.Windows.Forms.DragEventHandler(this.dtgItens_DragDrop);
            // Only the item list gets the tooltip handler among the lists; the grid also has it
            // wired, but the handler acts only for list boxes.
            frmEsp.lstItens.MouseDown += new MouseEventHandler(this.lstItem_MouseDown);
            frmEsp.lstItens.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lstItens_MouseMove);
            frmEsp.lstPacotes.MouseDown += new MouseEventHandler(this.lstItem_MouseDown);
            frmEsp.lstOrcamentos.MouseDown += new MouseEventHandler(this.lstItem_MouseDown);
            frmEsp.dgv_Itens.CellPainting += new DataGridViewCellPaintingEventHandler(this.dgvItens_CellPainting);
            frmEsp.dgv_Itens.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lstItens_MouseMove);
            frmEsp.dgv_Itens.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvItens_CellMouseDown);
            frmEsp.dgv_Itens.SelectionChanged += new System.EventHandler(this.dgvItens_SelectionChanged);
            frmEsp.Load += new System.EventHandler(this.frmEsp_Load);
            frmEsp.btnExcluiSelecionados.Click += new System.EventHandler(this.btn_Click);
            #endregion
        }

        /// <summary>
        /// Passes the special permissions to the titles control at load time.
        /// </summary>
        private void frmEsp_Load(object sender, EventArgs e)
        {
            frmEsp.ctlTit.PermissoesEspeciaisCustom = PermissoesEspeciaisCustom;
        }

        #region Handles DataGridView Itens

        /// <summary>
        /// Keeps the colour column out of the selection so its type colour stays visible: the
        /// clnCor cell of the first selected cell's row is deselected.
        /// </summary>
        private void dgvItens_SelectionChanged(object sender, EventArgs e)
        {
            if ((frmEsp.dgv_Itens.SelectedCells.Count > 0))
            {
                frmEsp.dgv_Itens.Rows[frmEsp.dgv_Itens.SelectedCells[0].RowIndex].Cells["clnCor"].Selected = false;
            }
        }

        /// <summary>
        /// Clicking a cell makes it current and then starts a drag of that row's bound item, so
        /// rows of the grid act as a second drag source.
        /// </summary>
        private void dgvItens_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
            frmEsp.dgv_Itens.CurrentCell = frmEsp.dgv_Itens[e.ColumnIndex, e.RowIndex];
            if ((((DataGridView)sender).SelectedCells != null) && (((DataGridView)sender).SelectedCells.Count > 0))
            {
                Processa(((DataGridView)sender).Rows[((DataGridView)sender).SelectedCells[0].RowIndex].DataBoundItem);
            }
        }

        /// <summary>
        /// Colours the clnCor cell of each row by item type. It runs only while row 0 still has no
        /// colour; every branch sets one, so after one full pass later paint events return at once.
        /// Row i is read from bsListItens at the same index, so the grid rows must follow the
        /// binding source order.
        /// </summary>
        private void dgvItens_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (frmEsp.dgv_Itens.Rows.Count == 0 || frmEsp.dgv_Itens["clnCor", 0].Style.BackColor != Color.Empty)
                return;
            for (int i = 0; i < frmEsp.bsListItens.Count; i++)
            {
                // Types are compared as text because the parameter values are kept as strings.
                if (((Item)frmEsp.bsListItens[i]).IdTipoItem.ToString() == this.ID_TIPO_ITENS_TAXA)
                {
                    frmEsp.dgv_Itens["clnCor", i].Style.BackColor = Color.Green;
                }
                else if (((Item)frmEsp.bsListItens[i]).IdTipoItem.ToString() == this.ID_TIPO_ITENS_DOCUMENTOS)
                {
                    frmEsp.dgv_Itens["clnCor", i].Style.BackColor = Color.Blue;
                }
                else if (((Item)frmEsp.bsListItens[i]).IdTipoItem.ToString() == this.ID_TIPO_ITENS_EXAMES)
                {
                    frmEsp.dgv_Itens["clnCor", i].Style.BackColor = Color.Brown;
                }
                else if (((Item)frmEsp.bsListItens[i]).IdTipoItem.ToString() == this.ID_TIPO_ITENS_CONTRATO)
                {
                    frmEsp.dgv_Itens["clnCor", i].Style.BackColor = Color.DeepSkyBlue;
                }
                else if (((Item)frmEsp.bsListItens[i]).IdTipoItem.ToString() == this.ID_TIPO_ITENS_AULA || ((Item)frmEsp.bsListItens[i]).IdTipoItem.ToString() == this.ID_TIPO_ITENS_CURSO)
                {
                    frmEsp.dgv_Itens["clnCor", i].Style.BackColor = Color.Purple;
                }
                else if (((Item)frmEsp.bsListItens[i]).IdTipoItem.ToString() == this.ID_TIPO_ITENS_MATERIAIS_DIDATICOS)
                {
                    frmEsp.dgv_Itens["clnCor", i].Style.BackColor = Color.Yellow;
                }
                else if (((Item)frmEsp.bsListItens[i]).IdTipoItem.ToString() == this.ID_TIPO_ITENS_ITEM_COMPLEMENTAR)
                {
                    frmEsp.dgv_Itens["clnCor", i].Style.BackColor = Color.Orange;
                }
                else if (((Item)frmEsp.bsListItens[i]).IdTipoItem.ToString() == this.ID_TIPO_ITENS_SIMULADO)
                {
                    frmEsp.dgv_Itens["clnCor", i].Style.BackColor = Color.Red;
                }
                else // Se estiver em branco, recebe preto
                {
                    frmEsp.dgv_Itens["clnCor", i].Style.BackColor = Color.Black;
                }
            }
        }

        #endregion

        /// <summary>
        /// Shows the item's type description as a tooltip only when its measured width, rounded to
        /// whole pixels, is wider than the list box, i.e. when the text would be cut off.
        /// </summary>
        private void lstItens_MouseMove(object sender, MouseEventArgs e)
        {
            if (sender is ListBox)
            {
                ListBox objLst = (ListBox)sender;
                Point pt = new Point(e.X, e.Y);
                int item = objLst.IndexFromPoint(pt);
                if (item >= 0 && item < objLst.Items.Count)
                {
                    string tText = ((Item)objLst.Items[item]).DescricaoTipo;
                    if ((Util.Util.ParseInt(System.Math.Round(graph.MeasureString(tText, objLst.Font).Width, 0).ToString()) > objLst.Width))
                    {
                        ttlstBox.SetToolTip(objLst, tText);
                    }
                }
            }
        }

        #region Ocultar dados dos itens

        /// <summary>
        /// Deletes the checked rows. Positions are handled from highest to lowest so removing one
        /// row does not shift the control indexes of rows still to be removed. Items required by
        /// the service stay and are counted for the message.
        /// </summary>
        private void btn_Click(object sender, EventArgs e)
        {
            int ctrlIndex = -1, alturaLinha = 0, Linha = 0;
            IndicesDeletar.Sort();
            IndicesDeletar.Reverse();
            int itensNaoRemovidos = 0;
            string itemNaoRemovido = string.Empty;
            foreach (int ix in IndicesDeletar)
            {
                // Row number from the one-based checkbox position; e.g. with five columns,
                // position 11 gives ceiling(11/5) = 3, i.e. list index 1.
                Linha = int.Parse(Math.Ceiling(double.Parse(ix.ToString()) / double.Parse(frmEsp.tblGrid.ColumnCount.ToString())).ToString());
                alturaLinha = int.Parse(Math.Round(frmEsp.tblGrid.RowStyles[Linha - 1].Height, 0).ToString());
                if (_Serv.ItensDoServico.Any(p => p.IDItem == (MylstItens[Linha - 2].IdItens)))
                {
                    itemNaoRemovido = ((Item)new ItemControl().getById(MylstItens[Linha - 2].IdItens)).GetDescription();
                    itensNaoRemovidos++;
                }
                else
                {
                    // Removes the row's five controls, positions ix-1 to ix+3, from the last down,
                    // so each RemoveAt index still points at the intended control.
                    for (int i0 = 4; i0 >= 0; i0--)
                    {
                        ctrlIndex = ix - 1 + i0;
                        frmEsp.tblGrid.Controls.RemoveAt(ctrlIndex);
                    }
                    MylstItens.RemoveAt(Linha - 2);
                    frmEsp.tblGrid.RowCount -= 1;
                    frmEsp.tblGrid.Height -= alturaLinha;
                }
            }
            if (itensNaoRemovidos == 1)
            {
                DialogosCl.Show(string.Format("Impossível excluir.\r\nO item: {0} é obrigatório para o serviço.", itemNaoRemovido), "Atenção", base.frm.BackColor, TpDialogo.Error, base.frm);
            }
            else if (itensNaoRemovidos > 1)
            {
                DialogosCl.Show("Alguns itens não foram excluídos, pois são obrigatórios para o serviço.", "Atenção", base.frm.BackColor, TpDialogo.Error, base.frm);
            }
            // Indexes are cleared because they refer to positions that removal has shifted.
            IndicesDeletar.Clear();
            CarregaValorTotal();
        }

        #endregion



        /// <summary>
        /// Loads the screen from the grouping. The Carregando flag is set for the whole load so
        /// total updates caused by row inserts do not rebuild the titles header from partial data.
        /// </summary>
        protected override void CarregaTela()
        {
            Carregando = true;
            CarregaListas();
            ProcessosItensAgrupamento objProcesso = (obj as ProcessosItensAgrupamento);

            // With locking enabled, the items panel is disabled if any artefact of the process was
            // added after the grouping; if none was, it is enabled, and with no artefacts at all
            // it is left as it was.
            if (objProcesso.IDProcessos > 0 && BLOQUEAR_ITENS_PROCESSO_GERADO.Equals("S"))
            {
                foreach (var item in new ProcessosArtefatosControl().GetProcessosArtefatosByIdItensTipoItensProcesso(objProcesso.IDProcessos))
                {
                    if (item.DataHoraInclusao > objProcesso.DataHoraInclusao)
                    {
                        frmEsp.panel9.Enabled = false;
                        break;
                    }
                    else
                        frmEsp.panel9.Enabled = true;
                }
            }
            frmEsp.lblVNome.Text = _Cli.Nome;
            frmEsp.lblVCpf.Text = Util.Formatacoes.FormataCpf(_Cli.Inscricao);
            frmEsp.lblVServico.Text = _Serv.Descricao;
            frmEsp.lblVCategoria.Text = _CategoriaPretendida;
            frmEsp.lblVCategoria.Visible = frmEsp.lblCategoria.Visible = (!string.IsNullOrEmpty(_CategoriaPretendida));
            // Grid is rebuilt from scratch: list, controls, row count and height are reset and the
            // hidden header row is put back first.
            MylstItens.Clear();
            frmEsp.tblGrid.Controls.Clear();
            frmEsp.tblGrid.RowCount = 1;
            frmEsp.tblGrid.Height = TamanhoOriginaltbl;
            InsereHeaders();
            foreach (ProcessosItens item in ((ProcessosItensAgrupamento)obj).Itens)
            {
                // Counts taken before each insert let a failing row be undone, leaving the grid
                // and list as they were so later rows keep their positions.
                int qtdItensAntes = MylstItens.Count;
                int qtdControlesAntes = frmEsp.tblGrid.Controls.Count;
                int qtdLinhasAntes = frmEsp.tblGrid.RowCount;
                int alturaAntes = frmEsp.tblGrid.Height;
                try
                {
                    InsereLinha(new LinhaGridItem(item.OItem, item.Quantidade, item.ValorUnitario, item.IdPacotesItens), item.IdPacotesItens);
                }
                catch (Exception ex)
                {
                    string Msg = ex.Message;
                    while (frmEsp.tblGrid.Controls.Count > qtdControlesAntes)
                        frmEsp.tblGrid.Controls.RemoveAt(frmEsp.tblGrid.Controls.Count - 1);
                    while (MylstItens.Count > qtdItensAntes)
                        MylstItens.RemoveAt(MylstItens.Count - 1);
                    frmEsp.tblGrid.RowCount = qtdLinhasAntes;
                    frmEsp.tblGrid.Height = alturaAntes;
                    FlagAlteracao = true;
                }
            }
            // The agent id must be known before CarregaHeaderCtlTit, which copies IdAgentes into
            // the new ctlTitData.
            IdAgentes = new AgentesControl().GetByCpnjCpfUsuariosTp(_Cli.Inscricao, _Cli.IDUsuarios, 'C').GetPK();
            // The saved grouping is passed so the header uses its stored condition, form, discount
            // and interest instead of the control's current data.
            CarregaHeaderCtlTit(objProcesso.ValorTotal, objProcesso);
            frmEsp.ctlTit.OldValue = objProcesso.ValorTotalBanco;
            frmEsp.ctlTit.lstTit = objProcesso.titAgr.Clone();
            // Titles are generated only for a new grouping; a saved one keeps the cloned saved
            // titles.
            if (obj.GetPK() == 0)
            {
                frmEsp.ctlTit.GeraTitulos();
            }
            CarregaValorTotal();
            Carregando = false;
        }

        /// <summary>
        /// Builds a fresh ctlTitData for the titles control. With a grouping given, payment
        /// condition and form are loaded by id and the other terms come from it; otherwise the
        /// terms are carried over from the control's current data; with neither, empty objects and
        /// zeros are used. Defaults for local, account, cost centre and maximum discount come from
        /// system parameters.
        /// </summary>
        private void CarregaHeaderCtlTit(double ValorTotal, ProcessosItensAgrupamento objESp = null)
        {
            CondicoesPagamento objCond = new CondicoesPagamento();
            FormasPagamento objForm = new FormasPagamento();
            double objJurosMes = 0;
            string objTipoDesconto = "";
            double objDesconto = 0, objEntrada = 0;
            if (objESp == null && frmEsp.ctlTit.objDados != null)
            {
                objCond = frmEsp.ctlTit.objDados.condPag;
                objForm = frmEsp.ctlTit.objDados.FrmPag;
                objJurosMes = frmEsp.ctlTit.objDados.JurosMes;
                objTipoDesconto = frmEsp.ctlTit.objDados.TipoDesconto;
                objDesconto = frmEsp.ctlTit.objDados.Desconto;
                objEntrada = frmEsp.ctlTit.objDados.Entrada;
            }
            else if (objESp != null)
            {
                objCond = (CondicoesPagamento)(new CondicoesPagamentoControl()).getById(objESp.IDCondicaoPagamento);
                objForm = (FormasPagamento)(new FormasPagamentoControl()).getById(objESp.IDFormaPagamento);
                objJurosMes = objESp.JurosMes;
                objTipoDesconto = objESp.TipoDesconto;
                objDesconto = objESp.Desconto;
                objEntrada = objESp.Entrada;
            }

            // The default local, and through it the account, is read from the
            // LOCAL_BAIXA_PADRAO_PROC parameter.
            LocaisBaixa objLocal = (LocaisBaixa)(new LocaisBaixaControl()).getById(Util.Util.ParseInt(new ParametrosControl().GetByChave("LOCAL_BAIXA_PADRAO_PROC", VariaveisSistema.IdUsuarios).Valor));
            frmEsp.ctlTit.objDados = new ctlTitData()
            {
                condPag = objCond,
                FrmPag = objForm,
                IdAgentes = IdAgentes,
                IdCentroCusto = Util.Util.ParseInt(new ParametrosControl().GetByChave("CENTRO_CUSTO_PADRAO_R_PROCESSO", VariaveisSistema.IdUsuarios).Valor),
                IdConta = objLocal.IDContas,
                IdLocalBaixa = objLocal.IDLocaisBaixa,
                JurosMes = objJurosMes,
                ValorTotal = ValorTotal,
                TipoDesconto = objTipoDesconto,
                Desconto = objDesconto,
                PorcentagemMaximaDesconto = Util.Util.ParseDouble(new ParametrosControl().GetByChave("PORCENTAGEM_MAXIMA_DESCONTO_PROCESSO", VariaveisSistema.IdUsuarios).Valor),
                IsAdministrador = ((((Operadores)(new OperadoresControl()).getById(VariaveisSistema.idOperador)).DESENVOLVEDOR == 'S') ? true : false),
                Entrada = objEntrada,
                Chave = "prc",
                Feriados = Feriados,
                frmPai = _frmParent,
                TpTitulo = 'R'
            };
        }

        /// <summary>
        /// The packages list is the first control focused when editing.
        /// </summary>
        protected override void FocusPrimeiroCampoEditor()
        {
            frmEsp.lstPacotes.Focus(); // Seta o foco no primeiro campo de edição 
        }

        /// <summary>
        /// Carrega as listas da tela: lstItens, lstPacotes, lstOrcamentos.
        /// Não precisa carregar as das Taxas e Documentos.
        /// </summary>
        private void CarregaListas()
        {
            #region Carrega formulario
            frmEsp.lstItens.DisplayMember = "DescricaoTipo";
            // The binding source and the item list share one data source, which is why
            // CellPainting can read items by row index from bsListItens.
            frmEsp.bsListItens.DataSource = frmEsp.lstItens.DataSource = new ItemControl().GetItensOrderByIdTipoItemExcepts(new int[] { Util.Util.ParseInt(ID_TIPO_ITENS_DOCUMENTOS) });
            frmEsp.lstPacotes.DataSource = new PacotesControl().GetPacotesValidosComItensByIdServico(_Serv.GetPK());
            ProcessosItensAgrupamento objEsp = (ProcessosItensAgrupamento)(obj);
            frmEsp.lstOrcamentos.DataSource = new OrcamentosControl().GetOrcamentosPendentesCliente(_Cli.GetPK(), _Serv.GetPK(), _CategoriaPretendida);
            #endregion
        }

        /// <summary>
        /// Adds five hidden panels as row 1 of tblGrid. They fill the header cells so that item
        /// controls start at index 5, which the position-to-row arithmetic in the handlers depends
        /// on.
        /// </summary>
        private void InsereHeaders()
        {
            #region CheckBox
            Panel label11 = new Panel();
            label11.BackColor = Color.FromArgb(96, 175, 254);
            label11.Dock = System.Windows.Forms.DockStyle.Fill;
            label11.Visible = false;
            frmEsp.tblGrid.Controls.Add(label11);
            #endregion
            #region Descrição
            Panel label12 = new Panel();
            label12.BackColor = Color.FromArgb(96, 175, 254);
            label12.Dock = System.Windows.Forms.DockStyle.Fill;
            label12.Visible = false;
            frmEsp.tblGrid.Controls.Add(label12);
            #endregion
            #region Qtde
            Panel label13 = new Panel();
            label13.BackColor = Color.FromArgb(96, 175, 254);
            label13.Dock = System.Windows.Forms.DockStyle.Fill;
            label13.Visible = false;
            frmEsp.tblGrid.Controls.Add(label13);
            #endregion
            #region Valor
            Panel label14 = new Panel();
            label14.BackColor = Color.FromArgb(96, 175, 254);
            label14.Dock = System.Windows.Forms.DockStyle.Fill;
            label14.Visible = false;
            frmEsp.tblGrid.Controls.Add(label14);
            #endregion;
            #region Total
            Panel label15 = new Panel();
            label15.BackColor = Color.FromArgb(96, 175, 254);
            label15.Dock = System.Windows.Forms.DockStyle.Fill;
            label15.Visible = false;
            frmEsp.tblGrid.Controls.Add(label15);
            #endregion
            frmEsp.dgv_Itens.Columns["clnID"].Visible = false;
        }
        /// <summary>
        /// Appends one grid line and its five controls in column order: checkbox, description,
        /// quantity, unit value, total. Controls are added to tblGrid before their values are set,
        /// so the change handlers fired by that setup can already find their row by position.
        /// </summary>
        private void InsereLinha(LinhaGridItem lg, int idpacotesitens = 0)
        {
            FlagAlteracao = false;
            MylstItens.Add(lg);
            frmEsp.tblGrid.RowCount += 1;
            #region CheckBox
            CheckBox label21 = new CheckBox();
            label21.Checked = false;
            label21.TabStop = false;
            label21.Dock = System.Windows.Forms.DockStyle.Fill;
            label21.CheckAlign = ContentAlignment.TopCenter;
            label21.CheckedChanged += new EventHandler(this.chk_CheckedChanged);
            // Lines from a package (idpacotesitens above zero) are locked unless the parameter is
            // "N"; the same rule is repeated for the quantity and value boxes.
            if (BLOQUEAR_ITENS_PROCESSO_GERADO_PACOTE == "N")
            {
                label21.Enabled = true;
            }
            else
            {
                if (idpacotesitens > 0)
                {
                    label21.Enabled = false;
                }
                else
                {
                    label21.Enabled = true;
                }
            }
            frmEsp.tblGrid.Controls.Add(label21);
            #endregion
            #region Descrição
            Label label22 = new Label();
            label22.AutoSize = true;
            label22.Text = lg.Produto.Descricao;
            label22.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            label22.Dock = System.Windows.Forms.DockStyle.Fill;
            label22.Margin = new Padding(0, 5, 0, 0);
            frmEsp.tblGrid.Controls.Add(label22);
            #endregion
            #region Qtde 
            CRIARTextBox txb = new CRIARTextBox();
            txb.Width = 50;
            frmEsp.tblGrid.Controls.Add(txb);
            #endregion
            #region Valor 
            MonetaryTextBox txb1 = new MonetaryTextBox();
            txb1.Width = 100;
            txb1.Height = 21;
            frmEsp.tblGrid.Controls.Add(txb1);
            #endregion
            #region Total 
            Label label24 = new Label();
            frmEsp.tblGrid.Controls.Add(label24);
            #endregion
            #region txb
            txb.KeyPress += new KeyPressEventHandler(this.txt1_KeyPress);
            // Three characters limit the quantity to at most 999.
            txb.MaxLength = 3;
            txb.txtChanged += new EventHandler(this.txt1_txtChanged);
            txb.Text = lg.Quantidade.ToString();
            txb.Obrigatorio = false;
            if (BLOQUEAR_ITENS_PROCESSO_GERADO_PACOTE == "N")
            {
                txb.Enabled = true;
            }
            else
            {
                if (idpacotesitens > 0)
                {
                    txb.Enabled = false;
                }
                else
                {
                    txb.Enabled = true;
                }
            }
            #endregion
            #region txb1
            txb1.KeyPress += new KeyPressEventHandler(this.txt2_KeyPress);
            txb1.ScreenTip = "";
            // The value is first set to 0 and then to the line's unit value, both while
            // FlagAlteracao is false, so the line is not marked as altered.
            txb1.Valor = 0;
            txb1.Leave += new EventHandler(this.txt2_Leave );
            txb1.ValueChanged += new EventHandler(this.txt2_txtChanged);
            txb1.Valor = lg.ValorUnitario;
            txb1.Obrigatorio = false;
            if (BLOQUEAR_ITENS_PROCESSO_GERADO_PACOTE == "N")
            {
                txb1.Enabled = true;
            }
            else
            {
                if (idpacotesitens > 0)
                {
                    txb1.Enabled = false;
                }
                else
                {
                    txb1.Enabled = true;
                }
            }
            #endregion
            #region Label
            label24.AutoSize = true;
            label24.TextAlign = System.Drawing.ContentAlignment.TopRight;
            label24.Text = string.Format("{0:c}", lg.ValorTotal);
            label24.Dock = System.Windows.Forms.DockStyle.Fill;
            #endregion
            // Each row gets a fixed 30-pixel style and the grid grows by the same amount;
            // btn_Click later shrinks it by the row style's height.
            frmEsp.tblGrid.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            frmEsp.tblGrid.Height += 30;
            FlagAlteracao = true;
        }

        /// <summary>
        /// When the value box loses focus below the item's minimum, the user is told and the box is
        /// reset to the minimum; that reset fires the change handler, which writes the minimum back
        /// into the line.
        /// </summary>
        private void txt2_Leave(object sender, EventArgs e)
        {
            int indctrl = frmEsp.tblGrid.Controls.IndexOf((Control)sender) + 1;
            // Same position arithmetic as elsewhere: the value box sits at column 4, e.g. index 8
            // gives position 9 and ceiling(9/5) = 2, so list index 0.
            int linha = int.Parse(Math.Ceiling(double.Parse(indctrl.ToString()) / double.Parse(frmEsp.tblGrid.ColumnCount.ToString())).ToString());
            Item o_item = new Item();
            if (sender is MonetaryTextBox && !VerificaValorMinimo(linha))
            {

                o_item = (Item)new ItemControl().getById(MylstItens[linha - 2].IdItens);
                DialogosCl.Show("O valor mínimo deste item foi ultrapassado.", "Atenção", base.frm.BackColor, TpDialogo.Info, base.frm);
                (sender as MonetaryTextBox).Valor = o_item.ValorMin;
            }
        }

        /// <summary>
        /// Returns false only when the item has a positive minimum above the line's unit value;
        /// e.g. minimum 50 with value 40 is false, minimum 0 is always true.
        /// </summary>
        private bool VerificaValorMinimo(int Linha)
        {
            Item o_item = new Item();
            o_item = (Item)new ItemControl().getById(MylstItens[Linha - 2].IdItens);
            if (o_item.ValorMin > MylstItens[Linha - 2].ValorUnitario && o_item.ValorMin > 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Records or removes the checkbox's one-based position for deletion, without duplicates;
        /// disabled checkboxes are ignored.
        /// </summary>
        private void chk_CheckedChanged(object sender, EventArgs e)
        {
            int ixChk = frmEsp.tblGrid.Controls.IndexOf((Control)sender) + 1;
            if (((CheckBox)sender).Enabled)
            {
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
        }

        /// <summary>
        /// Metodo responsável por verificar se os dados foram arrastados para o DataGrid para poder inserir.
        /// </summary>
        /// <param name="sender">Objeto com as informações </param>
        /// <param name="e">Evento responsável pelo movimento de arraste do mouse com os dados</param>
        private void dtgItens_DragEnter(object sender, DragEventArgs e)
        {
            // Only drags carrying a List of LinhaGridItem, as built by Processa, get the copy
            // effect.
            if (e.Data.GetDataPresent(typeof(List<LinhaGridItem>)))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Metodo responsável por receber os dados arrastados e inserir na linha do Datagrid.
        /// </summary>
        /// <param name="sender">Objeto com as informações </param>
        /// <param name="e">Evento responsável por receber os dados a ser inseridos na DataGrid</param>
        private void dtgItens_DragDrop(object sender, DragEventArgs e)
        {
            #region ...
            // Inserts each dropped line whose product is not yet in the grid and reports
            // duplicates afterwards, with a single-item or multi-item message.
            if (e.Data.GetDataPresent(typeof(List<LinhaGridItem>)))
            {
                List<LinhaGridItem> lstLinhaGridItem = (List<LinhaGridItem>)e.Data.GetData(typeof(List<LinhaGridItem>));
                bool achei = false;

                foreach (LinhaGridItem item in lstLinhaGridItem)
                {
                    #region Verifica se já foi inserido no datagrid 
                    if (MylstItens.Any(p => p.Produto.ID == item.Produto.ID))
                    {
                        achei = true;
                    }
                    else
                    {
                        // The fee type id is reread from the parameter for each new line.
                        int idTipoTaxa = Util.Util.ParseInt(new ParametrosControl().GetByChave("ID_TIPO_ITENS_TAXA", VariaveisSistema.IdUsuarios).Valor);
                        // A regulated fee item not yet in Taxas gets a fee record with the line's
                        // total, marked as changed.
                        if (item.Produto.IdTipoItem == idTipoTaxa && !Taxas.Any(p => p.IDItens == item.Produto.ID))
                        {
                            if ((item.Produto as Regulamentavel).Regulamentado)
                            {
                                Taxas.Add(new ProcessosTaxas()
                                {
                                    Alterou = true,
                                    Valor = item.ValorTotal,
                                    IDItens = item.IdItens,
                                    DataHoraInclusao = Functions.GetDataHoraAtual()
                                });
                            }
                        }
                        InsereLinha(item, item.idpacotesitens);
                    }
                    #endregion
                }
                ((Control)frmEsp).Cursor = Cursors.Default;
                if (achei && lstLinhaGridItem.Count == 1)
                {
                    DialogosCl.Show("O item já se encontra no processo", "Atenção", base.frm.BackColor, TpDialogo.Info, base.frm);
                }
                else if (achei && lstLinhaGridItem.Count > 1)
                {
                    DialogosCl.Show("Alguns itens já se encontram no processo", "Atenção", base.frm.BackColor, TpDialogo.Info, base.frm);
                }
            }
            #endregion
            // Scrolls to the bottom so the newly added rows are visible.
            frmEsp.flwDrig.VerticalScroll.Value = frmEsp.flwDrig.VerticalScroll.Maximum;
        }

        /// <summary>
        /// Metodo responsável por retirar o formato de drop da mouse caso tenha saído dos índices eficie das colunas do DataGrid.
        /// </summary>
        /// <param name="sender">Objeto com as informações </param>
        /// <param name="e">Evento padrão</param>
        private void tblGrid_DragLeave(object sender, EventArgs e)
        {
            ((Control)frmEsp).Cursor = Cursors.Default;
        }

        /// <summary>
        /// Metodo responsável por adicionar o valor caso tenha alterado na caixa de texto Valor no DataGrid.
        /// </summary>
        /// <param name="sender">Objeto com as informações </param>
        /// <param name="e">Evento padrão </param>
        private void txt2_txtChanged(object sender, EventArgs e)
        {
            // The total label is the control right after the value box, so Controls[indctrl] with
            // the one-based position addresses it. The line updates only while the box is enabled.
            int indctrl = frmEsp.tblGrid.Controls.IndexOf((Control)sender) + 1;
            int linha = int.Parse(Math.Ceiling(double.Parse(indctrl.ToString()) / double.Parse(frmEsp.tblGrid.ColumnCount.ToString())).ToString());
            if (((Control)sender).Enabled)
            {
                MylstItens[linha - 2].ValorUnitario = ((MonetaryTextBox)sender).Valor;
                (frmEsp.tblGrid.Controls[indctrl] as Label).Text = string.Format("{0:c}", (MylstItens[linha - 2].ValorUnitario * MylstItens[linha - 2].Quantidade));
                CarregaValorTotal();
                // The line is marked as altered only for user edits, not for the values set by
                // InsereLinha.
                if (FlagAlteracao)
                    MylstItens[linha - 2].FlagAlteracao = true;
            }
        }

        /// <summary>
        /// Metodo responsável por inserir a quantidade caso tenha alterado na caixa de texto Qtd no DataGrid.
        /// </summary>
        /// <param name="sender">Objeto com as informações </param>
        /// <param name="e">Evento padrão </param>
        private void txt1_txtChanged(object sender, EventArgs e)
        {
            // The quantity box is one column before the value box, so its total label is two
            // positions on, Controls[indctrl + 1]; text that does not parse is passed to ParseInt
            // as is.
            int indctrl = frmEsp.tblGrid.Controls.IndexOf((Control)sender) + 1;
            int linha = int.Parse(Math.Ceiling(double.Parse(indctrl.ToString()) / double.Parse(frmEsp.tblGrid.ColumnCount.ToString())).ToString());
            if (((Control)sender).Enabled)
            {
                MylstItens[linha - 2].Quantidade = Util.Util.ParseInt(((CRIARTextBox)sender).Text);
                (frmEsp.tblGrid.Controls[indctrl + 1] as Label).Text = string.Format("{0:c}", (MylstItens[linha - 2].ValorUnitario * MylstItens[linha - 2].Quantidade));
                CarregaValorTotal();
                if (FlagAlteracao)
                    MylstItens[linha - 2].FlagAlteracao = true;
            }
        }



        /// <summary>
        /// Metodo responsável por só aceitar digitar números na caixa de Qtd do DataGrid.
        /// </summary>
        /// <param name="sender">Objeto com as informações </param>
        /// <param name="e">Evento padrão </param>
        private void txt1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits and control keys such as backspace pass; letters, symbols, spaces and
            // punctuation are swallowed.
            if (Char.IsLetter(e.KeyChar) || Char.IsSymbol(e.KeyChar) || Char.IsWhiteSpace(e.KeyChar) || Char.IsPunctuation(e.KeyChar))
            {
                e.KeyChar = '\0';
                e.Handled = true;
            }
        }

        /// <summary>
        /// Metodo responsável por só aceitar digitar números na caixa Valor do DataGrid.
        /// </summary>
        /// <param name="sender">Objeto com as informações </param>
        /// <param name="e">Evento padrão </param>
        private void txt2_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Like the quantity filter, but a comma is accepted as the decimal separator unless
            // the text already contains one.
            if ((Char.IsLetter(e.KeyChar) || Char.IsSymbol(e.KeyChar) || Char.IsWhiteSpace(e.KeyChar) || Char.IsPunctuation(e.KeyChar)) && e.KeyChar != ',' || (e.KeyChar == ',' && ((CRIARTextBox)sender).Text.IndexOf(',') != -1))
            {
                e.KeyChar = '\0';
                e.Handled = true;
            }
        }

        /// <summary>
        /// Metodo responsável por ser chamado para carregar o valor no Label lblValor.
        /// </summary>
        private void CarregaValorTotal()
        {
            // Skipped while clearing, since clearing the boxes fires change handlers on rows being
            // removed.
            if (!Limpando)
            {
                // Sum of unit value times quantity rounded to cents; e.g. 2 × 150.50 + 1 × 99.99 =
                // 400.99.
                double ValorTotal = Math.Round(MylstItens.Sum(p => p.ValorUnitario * p.Quantidade), 2);
                frmEsp.lblValor.Text = string.Format("{0:c}", ValorTotal);
                this.ValorTotal = ValorTotal;
                if (!Carregando)
                {
                    // Rebuilt without a grouping, so the header keeps the payment terms currently
                    // in the titles control and only the total changes.
                    CarregaHeaderCtlTit(ValorTotal);
                }
            }
        }

        #endregion

        /// <summary>
        /// Resets the form controls, empties the grid back to the hidden header row and original
        /// height, and drops all fees. Limpando is held during the reset so change events do not
        /// recompute totals on a half-cleared grid.
        /// </summary>
        protected override void clear(bool LimpaCombos, bool LimpaPictureBox)
        {
            this.Limpando = true;
            LimpaRecusivo(base.frm, LimpaCombos, LimpaPictureBox);
            MylstItens.Clear();
            frmEsp.tblGrid.Controls.Clear();
            frmEsp.tblGrid.RowCount = 1;
            frmEsp.tblGrid.Height = TamanhoOriginaltbl;
            frmEsp.lblValor.Text = "R$ 00,00";
            InsereHeaders();
            Taxas.Clear();
            this.Limpando = false;
        }

        /// <summary>
        /// Rotina responsável por Limpar recurcivamente os controles dos forms
        /// </summary>
        /// <param name="Cntrl">objeto de controle herdeiro</param>
        /// <param name="LimpaCombos">se limpa combos</param>
        /// <param name="LimpaPictureBox">se limpa picturebox</param>
        public void LimpaRecusivo(Control Cntrl, bool LimpaCombos, bool LimpaPictureBox)
        {
            // Depth-first: child controls are cleared before their parent's own type checks.
            foreach (Control c in Cntrl.Controls)
            {
                if (c.Controls.Count > 0)
                    LimpaRecusivo(c, LimpaCombos, LimpaPictureBox);

                // Matches the exact type or a direct subclass by full name; deeper subclasses are
                // not matched.
                if (c.GetType() == typeof(NorviTro.CRIARTextBox) || c.GetType().BaseType.FullName == "NorviTro.CRIARTextBox")
                    ((NorviTro.CRIARTextBox)c).Clear();

                if (c.GetType() == typeof(TextBox))
                    ((TextBox)c).Clear();

                // Numeric boxes are reset to their minimum, not to zero.
                if (c.GetType() == typeof(NumericUpDown))
                    ((NumericUpDown)c).Value = ((NumericUpDown)c).Minimum;

                if (c.GetType() == typeof(NumericUpDown))
                    ((NumericUpDown)c).Value = ((NumericUpDown)c).Minimum;

                if (c.GetType() == typeof(CheckBox))
                    ((CheckBox)c).Checked = false;

                if (c.GetType() == typeof(CheckBox))
                    ((CheckBox)c).Checked = false;

                if (c.GetType() == typeof(Util.CutomMskTextBox))
                    ((Util.CutomMskTextBox)c).Clear();

                if (c.GetType() == typeof(ComboBox))
                    ((ComboBox)c).SelectedIndex = -1;

                if (c.GetType() == typeof(ComboBox) || c.GetType().BaseType.FullName == "System.Windows.Forms.ComboBox")
                    ((ComboBox)c).SelectedIndex = -1;

                // Picture boxes are cleared only when LimpaPictureBox is true.
                if (c.GetType() == typeof(PictureBox) & LimpaPictureBox)
                    ((PictureBox)c).Image = null;

                if (c.GetType().BaseType.FullName == "NorviTro.CRIARMaskEdit")
                    ((NorviTro.CRIARMaskEdit)c).Clear();
            }
        }
    }
}
