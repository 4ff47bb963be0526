/*
 * Runs a batch settlement screen for bills. The filter fields go as an object array to the
 * bgPesquisa worker, and its rows become a list of LinhaGridBaixaTitulo bound to the grid. The
 * user ticks rows, then picks a payment location and date in dlgRealizarBaixa. The bgWorkBaixa
 * worker writes a full-value payment record for each ticked bill and marks it 'P'. When that
 * worker finishes, the form reports the outcome, can print receipts for settled receivables, and
 * searches again. Both workers share the grid's bound list and the ldn overlay handle, and the
 * form stays disabled while either one runs.
 */
using BaseForm;
using BlModuloFinanceiro;
using BlModuloFinanceiro.ConfigPesqs;
using blCnhSystem;
using NorviTro;
using Dialogos;
using ListaPesquisas;
using RelRecibo;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using Util;
using CrystalDecisions;

namespace BaixaLote
{
    [Util.Annotations.ExtendedProperties("BXLT")]
    public class frmBaixaLote : BaseForm.frmBaseSemRibbon
    {

        /// <summary>
        /// Used only by the search worker, and reused across searches; the settlement worker makes
        /// its own TitulosControl instances.
        /// </summary>
        TitulosControl titCtl;

        /// <summary>
        /// Holds the overlay from the latest ShowLoading call, which each completed handler hides.
        /// Each new ShowLoading overwrites the previous handle.
        /// </summary>
        NorviTro.Loading ldn;
        PrintCnhSystem.RptViewer _rptVw;
        /// <summary>
        /// Read once in the constructor, so a change to the parameter only takes effect when the
        /// form is opened again.
        /// </summary>
        bool imprimirRecibo;

        public frmBaixaLote()
        {
            InitializeComponent();
            // The grid columns are bound by DataPropertyName to LinhaGridBaixaTitulo members, so a
            // renamed property silently empties its column.
            dtgTitulosBaixar.AutoGenerateColumns = false;
            titCtl = new TitulosControl();

            ldrAgente.ConfigPesquisa = new ConfigPesqAgentes('T', false);
            ldrCategoria.ConfigPesquisa = new ConfigPesqCentrosCustos();
            ldrTaxa.ConfigPesquisa = new ConfigPesqItem(2);

            // The parameter is looked up by key and the current user id. Any value other than "S",
            // after ParseString, turns automatic receipt printing off.
            imprimirRecibo = Util.Util.ParseString(new ParametrosControl().GetByChave("IMPRIMIR_RECIBO_AUTOMATICO", MenuBase.VariaveisSistema.IdUsuarios).Valor) == "S";
            bool impRecCupom = Util.Util.ParseString(new ParametrosControl().GetByChave("TIPO_IMPRESSAO_RECIBO", MenuBase.VariaveisSistema.IdUsuarios).Valor) == "P";
            bool impRecA4 = Util.Util.ParseString(new ParametrosControl().GetByChave("TIPO_IMPRESSAO_RECIBO", MenuBase.VariaveisSistema.IdUsuarios).Valor) == "T"; ;
        }

        private void btnPesquisar_Click(object sender, EventArgs e)
        {
            Pesquisar();
        }

        /// <summary>
        /// Besides the search button, this runs at the end of bgWorkBaixa_RunWorkerCompleted, so
        /// the grid is reloaded after every settlement.
        /// </summary>
        private void Pesquisar()
        {
            // Disabling the form stops a second click while bgPesquisa is busy, since
            // RunWorkerAsync on a busy BackgroundWorker throws.
            this.Enabled = false;
            this.ControlBox = false;

            // This overlay covers only the grid, while settlement covers the whole form.
            ldn = NorviTro.Loading.ShowLoading(dtgTitulosBaixar, LoadingType.DoubleCircle);

            // The array order is a contract with bgPesquisa_DoWork, which reads it back by index
            // and casts each slot, so any reordering or type change here must be mirrored there.
            // Slot 2 is '\0' for all bills, 'P' for payables and 'R' for receivables.
            bgPesquisa.RunWorkerAsync(new object[]
            {
                ldrAgente.Codigo,
                this.txtNomeAgenteRelacionado.Text,
                rdbTodos.Checked ? '\0' : rdbApagar.Checked ? 'P' : 'R',
                ldrCategoria.Codigo,
                Util.Util.ParseDateTime(mskDtIni.Text),
                Util.Util.ParseDateTime(mskDtFin.Text),
                ldrTaxa.Codigo,
                txtNossoNumero.Text
            });


        }

        /// <summary>
        /// Subscribed to Load in InitializeComponent, so removing this method means removing that
        /// subscription too.
        /// </summary>
        private void frmBaixaLote2_Load(object sender, EventArgs e)
        {

        }

        private void btnFechar_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        /// <summary>
        /// Returns the bound list itself, not a copy, so setting Selecionado on its rows changes
        /// what the grid holds.
        /// </summary>
        private List<LinhaGridBaixaTitulo> GetDtSource()
        {
            if (dtgTitulosBaixar.DataSource != null)
            {
                // This cast holds because DataSource is only ever assigned a
                // List<LinhaGridBaixaTitulo> on this form. Binding any other collection type would
                // break every caller.
                return (List<LinhaGridBaixaTitulo>)dtgTitulosBaixar.DataSource;

            }
            else
            {
                // With nothing bound yet, callers get an empty list. The settle button then
                // reports that nothing is selected, and the mark/unmark buttons bind an empty
                // list.
                return new List<LinhaGridBaixaTitulo>();
            }
        }

        private void btnBaixarSelecionados_Click(object sender, EventArgs e)
        {


            List<LinhaGridBaixaTitulo> ListaTitulos = GetDtSource();

            if (ListaTitulos.Any(p => p.Selecionado))
            {

                // The dialog receives the earliest issue date among the ticked bills. Any() above
                // guarantees Min has at least one element.
                dlgRealizarBaixa dlg = new dlgRealizarBaixa(ListaTitulos.Where(p => p.Selecionado).Min(p => p.Tit.DataEmissao));

                // Manual placement is needed so the location set by CentralizeOnControl is not
                // replaced when the dialog is shown.
                dlg.StartPosition = FormStartPosition.Manual;
                dlg.BackColor = this.BackColor;

                Util.LayoutHelper.CentralizeOnControl(this, dlg);

                // IdLocBx and DtBaixa are read only after OK, and they fill slots 1 and 2 of the
                // worker argument.
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // The form stays disabled, with no close box, until
                    // bgWorkBaixa_RunWorkerCompleted re-enables it. This keeps the grid list from
                    // being changed or the form closed while the worker reads it.
                    this.Enabled = false;
                    this.ControlBox = false;

                    ldn = NorviTro.Loading.ShowLoading(this, LoadingType.TripleCube);

                    // The whole list is passed, and the worker skips rows that are not ticked.
                    bgWorkBaixa.RunWorkerAsync(new object[] { ListaTitulos, dlg.IdLocBx, dlg.DtBaixa });
                }
                else
                {
                    DialogosCl.Show("Cancelado pelo usuário", "Cancelado", this.BackColor, Dialogos.TpDialogo.Alert, this);
                }
            }
            else
            {

                DialogosCl.Show("Nenhum título selecionado", "Atenção", this.BackColor, Dialogos.TpDialogo.Alert, this);

            }
        }

        /// <summary>
        /// Only these filters are reset; the fee item and bank reference fields keep their values.
        /// </summary>
        private void LimpaFiltros()
        {
            ldrAgente.Clear();
            ldrCategoria.Clear();
            // rdbTodos maps to '\0' in Pesquisar, so this resets the type filter to all bills.
            rdbTodos.Checked = true;
            txtNomeAgenteRelacionado.Text = string.Empty;
            mskDtIni.Text = string.Empty;
            mskDtFin.Text = string.Empty;
        }

        /// <summary>
        /// Runs off the UI thread. An exception from the query or from a cast reaches the completed
        /// handler as e.Error instead of crashing the form.
        /// </summary>
        private void bgPesquisa_DoWork(object sender, DoWorkEventArgs e)
        {
            object[] parm = (object[])e.Argument;

            // Each cast unboxes to the exact type that was stored, so the lookup codes must arrive
            // as int and the dates as DateTime, or the worker throws.
            e.Result = LinhaGridBaixaTitulo.TitToList(titCtl.GetTitulosBaixaLote((int)parm[0], (string)parm[1], (char)parm[2], (int)parm[3], (DateTime)parm[4], (DateTime)parm[5], (int)parm[6], (string)parm[7]));
        }

        private void bgPesquisa_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

            // The rows are copied into a new list so the grid binds to a fresh instance on each
            // search.
            List<LinhaGridBaixaTitulo> lstSrc = new List<LinhaGridBaixaTitulo>();
            // Error is checked first because reading e.Result when the worker threw raises an
            // exception.
            if (e.Error == null)
            {
                lstSrc.AddRange((List<LinhaGridBaixaTitulo>)e.Result);
            }
            else
            {
                DialogosCl.Show("O sistema encontrou dificuldades para pesquisar os títulos", "Atenção", this.BackColor, Dialogos.TpDialogo.Alert, this);
            }
            // After a failed search the grid is bound to an empty list, so earlier rows and their
            // ticks are dropped.
            dtgTitulosBaixar.DataSource = lstSrc;
            this.Enabled = true;
            this.ControlBox = true;
            // ldn can be null if this handler runs without a prior ShowLoading.
            if (ldn != null)
            {
                NorviTro.Loading.HideLoading(ldn);

            }
        }

        /// <summary>
        /// Runs on the worker thread and touches no control; it only reads the row list taken from
        /// the grid before the form was disabled.
        /// </summary>
        private void bgWorkBaixa_DoWork(object sender, DoWorkEventArgs e)
        {
            // The slots are unboxed in the order built in btnBaixarSelecionados_Click: the row
            // list, then the location id as int, then the date as DateTime.
            List<LinhaGridBaixaTitulo> ListaTitulos = (List<LinhaGridBaixaTitulo>)((object[])e.Argument)[0];
            int IdLocBx = (int)((object[])e.Argument)[1];
            DateTime DtBaixa = (DateTime)((object[])e.Argument)[2];
            int baixadosComSucesso = 0;
            // The controllers are created per run, so nothing here shares titCtl with the search
            // worker.
            LocaisBaixaControl lbc = new LocaisBaixaControl();
            LocaisBaixa lb;
            TitulosBaixa tb;
            TitulosBaixaControl tbc = new TitulosBaixaControl();
            TitulosControl tc = new TitulosControl();

            foreach (LinhaGridBaixaTitulo titulo in ListaTitulos)
            {
                // The counter goes up for every row, ticked or not, and goes down only when a
                // write returns 0. The result is therefore true exactly when no write failed. For
                // example, 5 rows with 3 ticked and 1 failed write gives 4, which is not 5, so the
                // result is false.
                baixadosComSucesso++;
                // The same location is loaded again on each pass; its IDContas becomes the account
                // of every payment record.
                lb = (LocaisBaixa)lbc.getById(IdLocBx);

                if (titulo.Selecionado)
                {
                    // Each payment is for the full document value, with interest, bank cost,
                    // discount and process cost all zero. IDTitulosBaixa 0 marks a new record.
                    tb = new TitulosBaixa
                    {
                        IDLocaisBaixa = IdLocBx,
                        Data = DtBaixa,
                        Valor = titulo.Tit.ValorDocumento,
                        Juros = 0,
                        CustoBancario = 0,
                        Desconto = 0,
                        CustoProcessos = 0,
                        IDUsuarios = MenuBase.VariaveisSistema.IdUsuarios,
                        IDContas = lb.IDContas,
                        IDAgentes = titulo.Tit.IDAgentes,
                        IDTitulos = titulo.Tit.IDTitulos,
                        IDTitulosBaixa = 0,
                        IdFormasPagamento = titulo.Tit.IdFormasPagamento,
                        IDOperador_baixa = MenuBase.VariaveisSistema.idOperador
                    };



                    if (tbc.write(tb) == 0)
                    {
                        baixadosComSucesso--;
                    }
                    else
                    {


                        // The bill is marked 'P' only after its payment record was written. A
                        // failed write leaves the bill open so it shows up again in the next
                        // search.
                        tc.AtualizaSituacao(titulo.Tit.IDTitulos, 'P', MenuBase.VariaveisSistema.idOperador, false);
                    }
                }


            }

            // The result is the bool that the completed handler unboxes.
            e.Result = baixadosComSucesso == ListaTitulos.Count;
        }

        private void bgWorkBaixa_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The && short-circuits, so e.Result is never read when the worker threw, which would
            // raise an exception.
            bool OK = e.Error == null && (bool)e.Result;


            // Built on every completion, even when no receipt is printed.
            frmRelReciboControl rel = new frmRelReciboControl(new RelRecibo.frmRelRecibo(), "Emissão de recibo", new RelReciboNew(), true);



            if (OK)
            {
                DialogosCl.Show("Todos os títulos foram baixados com sucesso", "Sucesso", this.BackColor, Dialogos.TpDialogo.Alert, this);
            }
            else
            {
                DialogosCl.Show("O sistema encontrou dificuldades para baixar alguns títulos", "Atenção", this.BackColor, Dialogos.TpDialogo.Alert, this);
            }
            // The form is re-enabled before any receipt is printed, and before Pesquisar disables
            // it again for the refresh.
            this.Enabled = true;
            this.ControlBox = true;
            if (ldn != null)
            {
                NorviTro.Loading.HideLoading(ldn);

            }

            // With IMPRIMIR_RECIBO_AUTOMATICO "S" each receivable settled here gets its receipt (two
            // copies), as a process's payments do.
            if (imprimirRecibo)
                foreach (LinhaGridBaixaTitulo titulo in GetDtSource().Where(p => p.Selecionado && p.Tit.Tipo == 'R'))
                {
                    // The ticked rows are read before Pesquisar rebinds the grid. The bill is
                    // reloaded so its situation reflects the run, and a bill not at 'P'
                    // afterwards, such as one whose payment write failed, gets no receipt.
                    Titulos objFin = (Titulos)new TitulosControl().getById(titulo.Tit.IDTitulos);
                    if (objFin.Situacao != 'P')
                        continue;
                    // The agent's CNPJCPF has '.', '/' and '-' removed, so "123.456.789-00"
                    // becomes "12345678900".
                    Agentes agObj = (Agentes)new AgentesControl().getById(objFin.IDAgentes);
                    // The receipt text pads the key to six digits, so 42 gives "Título 000042".
                    // Its date is taken from the payment record that GetByIdTitulo returns for the
                    // bill.
                    rel.GeraRecibo(new MenuBase.UsuariosControl().GetUsuariosById(MenuBase.VariaveisSistema.IdUsuarios), new TitulosBaixaControl().GetByIdTitulo(objFin.IDTitulos).Data, titulo.Tit.ValorDocumento, "Título " + objFin.GetPK().ToString().PadLeft(6, '0'), agObj.CNPJCPF.Replace(".", "").Replace("/", "").Replace("-", ""), 2, objFin.IdOrigem, objFin.ChaveOrigem);
                }

            // Searching again refreshes the grid so that bills just marked paid drop out of the
            // list.
            Pesquisar();
        }

        /// <summary>
        /// Marks every row in the bound list, not just the visible or filtered ones.
        /// </summary>
        private void btnSelecionarTodos_Click(object sender, EventArgs e)
        {
            List<LinhaGridBaixaTitulo> ListaTitulos = GetDtSource();

            foreach (LinhaGridBaixaTitulo tit in ListaTitulos)
            {
                tit.Selecionado = true;
            }
            // The grid is cleared first because assigning the same list instance again would not
            // make it reread the changed Selecionado values.
            this.dtgTitulosBaixar.DataSource = null;
            this.dtgTitulosBaixar.DataSource = ListaTitulos;
        }

        /// <summary>
        /// Same steps as btnSelecionarTodos_Click with the flag set to false, including the
        /// null-then-list rebind.
        /// </summary>
        private void btnDesmarcarTodos_Click(object sender, EventArgs e)
        {
            List<LinhaGridBaixaTitulo> ListaTitulos = GetDtSource();

            foreach (LinhaGridBaixaTitulo tit in ListaTitulos)
            {
                tit.Selecionado = false;
            }
            this.dtgTitulosBaixar.DataSource = null;
            this.dtgTitulosBaixar.DataSource = ListaTitulos;
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so for this form only base.Dispose
            // does any work.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBaixaLote));
            this.grpVencimento = new System.Windows.Forms.GroupBox();
            this.lblDtFim = new NorviTro.CRIARLabel();
            this.lblDtInicio = new NorviTro.CRIARLabel();
            this.mskDtIni = new NorviTro.CRIARMaskEdit();
            this.mskDtFin = new NorviTro.CRIARMaskEdit();
            this.lblCategoria = new NorviTro.CRIARLabel();
            this.ldrCategoria = new ListaPesquisas.LoaderForeignNew();
            this.grpTpTitulo = new System.Windows.Forms.GroupBox();
            this.rdbTodos = new System.Windows.Forms.RadioButton();
            this.rdbAReceber = new System.Windows.Forms.RadioButton();
            this.rdbApagar = new System.Windows.Forms.RadioButton();
            this.lblAgenteRelacionado = new NorviTro.CRIARLabel();
            this.lblAgente = new NorviTro.CRIARLabel();
            this.ldrAgente = new ListaPesquisas.LoaderForeignNew();
            this.txtNomeAgenteRelacionado = new NorviTro.CRIARTextBox();
            this.dtgTitulosBaixar = new System.Windows.Forms.DataGridView();
            this.btnPesquisar = new NorviTro.CRIARButton();
            this.btnBaixarSelecionados = new NorviTro.CRIARButton();
            this.btnFechar = new NorviTro.CRIARButton();
            this.bgPesquisa = new System.ComponentModel.BackgroundWorker();
            this.bgWorkBaixa = new System.ComponentModel.BackgroundWorker();
            this.btnSelecionarTodos = new NorviTro.CRIARButton();
            this.btnDesmarcarTodos = new NorviTro.CRIARButton();
            this.lblTaxa = new NorviTro.CRIARLabel();
            this.ldrTaxa = new ListaPesquisas.LoaderForeignNew();
            this.txtNossoNumero = new NorviTro.CRIARTextBox();
            this.label1 = new NorviTro.CRIARLabel();
            this.chkSelecionar = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.clnNumero = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clnReceberPagar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clnCategoria = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clnTipo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clnAgRelacionado = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clnEmissao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clnVencimento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Taxa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clnValor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox1.SuspendLayout();
            this.grpVencimento.SuspendLayout();
            this.grpTpTitulo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgTitulosBaixar)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblTaxa);
            this.groupBox1.Controls.Add(this.ldrTaxa);
            this.groupBox1.Controls.Add(this.btnDesmarcarTodos);
            this.groupBox1.Controls.Add(this.btnSelecionarTodos);
            this.groupBox1.Controls.Add(this.btnFechar);
            this.groupBox1.Controls.Add(this.btnBaixarSelecionados);
            this.groupBox1.Controls.Add(this.btnPesquisar);
            this.groupBox1.Controls.Add(this.dtgTitulosBaixar);
            this.groupBox1.Controls.Add(this.grpVencimento);
            this.groupBox1.Controls.Add(this.lblCategoria);
            this.groupBox1.Controls.Add(this.ldrCategoria);
            this.groupBox1.Controls.Add(this.grpTpTitulo);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.lblAgenteRelacionado);
            this.groupBox1.Controls.Add(this.lblAgente);
            this.groupBox1.Controls.Add(this.ldrAgente);
            this.groupBox1.Controls.Add(this.txtNossoNumero);
            this.groupBox1.Controls.Add(this.txtNomeAgenteRelacionado);
            this.groupBox1.Size = new System.Drawing.Size(890, 363);
            this.groupBox1.TabIndex = 0;
            // 
            // btnAjuda
            // 
            this.btnAjuda.Image = ((System.Drawing.Image)(resources.GetObject("btnAjuda.Image")));
            this.btnAjuda.Location = new System.Drawing.Point(835, 0);
            // 
            // grpVencimento
            // 
            this.grpVencimento.Controls.Add(this.lblDtFim);
            this.grpVencimento.Controls.Add(this.lblDtInicio);
            this.grpVencimento.Controls.Add(this.mskDtIni);
            this.grpVencimento.Controls.Add(this.mskDtFin);
            this.grpVencimento.ForeColor = System.Drawing.Color.Black;
            this.grpVencimento.Location = new System.Drawing.Point(201, 61);
            this.grpVencimento.Name = "grpVencimento";
            this.grpVencimento.Size = new System.Drawing.Size(201, 66);
            this.grpVencimento.TabIndex = 7;
            this.grpVencimento.TabStop = false;
            this.grpVencimento.Text = "Vencimento";
            // 
            // lblDtFim
            // 
            this.lblDtFim.AutoSize = true;
            this.lblDtFim.Id = null;
            this.lblDtFim.Location = new System.Drawing.Point(107, 20);
            this.lblDtFim.Name = "lblDtFim";
            this.lblDtFim.Size = new System.Drawing.Size(46, 13);
            this.lblDtFim.TabIndex = 2;
            this.lblDtFim.Text = "Data fim";
            this.lblDtFim.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblDtFim.UseVisualThemeForBackground = false;
            // 
            // lblDtInicio
            // 
            this.lblDtInicio.AutoSize = true;
            this.lblDtInicio.Id = null;
            this.lblDtInicio.Location = new System.Drawing.Point(12, 20);
            this.lblDtInicio.Name = "lblDtInicio";
            this.lblDtInicio.Size = new System.Drawing.Size(59, 13);
            this.lblDtInicio.TabIndex = 0;
            this.lblDtInicio.Text = "Data início";
            this.lblDtInicio.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblDtInicio.UseVisualThemeForBackground = false;
            // 
            // mskDtIni
            // 
            this.mskDtIni.AllowPromptAsInput = true;
            this.mskDtIni.BackColor = System.Drawing.Color.Transparent;
            this.mskDtIni.Calendario = true;
            this.mskDtIni.CorDaBorda = System.Drawing.Color.Black;
            this.mskDtIni.Culture = new System.Globalization.CultureInfo("en-US");
            this.mskDtIni.HidePromptOnLeave = false;
            this.mskDtIni.Id = null;
            this.mskDtIni.IsPassword = false;
            this.mskDtIni.Location = new System.Drawing.Point(11, 35);
            this.mskDtIni.Mascara = "99/99/9999";
            this.mskDtIni.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.mskDtIni.mTextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.mskDtIni.Name = "mskDtIni";
            this.mskDtIni.Obrigatorio = false;
            this.mskDtIni.PermiteEspacos = true;
            this.mskDtIni.PromptChar = '_';
            this.mskDtIni.Property = null;
            this.mskDtIni.Size = new System.Drawing.Size(86, 22);
            this.mskDtIni.SoNumeros = false;
            this.mskDtIni.TabIndex = 1;
            this.mskDtIni.TamanhoPadrao = true;
            this.mskDtIni.UsePassowrd = false;
            // 
            // mskDtFin
            // 
            this.mskDtFin.AllowPromptAsInput = true;
            this.mskDtFin.BackColor = System.Drawing.Color.Transparent;
            this.mskDtFin.Calendario = true;
            this.mskDtFin.CorDaBorda = System.Drawing.Color.Black;
            this.mskDtFin.Culture = new System.Globalization.CultureInfo("en-US");
            this.mskDtFin.HidePromptOnLeave = false;
            this.mskDtFin.Id = null;
            this.mskDtFin.IsPassword = false;
            this.mskDtFin.Location = new System.Drawing.Point(107, 35);
            this.mskDtFin.Mascara = "99/99/9999";
            this.mskDtFin.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.mskDtFin.mTextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.mskDtFin.Name = "mskDtFin";
            this.mskDtFin.Obrigatorio = false;
            this.mskDtFin.PermiteEspacos = true;
            this.mskDtFin.PromptChar = '_';
            this.mskDtFin.Property = null;
            this.mskDtFin.Size = new System.Drawing.Size(87, 22);
            this.mskDtFin.SoNumeros = false;
            this.mskDtFin.TabIndex = 3;
            this.mskDtFin.TamanhoPadrao = true;
            this.mskDtFin.UsePassowrd = false;
            // 
            // lblCategoria
            // 
            this.lblCategoria.AutoSize = true;
            this.lblCategoria.Id = null;
            this.lblCategoria.Location = new System.Drawing.Point(421, 59);
            this.lblCategoria.Name = "lblCategoria";
            this.lblCategoria.Size = new System.Drawing.Size(52, 13);
            this.lblCategoria.TabIndex = 8;
            this.lblCategoria.Text = "Categoria";
            this.lblCategoria.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblCategoria.UseVisualThemeForBackground = false;
            // 
            // ldrCategoria
            // 
            this.ldrCategoria.ConfigPesquisa = null;
            this.ldrCategoria.frmAdicionar = "CentrosCusto.frmCentrosCusto,CentrosCusto";
            this.ldrCategoria.Location = new System.Drawing.Point(421, 77);
            this.ldrCategoria.Name = "ldrCategoria";
            this.ldrCategoria.Obrigatorio = false;
            this.ldrCategoria.Property = null;
            this.ldrCategoria.Size = new System.Drawing.Size(225, 23);
            this.ldrCategoria.TabIndex = 9;
            // 
            // grpTpTitulo
            // 
            this.grpTpTitulo.Controls.Add(this.rdbTodos);
            this.grpTpTitulo.Controls.Add(this.rdbAReceber);
            this.grpTpTitulo.Controls.Add(this.rdbApagar);
            this.grpTpTitulo.ForeColor = System.Drawing.Color.Black;
            this.grpTpTitulo.Location = new System.Drawing.Point(35, 61);
            this.grpTpTitulo.Name = "grpTpTitulo";
            this.grpTpTitulo.Size = new System.Drawing.Size(145, 66);
            this.grpTpTitulo.TabIndex = 6;
            this.grpTpTitulo.TabStop = false;
            this.grpTpTitulo.Text = "Tipo de título";
            // 
            // rdbTodos
            // 
            this.rdbTodos.Checked = true;
            this.rdbTodos.Location = new System.Drawing.Point(6, 16);
            this.rdbTodos.Name = "rdbTodos";
            this.rdbTodos.Size = new System.Drawing.Size(55, 23);
            this.rdbTodos.TabIndex = 0;
            this.rdbTodos.TabStop = true;
            this.rdbTodos.Text = "Todos";
            // 
            // rdbAReceber
            // 
            this.rdbAReceber.Location = new System.Drawing.Point(73, 16);
            this.rdbAReceber.Name = "rdbAReceber";
            this.rdbAReceber.Size = new System.Drawing.Size(82, 23);
            this.rdbAReceber.TabIndex = 2;
            this.rdbAReceber.Text = "A Receber";
            // 
            // rdbApagar
            // 
            this.rdbApagar.Location = new System.Drawing.Point(6, 39);
            this.rdbApagar.Name = "rdbApagar";
            this.rdbApagar.Size = new System.Drawing.Size(74, 23);
            this.rdbApagar.TabIndex = 1;
            this.rdbApagar.Text = "A Pagar";
            // 
            // lblAgenteRelacionado
            // 
            this.lblAgenteRelacionado.AutoSize = true;
            this.lblAgenteRelacionado.Id = null;
            this.lblAgenteRelacionado.Location = new System.Drawing.Point(329, 18);
            this.lblAgenteRelacionado.Name = "lblAgenteRelacionado";
            this.lblAgenteRelacionado.Size = new System.Drawing.Size(99, 13);
            this.lblAgenteRelacionado.TabIndex = 2;
            this.lblAgenteRelacionado.Text = "Agente relacionado";
            this.lblAgenteRelacionado.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblAgenteRelacionado.UseVisualThemeForBackground = false;
            // 
            // lblAgente
            // 
            this.lblAgente.AutoSize = true;
            this.lblAgente.Id = null;
            this.lblAgente.Location = new System.Drawing.Point(35, 15);
            this.lblAgente.Name = "lblAgente";
            this.lblAgente.Size = new System.Drawing.Size(120, 13);
            this.lblAgente.TabIndex = 0;
            this.lblAgente.Text = "Receber de/Pagar para";
            this.lblAgente.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblAgente.UseVisualThemeForBackground = false;
            // 
            // ldrAgente
            // 
            this.ldrAgente.ConfigPesquisa = null;
            this.ldrAgente.frmAdicionar = "";
            this.ldrAgente.Location = new System.Drawing.Point(35, 34);
            this.ldrAgente.Name = "ldrAgente";
            this.ldrAgente.Obrigatorio = false;
            this.ldrAgente.Property = null;
            this.ldrAgente.Size = new System.Drawing.Size(272, 23);
            this.ldrAgente.TabIndex = 1;
            // 
            // txtNomeAgenteRelacionado
            // 
            this.txtNomeAgenteRelacionado.AcceptsReturn = false;
            this.txtNomeAgenteRelacionado.AllTextSelect = false;
            this.txtNomeAgenteRelacionado.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtNomeAgenteRelacionado.BackColor = System.Drawing.Color.Transparent;
            this.txtNomeAgenteRelacionado.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtNomeAgenteRelacionado.CorDaBorda = System.Drawing.Color.Black;
            this.txtNomeAgenteRelacionado.Id = null;
            this.txtNomeAgenteRelacionado.IsPassword = false;
            this.txtNomeAgenteRelacionado.isReadOnly = false;
            this.txtNomeAgenteRelacionado.Location = new System.Drawing.Point(329, 34);
            this.txtNomeAgenteRelacionado.MaxLength = 32767;
            this.txtNomeAgenteRelacionado.Multiline = false;
            this.txtNomeAgenteRelacionado.Name = "txtNomeAgenteRelacionado";
            this.txtNomeAgenteRelacionado.Obrigatorio = false;
            this.txtNomeAgenteRelacionado.PasswordChar = '\0';
            this.txtNomeAgenteRelacionado.Property = null;
            this.txtNomeAgenteRelacionado.Size = new System.Drawing.Size(303, 23);
            this.txtNomeAgenteRelacionado.TabIndex = 3;
            this.txtNomeAgenteRelacionado.TamanhoPadrao = true;
            // 
            // dtgTitulosBaixar
            // 
            this.dtgTitulosBaixar.AllowUserToAddRows = false;
            this.dtgTitulosBaixar.AllowUserToDeleteRows = false;
            this.dtgTitulosBaixar.AllowUserToResizeRows = false;
            this.dtgTitulosBaixar.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dtgTitulosBaixar.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgTitulosBaixar.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.chkSelecionar,
            this.clnNumero,
            this.clnReceberPagar,
            this.clnCategoria,
            this.clnTipo,
            this.clnAgRelacionado,
            this.clnEmissao,
            this.clnVencimento,
            this.Taxa,
            this.clnValor});
            this.dtgTitulosBaixar.Location = new System.Drawing.Point(13, 135);
            this.dtgTitulosBaixar.Name = "dtgTitulosBaixar";
            this.dtgTitulosBaixar.RowHeadersVisible = false;
            this.dtgTitulosBaixar.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgTitulosBaixar.Size = new System.Drawing.Size(866, 165);
            this.dtgTitulosBaixar.TabIndex = 13;
            // 
            // btnPesquisar
            // 
            this.btnPesquisar.BackColor = System.Drawing.Color.Transparent;
            this.btnPesquisar.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnPesquisar.Id = "77148190-a960-4211-bc78-f0d44785f456";
            this.btnPesquisar.Image = null;
            this.btnPesquisar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPesquisar.Location = new System.Drawing.Point(804, 106);
            this.btnPesquisar.Name = "btnPesquisar";
            this.btnPesquisar.OPEN = false;
            this.btnPesquisar.ScreenTipCaption = "";
            this.btnPesquisar.ScreenTipText = "";
            this.btnPesquisar.Size = new System.Drawing.Size(75, 23);
            this.btnPesquisar.TabIndex = 12;
            this.btnPesquisar.TextBtn = "Pesquisar";
            this.btnPesquisar.Click += new System.EventHandler(this.btnPesquisar_Click);
            // 
            // btnBaixarSelecionados
            // 
            this.btnBaixarSelecionados.BackColor = System.Drawing.Color.Transparent;
            this.btnBaixarSelecionados.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnBaixarSelecionados.Id = "02c16443-d4e8-4182-ac48-aa2382ff48e9";
            this.btnBaixarSelecionados.Image = null;
            this.btnBaixarSelecionados.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBaixarSelecionados.Location = new System.Drawing.Point(13, 337);
            this.btnBaixarSelecionados.Name = "btnBaixarSelecionados";
            this.btnBaixarSelecionados.OPEN = false;
            this.btnBaixarSelecionados.ScreenTipCaption = "";
            this.btnBaixarSelecionados.ScreenTipText = "";
            this.btnBaixarSelecionados.Size = new System.Drawing.Size(113, 23);
            this.btnBaixarSelecionados.TabIndex = 16;
            this.btnBaixarSelecionados.TextBtn = "Baixar selecionados";
            this.btnBaixarSelecionados.Click += new System.EventHandler(this.btnBaixarSelecionados_Click);
            // 
            // btnFechar
            // 
            this.btnFechar.BackColor = System.Drawing.Color.Transparent;
            this.btnFechar.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnFechar.Id = "537f57fa-b1f2-44e8-9e28-e79c0dcd93cb";
            this.btnFechar.Image = ((System.Drawing.Image)(resources.GetObject("btnFechar.Image")));
            this.btnFechar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFechar.Location = new System.Drawing.Point(715, 337);
            this.btnFechar.Name = "btnFechar";
            this.btnFechar.OPEN = false;
            this.btnFechar.ScreenTipCaption = "";
            this.btnFechar.ScreenTipText = "";
            this.btnFechar.Size = new System.Drawing.Size(85, 23);
            this.btnFechar.TabIndex = 17;
            this.btnFechar.TextBtn = "Fechar";
            this.btnFechar.Click += new System.EventHandler(this.btnFechar_Click);
            // 
            // bgPesquisa
            // 
            this.bgPesquisa.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgPesquisa_DoWork);
            this.bgPesquisa.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgPesquisa_RunWorkerCompleted);
            // 
            // bgWorkBaixa
            // 
            this.bgWorkBaixa.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorkBaixa_DoWork);
            this.bgWorkBaixa.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgWorkBaixa_RunWorkerCompleted);
            // 
            // btnSelecionarTodos
            // 
            this.btnSelecionarTodos.BackColor = System.Drawing.Color.Transparent;
            this.btnSelecionarTodos.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSelecionarTodos.Id = "f4fed721-850f-4766-9a6a-b83e237cdc3f";
            this.btnSelecionarTodos.Image = null;
            this.btnSelecionarTodos.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelecionarTodos.Location = new System.Drawing.Point(13, 303);
            this.btnSelecionarTodos.Name = "btnSelecionarTodos";
            this.btnSelecionarTodos.OPEN = false;
            this.btnSelecionarTodos.ScreenTipCaption = "";
            this.btnSelecionarTodos.ScreenTipText = "";
            this.btnSelecionarTodos.Size = new System.Drawing.Size(94, 23);
            this.btnSelecionarTodos.TabIndex = 14;
            this.btnSelecionarTodos.TextBtn = "Marcar todos";
            this.btnSelecionarTodos.Click += new System.EventHandler(this.btnSelecionarTodos_Click);
            // 
            // btnDesmarcarTodos
            // 
            this.btnDesmarcarTodos.BackColor = System.Drawing.Color.Transparent;
            this.btnDesmarcarTodos.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnDesmarcarTodos.Id = "25f0cb37-2077-41a3-bf4d-cf554a0a8093";
            this.btnDesmarcarTodos.Image = null;
            this.btnDesmarcarTodos.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDesmarcarTodos.Location = new System.Drawing.Point(116, 303);
            this.btnDesmarcarTodos.Name = "btnDesmarcarTodos";
            this.btnDesmarcarTodos.OPEN = false;
            this.btnDesmarcarTodos.ScreenTipCaption = "";
            this.btnDesmarcarTodos.ScreenTipText = "";
            this.btnDesmarcarTodos.Size = new System.Drawing.Size(94, 23);
            this.btnDesmarcarTodos.TabIndex = 15;
            this.btnDesmarcarTodos.TextBtn = "Desmarcar todos";
            this.btnDesmarcarTodos.Click += new System.EventHandler(this.btnDesmarcarTodos_Click);
            // 
            // lblTaxa
            // 
            this.lblTaxa.AutoSize = true;
            this.lblTaxa.Id = null;
            this.lblTaxa.Location = new System.Drawing.Point(667, 59);
            this.lblTaxa.Name = "lblTaxa";
            this.lblTaxa.Size = new System.Drawing.Size(31, 13);
            this.lblTaxa.TabIndex = 10;
            this.lblTaxa.Text = "Taxa";
            this.lblTaxa.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblTaxa.UseVisualThemeForBackground = false;
            // 
            // ldrTaxa
            // 
            this.ldrTaxa.ConfigPesquisa = null;
            this.ldrTaxa.frmAdicionar = "Itens.frmItens,Itens";
            this.ldrTaxa.Location = new System.Drawing.Point(667, 77);
            this.ldrTaxa.Name = "ldrTaxa";
            this.ldrTaxa.Obrigatorio = false;
            this.ldrTaxa.Property = null;
            this.ldrTaxa.Size = new System.Drawing.Size(196, 23);
            this.ldrTaxa.TabIndex = 11;
            // 
            // txtNossoNumero
            // 
            this.txtNossoNumero.AcceptsReturn = false;
            this.txtNossoNumero.AllTextSelect = false;
            this.txtNossoNumero.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtNossoNumero.BackColor = System.Drawing.Color.Transparent;
            this.txtNossoNumero.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtNossoNumero.CorDaBorda = System.Drawing.Color.Black;
            this.txtNossoNumero.Id = null;
            this.txtNossoNumero.IsPassword = false;
            this.txtNossoNumero.isReadOnly = false;
            this.txtNossoNumero.Location = new System.Drawing.Point(667, 34);
            this.txtNossoNumero.MaxLength = 32767;
            this.txtNossoNumero.Multiline = false;
            this.txtNossoNumero.Name = "txtNossoNumero";
            this.txtNossoNumero.Obrigatorio = false;
            this.txtNossoNumero.PasswordChar = '\0';
            this.txtNossoNumero.Property = null;
            this.txtNossoNumero.Size = new System.Drawing.Size(196, 23);
            this.txtNossoNumero.TabIndex = 5;
            this.txtNossoNumero.TamanhoPadrao = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Id = null;
            this.label1.Location = new System.Drawing.Point(667, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Nosso número";
            this.label1.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.label1.UseVisualThemeForBackground = false;
            // 
            // chkSelecionar
            // 
            this.chkSelecionar.DataPropertyName = "Selecionado";
            this.chkSelecionar.FillWeight = 60F;
            this.chkSelecionar.HeaderText = "";
            this.chkSelecionar.MinimumWidth = 35;
            this.chkSelecionar.Name = "chkSelecionar";
            // 
            // clnNumero
            // 
            this.clnNumero.DataPropertyName = "Numero";
            this.clnNumero.FillWeight = 59.04607F;
            this.clnNumero.HeaderText = "Numero";
            this.clnNumero.MinimumWidth = 80;
            this.clnNumero.Name = "clnNumero";
            this.clnNumero.ReadOnly = true;
            // 
            // clnReceberPagar
            // 
            this.clnReceberPagar.DataPropertyName = "ReceberPagar";
            this.clnReceberPagar.FillWeight = 1F;
            this.clnReceberPagar.HeaderText = "Receber de/Pagar para";
            this.clnReceberPagar.MinimumWidth = 150;
            this.clnReceberPagar.Name = "clnReceberPagar";
            this.clnReceberPagar.ReadOnly = true;
            // 
            // clnCategoria
            // 
            this.clnCategoria.DataPropertyName = "Categoria";
            this.clnCategoria.FillWeight = 59.04607F;
            this.clnCategoria.HeaderText = "Categoria";
            this.clnCategoria.MinimumWidth = 80;
            this.clnCategoria.Name = "clnCategoria";
            this.clnCategoria.ReadOnly = true;
            // 
            // clnTipo
            // 
            this.clnTipo.DataPropertyName = "Tipo";
            this.clnTipo.FillWeight = 59.04607F;
            this.clnTipo.HeaderText = "Tipo";
            this.clnTipo.MinimumWidth = 60;
            this.clnTipo.Name = "clnTipo";
            this.clnTipo.ReadOnly = true;
            // 
            // clnAgRelacionado
            // 
            this.clnAgRelacionado.DataPropertyName = "AgenteRelacionado";
            this.clnAgRelacionado.FillWeight = 59.04607F;
            this.clnAgRelacionado.HeaderText = "Agente Relacionado";
            this.clnAgRelacionado.MinimumWidth = 150;
            this.clnAgRelacionado.Name = "clnAgRelacionado";
            this.clnAgRelacionado.ReadOnly = true;
            // 
            // clnEmissao
            // 
            this.clnEmissao.DataPropertyName = "Emissao";
            this.clnEmissao.HeaderText = "Emissão";
            this.clnEmissao.MinimumWidth = 80;
            this.clnEmissao.Name = "clnEmissao";
            // 
            // clnVencimento
            // 
            this.clnVencimento.DataPropertyName = "DtVencimento";
            this.clnVencimento.HeaderText = "Vencimento";
            this.clnVencimento.MinimumWidth = 70;
            this.clnVencimento.Name = "clnVencimento";
            this.clnVencimento.ReadOnly = true;
            // 
            // Taxa
            // 
            this.Taxa.DataPropertyName = "Taxa";
            this.Taxa.HeaderText = "Taxa";
            this.Taxa.Name = "Taxa";
            // 
            // clnValor
            // 
            this.clnValor.DataPropertyName = "ValorDocumento";
            this.clnValor.HeaderText = "Valor";
            this.clnValor.MinimumWidth = 60;
            this.clnValor.Name = "clnValor";
            this.clnValor.ReadOnly = true;
            // 
            // frmBaixaLote
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(899, 374);
            this.Name = "frmBaixaLote";
            this.Text = "Baixa de títulos em lote";
            this.Load += new System.EventHandler(this.frmBaixaLote2_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.grpVencimento.ResumeLayout(false);
            this.grpVencimento.PerformLayout();
            this.grpTpTitulo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgTitulosBaixar)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion


        private GroupBox grpVencimento;
        private CRIARLabel lblDtFim;
        private CRIARLabel lblDtInicio;
        /// <summary>
        /// Uses the mask "99/99/9999" with en-US culture, and its text goes unchanged to
        /// Util.ParseDateTime as slot 4 of the search argument.
        /// </summary>
        private CRIARMaskEdit mskDtIni;
        private CRIARMaskEdit mskDtFin;
        private CRIARLabel lblCategoria;
        private LoaderForeignNew ldrCategoria;
        private GroupBox grpTpTitulo;
        /// <summary>
        /// Checked by default in InitializeComponent, so a first search with no change sends '\0'
        /// for the bill type.
        /// </summary>
        private RadioButton rdbTodos;
        private RadioButton rdbAReceber;
        private RadioButton rdbApagar;
        private CRIARLabel lblAgenteRelacionado;
        private CRIARLabel lblAgente;
        private LoaderForeignNew ldrAgente;
        private CRIARTextBox txtNomeAgenteRelacionado;
        private CRIARButton btnFechar;
        private CRIARButton btnBaixarSelecionados;
        private CRIARButton btnPesquisar;
        private DataGridView dtgTitulosBaixar;
        /// <summary>
        /// Bound to Selecionado, so ticking a cell sets that property on the row object in the
        /// bound list, which is what the settle button and receipt loop read.
        /// </summary>
        private DataGridViewCheckBoxColumn chkSelecionar;
        private DataGridViewTextBoxColumn clnNumero;
        private DataGridViewTextBoxColumn clnReceberPagar;
        private DataGridViewTextBoxColumn clnCategoria;
        private DataGridViewTextBoxColumn clnTipo;
        private DataGridViewTextBoxColumn clnAgRelacionado;
        private DataGridViewTextBoxColumn clnEmissao;
        private DataGridViewTextBoxColumn clnVencimento;
        private DataGridViewTextBoxColumn Taxa;
        private DataGridViewTextBoxColumn clnValor;
        /// <summary>
        /// Filled by Pesquisar and handled by bgPesquisa_DoWork and bgPesquisa_RunWorkerCompleted.
        /// </summary>
        private BackgroundWorker bgPesquisa;
        /// <summary>
        /// Started only from btnBaixarSelecionados_Click, after the dialog returns OK.
        /// </summary>
        private BackgroundWorker bgWorkBaixa;
        private CRIARButton btnDesmarcarTodos;
        private CRIARButton btnSelecionarTodos;
        private CRIARLabel lblTaxa;
        /// <summary>
        /// Its Codigo goes to the search as slot 6. LimpaFiltros does not clear it.
        /// </summary>
        private LoaderForeignNew ldrTaxa;
        private CRIARLabel label1;
        /// <summary>
        /// The raw text goes to the search as slot 8, with no trimming or validation.
        /// </summary>
        private CRIARTextBox txtNossoNumero;
    }
}
