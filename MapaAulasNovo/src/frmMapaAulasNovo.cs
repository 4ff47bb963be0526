/*
 * A WinForms screen that shows a weekly class schedule grid for either theory or practical
 * lessons. Its constructors only build the controls and store the start-up values. The screen's
 * behaviour comes from one of two controllers, which frmBase_Load builds on first load and passes
 * this form to. Most controls are declared internal, so code in the same assembly, including those
 * controllers, can reach them directly. The only public member is the scroll helper, apart from
 * the tooltip.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using blCnhSystem;
using Util.Annotations;
using System.Windows.Forms;
using blCnhSystem.Extensions;
using Util;
using System.Globalization;
using System.Drawing.Printing;
using UtilCNHSystem.view;
using UtilCNHSystem.models;
using BLBase;
using System.Drawing.Drawing2D;
using UtilCNHSystem;
using NorviTro;
using Font = System.Drawing.Font;

namespace MapaAulasNovo
{
    /// <summary>
    /// Lists the permission actions and the two form parameters, "Teórico" and "Prático", that
    /// decide which controller frmBase_Load builds.
    /// </summary>
    [ExtendedProperties(
        new string[]{
        "Marcar Aula Realizada",
        "Marcar Aula em Horário Fechado", 
        "Marcar Aula sem Crédito de Aula",
        "Marcar Aula com Pendência Financeira"
            },
        "MPNV",
        new string[] { "Teórico", "Prático" }
        )]
    public class frmMapaAulasNovo : BaseForm.frmBaseSemRibbon
    {


        // Theory grid controller, built by frmBase_Load only when the form parameter is "Teórico";
        // null in practical mode.
        private MapaAulasNovo.MapaAulasControlerMaster<blCnhSystem.MapasAulas, blCnhSystem.Salas, blCnhSystem.Mapas, MapaAulasNovo.MapaTeoricoContent, blCnhSystem.MapasAlunos, blCnhSystem.Aulas> ControlerTela;
        // Practical grid controller, the counterpart of ControlerTela; null in theory mode.
        private MapaAulasNovo.MapaAulasControlerMaster<blCnhSystem.MapasAulasPratico, blCnhSystem.Veiculos, blCnhSystem.MapasPratico, MapaAulasNovo.MapaPraticoContent, blCnhSystem.MapasAlunosPratico, blCnhSystem.Aulas> ControlerPraticoTela;

        // Passed to the controller at load; false for the parameterless constructor.
        bool IniciaComDados = false;

        // Passed to the controller at load, after a cast to MapasAulas or MapasAulasPratico to
        // match the parameter.
        BLBase.busMaster MapasAulas = null;

        // Owns the two context menus and the tooltip, which are created with it in
        // InitializeComponent, so Dispose releases them through this container.
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Panel pnlRight;
        private System.Windows.Forms.GroupBox grpAlunos;
        private CRIARLabel label1;
        private System.Windows.Forms.DataGridViewTextBoxColumn clnNome;
        // The student list, bound through its single "Nome" column. Unlike the instructor and
        // subject grids, it leaves MultiSelect at its default, so several rows can be selected.
        internal System.Windows.Forms.DataGridView dtgClientes;
        internal CRIARComboBox cmbFiltrarAlunoPor;
        internal CRIARButton btnMaisFiltros;
        internal CRIARTextBox txtFiltroAluno;
        internal CRIARLabel lblEntidade;
        internal CRIARComboBox cmbEntidade;
        // The schedule grid. It sits inside pnlScrollMap and is much taller than that panel (1727
        // against 508 pixels), so the panel's AutoScroll supplies the vertical scrollbar.
        internal ctlMapa ctlMapa21;
        // Configured to move 7 days on each change, so each step shows the next or previous week.
        internal SliderDate sldDtSemana;
        internal ContextMenuStrip cntMenuMapa;
        internal System.Windows.Forms.Button btnAddHorario;
        internal System.Windows.Forms.Panel pnlScrollMap;
        // Ranges from 50 to 150 and starts at 100, which matches the "100%" text initially set on
        // lblPercZoom.
        internal System.Windows.Forms.TrackBar trcZomm;
        internal CRIARLabel lblPercZoom;
        private System.Windows.Forms.GroupBox groupBox2;
        internal System.Windows.Forms.DataGridView dtgDisciplinas;
        internal System.Windows.Forms.DataGridView dtgInstrutores;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;

        // MapasAulas stays null here. Casting a null reference to either type in frmBase_Load
        // yields null rather than throwing.
        public frmMapaAulasNovo() : base()
        {
            this.InitializeComponent();
        }

        // Both values are only stored here; they are used when the form loads, not at
        // construction.
        public frmMapaAulasNovo(bool _IniciaComDados, BLBase.busMaster _MapasAulas)
            : base()
        {
            // The controls are built before the values are stored, which is harmless because
            // nothing reads the values until load.
            this.InitializeComponent();
            this.IniciaComDados = _IniciaComDados;
            this.MapasAulas = _MapasAulas;
        }

        protected override void frmBase_Load(object sender, EventArgs e)
        {
            // Load can fire more than once for this form, so a controller already built is kept;
            // only one of the two is ever created per instance.
            if (this.ControlerTela != null || this.ControlerPraticoTela != null)
                return;
            
            // The parameter string must match "Teórico" exactly, accents included; any other
            // value, null too, builds the practical controller, and MapasAulas must then be a
            // MapasAulasPratico or the cast throws.
            if (this.parametro == "Teórico")
                this.ControlerTela = new MapaAulasTeoricoControler(this, this.IniciaComDados, (MapasAulas)this.MapasAulas);
            else
                this.ControlerPraticoTela = new MapaAulasPraticoControler(this, this.IniciaComDados, (MapasAulasPratico)this.MapasAulas);
        }

        // Public so the controllers can restore the map's scroll position after a redraw.
        public void pnlScrollMap_ScrollDown(int LastActualScroll)
        {
            // ScrollDown is not a member of the standard Panel, so it resolves to an extension
            // method from one of the imported namespaces.
            this.pnlScrollMap.ScrollDown(LastActualScroll);
        }
 
		private void dtgInstrutores_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{

		}

        // Disposes only the components container; the controls are disposed through the base form.
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Every container is suspended before children are added and resumed at the end, and the
        // grids and the trackbar are wrapped in BeginInit/EndInit. This lets layout and
        // initialization settle once, instead of after each property. The two legend panels are
        // placed almost on top of each other at the right of pnlTop.
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(global::MapaAulasNovo.frmMapaAulasNovo));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnlScrollMap = new System.Windows.Forms.Panel();
            this.ctlMapa21 = new MapaAulasNovo.ctlMapa();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.btnGetImage = new System.Windows.Forms.Button();
            this.txtPeriodo = new NorviTro.CRIARMaskEdit();
            this.criarLabel7 = new NorviTro.CRIARLabel();
            this.btnAddEntidade = new System.Windows.Forms.Button();
            this.pnlLegendasPratico = new System.Windows.Forms.Panel();
            this.criarLabel9 = new NorviTro.CRIARLabel();
            this.criarLabel6 = new NorviTro.CRIARLabel();
            this.panel14 = new System.Windows.Forms.Panel();
            this.lblSala2 = new NorviTro.CRIARLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.criarLabel1 = new NorviTro.CRIARLabel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.criarLabel2 = new NorviTro.CRIARLabel();
            this.criarLabel3 = new NorviTro.CRIARLabel();
            this.criarLabel8 = new NorviTro.CRIARLabel();
            this.criarLabel4 = new NorviTro.CRIARLabel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.criarLabel5 = new NorviTro.CRIARLabel();
            this.panel11 = new System.Windows.Forms.Panel();
            this.panel12 = new System.Windows.Forms.Panel();
            this.panel13 = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblPercZoom = new NorviTro.CRIARLabel();
            this.trcZomm = new System.Windows.Forms.TrackBar();
            this.sldDtSemana = new MapaAulasNovo.SliderDate();
            this.btnAddHorario = new System.Windows.Forms.Button();
            this.cmbEntidade = new NorviTro.CRIARComboBox();
            this.lblEntidade = new NorviTro.CRIARLabel();
            this.pnlLegendasTeorico = new System.Windows.Forms.Panel();
            this.label99 = new NorviTro.CRIARLabel();
            this.panel99 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.label11 = new NorviTro.CRIARLabel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.label4 = new NorviTro.CRIARLabel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label2 = new NorviTro.CRIARLabel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label8 = new NorviTro.CRIARLabel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblCompOcupado = new NorviTro.CRIARLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblLivres = new NorviTro.CRIARLabel();
            this.pnlRight = new System.Windows.Forms.Panel();
            this.dtgDisciplinas = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtgInstrutores = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblDiciplinas = new NorviTro.CRIARLabel();
            this.lblInstrutor = new NorviTro.CRIARLabel();
            this.grpAlunos = new System.Windows.Forms.GroupBox();
            this.txtFiltroAluno = new NorviTro.CRIARTextBox();
            this.btnMaisFiltros = new NorviTro.CRIARButton();
            this.label1 = new NorviTro.CRIARLabel();
            this.lblNrAlunos = new NorviTro.CRIARLabel();
            this.dtgClientes = new System.Windows.Forms.DataGridView();
            this.clnNome = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmbFiltrarAlunoPor = new NorviTro.CRIARComboBox();
            this.cntMenuMapa = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cntMenuItAbrirAula = new System.Windows.Forms.ToolStripMenuItem();
            this.cntMenuItGerenciarAlunos = new System.Windows.Forms.ToolStripMenuItem();
            this.cntMenuItInfoAula = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.cntMenuItCopiarAlunos = new System.Windows.Forms.ToolStripMenuItem();
            this.cntMenuItColarAlunos = new System.Windows.Forms.ToolStripMenuItem();
            this.cntMenuItCopiarAula = new System.Windows.Forms.ToolStripMenuItem();
            this.cntMenuItColarAula = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.cntMenuItMarcarComoRealizada = new System.Windows.Forms.ToolStripMenuItem();
            this.cntMenuItExcluirAula = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.dtgHeader = new System.Windows.Forms.DataGridView();
            this.cntMenuAlunos = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cntMenuItAbrirAluno = new System.Windows.Forms.ToolStripMenuItem();
            this.tlTip = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox1.SuspendLayout();
            this.pnlScrollMap.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.pnlLegendasPratico.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trcZomm)).BeginInit();
            this.pnlLegendasTeorico.SuspendLayout();
            this.pnlRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgDisciplinas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtgInstrutores)).BeginInit();
            this.grpAlunos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgClientes)).BeginInit();
            this.cntMenuMapa.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgHeader)).BeginInit();
            this.cntMenuAlunos.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox1.Controls.Add(this.pnlHeader);
            this.groupBox1.Controls.Add(this.pnlScrollMap);
            this.groupBox1.Controls.Add(this.pnlTop);
            this.groupBox1.Controls.Add(this.pnlRight);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Padding = new System.Windows.Forms.Padding(2, 0, 2, 2);
            this.groupBox1.Size = new System.Drawing.Size(1171, 645);
            this.groupBox1.TabIndex = 0;
            // 
            // btnAjuda
            // 
            this.btnAjuda.Location = new System.Drawing.Point(948, -27);
            // 
            // pnlScrollMap
            // 
            this.pnlScrollMap.AutoScroll = true;
            this.pnlScrollMap.Controls.Add(this.ctlMapa21);
            this.pnlScrollMap.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlScrollMap.Location = new System.Drawing.Point(200, 135);
            this.pnlScrollMap.Name = "pnlScrollMap";
            this.pnlScrollMap.Size = new System.Drawing.Size(969, 508);
            this.pnlScrollMap.TabIndex = 4;
            // 
            // ctlMapa21
            // 
            this.ctlMapa21.AllowDrop = true;
            this.ctlMapa21.AllowOverlapContent = false;
            this.ctlMapa21.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlMapa21.BackColor = System.Drawing.SystemColors.Control;
            this.ctlMapa21.Columns = ((System.ComponentModel.BindingList<string>)(resources.GetObject("ctlMapa21.Columns")));
            this.ctlMapa21.FuncFomartValueFeedBack = null;
            this.ctlMapa21.GridColor = System.Drawing.SystemColors.Control;
            this.ctlMapa21.HeadersColor = System.Drawing.Color.LightSteelBlue;
            this.ctlMapa21.LabelHeaderHeight = 30;
            this.ctlMapa21.LabelLineWidth = 70;
            this.ctlMapa21.LineHeadersColor = System.Drawing.Color.LightSteelBlue;
            this.ctlMapa21.LineWidth = 1;
            this.ctlMapa21.Location = new System.Drawing.Point(0, 0);
            this.ctlMapa21.MaxValueColumns = 6F;
            this.ctlMapa21.MaxValueRows = 1080F;
            this.ctlMapa21.Name = "ctlMapa21";
            this.ctlMapa21.Rows = ((System.ComponentModel.BindingList<string>)(resources.GetObject("ctlMapa21.Rows")));
            this.ctlMapa21.ShowValueFeedBackOnDragging = true;
            this.ctlMapa21.Size = new System.Drawing.Size(541, 1727);
            this.ctlMapa21.TabIndex = 0;
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.btnGetImage);
            this.pnlTop.Controls.Add(this.txtPeriodo);
            this.pnlTop.Controls.Add(this.criarLabel7);
            this.pnlTop.Controls.Add(this.btnAddEntidade);
            this.pnlTop.Controls.Add(this.pnlLegendasPratico);
            this.pnlTop.Controls.Add(this.groupBox2);
            this.pnlTop.Controls.Add(this.sldDtSemana);
            this.pnlTop.Controls.Add(this.btnAddHorario);
            this.pnlTop.Controls.Add(this.cmbEntidade);
            this.pnlTop.Controls.Add(this.lblEntidade);
            this.pnlTop.Controls.Add(this.pnlLegendasTeorico);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(200, 13);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(969, 92);
            this.pnlTop.TabIndex = 2;
            // 
            // btnGetImage
            // 
            this.btnGetImage.Location = new System.Drawing.Point(179, 63);
            this.btnGetImage.Name = "btnGetImage";
            this.btnGetImage.Size = new System.Drawing.Size(106, 23);
            this.btnGetImage.TabIndex = 15;
            this.btnGetImage.Text = "Imprimir grade";
            this.btnGetImage.UseVisualStyleBackColor = true;
            // 
            // txtPeriodo
            // 
            this.txtPeriodo.AllowPromptAsInput = true;
            this.txtPeriodo.BackColor = System.Drawing.Color.Transparent;
            this.txtPeriodo.Calendario = false;
            this.txtPeriodo.CorDaBorda = System.Drawing.Color.Black;
            this.txtPeriodo.Culture = new System.Globalization.CultureInfo("en-US");
            this.txtPeriodo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPeriodo.HidePromptOnLeave = false;
            this.txtPeriodo.Id = null;
            this.txtPeriodo.IsPassword = false;
            this.txtPeriodo.Location = new System.Drawing.Point(312, 13);
            this.txtPeriodo.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtPeriodo.Mascara = "##/####";
            this.txtPeriodo.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.txtPeriodo.mTextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.txtPeriodo.Name = "txtPeriodo";
            this.txtPeriodo.Obrigatorio = false;
            this.txtPeriodo.PermiteEspacos = true;
            this.txtPeriodo.PromptChar = '_';
            this.txtPeriodo.Property = null;
            this.txtPeriodo.Size = new System.Drawing.Size(58, 22);
            this.txtPeriodo.SoNumeros = false;
            this.txtPeriodo.TabIndex = 1;
            this.txtPeriodo.TamanhoPadrao = true;
            this.txtPeriodo.UsePassowrd = false;
            // 
            // criarLabel7
            // 
            this.criarLabel7.AutoSize = true;
            this.criarLabel7.BackColor = System.Drawing.Color.Transparent;
            this.criarLabel7.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.criarLabel7.ForeColor = System.Drawing.Color.Black;
            this.criarLabel7.Id = null;
            this.criarLabel7.Location = new System.Drawing.Point(309, -3);
            this.criarLabel7.Name = "criarLabel7";
            this.criarLabel7.Size = new System.Drawing.Size(51, 15);
            this.criarLabel7.TabIndex = 0;
            this.criarLabel7.Text = "Período";
            this.criarLabel7.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.criarLabel7.UseVisualThemeForBackground = false;
            // 
            // btnAddEntidade
            // 
            this.btnAddEntidade.Location = new System.Drawing.Point(258, 14);
            this.btnAddEntidade.Name = "btnAddEntidade";
            this.btnAddEntidade.Size = new System.Drawing.Size(27, 23);
            this.btnAddEntidade.TabIndex = 2;
            this.btnAddEntidade.Text = "+";
            this.btnAddEntidade.UseVisualStyleBackColor = true;
            // 
            // pnlLegendasPratico
            // 
            this.pnlLegendasPratico.BackColor = System.Drawing.Color.Transparent;
            this.pnlLegendasPratico.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlLegendasPratico.Controls.Add(this.criarLabel9);
            this.pnlLegendasPratico.Controls.Add(this.criarLabel6);
            this.pnlLegendasPratico.Controls.Add(this.panel14);
            this.pnlLegendasPratico.Controls.Add(this.lblSala2);
            this.pnlLegendasPratico.Controls.Add(this.panel1);
            this.pnlLegendasPratico.Controls.Add(this.panel9);
            this.pnlLegendasPratico.Controls.Add(this.criarLabel1);
            this.pnlLegendasPratico.Controls.Add(this.panel10);
            this.pnlLegendasPratico.Controls.Add(this.criarLabel2);
            this.pnlLegendasPratico.Controls.Add(this.criarLabel3);
            this.pnlLegendasPratico.Controls.Add(this.criarLabel8);
            this.pnlLegendasPratico.Controls.Add(this.criarLabel4);
            this.pnlLegendasPratico.Controls.Add(this.panel7);
            this.pnlLegendasPratico.Controls.Add(this.criarLabel5);
            this.pnlLegendasPratico.Controls.Add(this.panel11);
            this.pnlLegendasPratico.Controls.Add(this.panel12);
            this.pnlLegendasPratico.Controls.Add(this.panel13);
            this.pnlLegendasPratico.Location = new System.Drawing.Point(813, 0);
            this.pnlLegendasPratico.Name = "pnlLegendasPratico";
            this.pnlLegendasPratico.Size = new System.Drawing.Size(153, 91);
            this.pnlLegendasPratico.TabIndex = 14;
            // 
            // criarLabel9
            // 
            this.criarLabel9.AutoSize = true;
            this.criarLabel9.ForeColor = System.Drawing.Color.DimGray;
            this.criarLabel9.Id = null;
            this.criarLabel9.Location = new System.Drawing.Point(17, 75);
            this.criarLabel9.Name = "criarLabel9";
            this.criarLabel9.Size = new System.Drawing.Size(130, 13);
            this.criarLabel9.TabIndex = 12;
            this.criarLabel9.Text = "Cliente com título vencido";
            this.criarLabel9.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.criarLabel9.UseVisualThemeForBackground = false;
            // 
            // criarLabel6
            // 
            this.criarLabel6.AutoSize = true;
            this.criarLabel6.ForeColor = System.Drawing.Color.DimGray;
            this.criarLabel6.Id = null;
            this.criarLabel6.Location = new System.Drawing.Point(61, 3);
            this.criarLabel6.Name = "criarLabel6";
            this.criarLabel6.Size = new System.Drawing.Size(51, 13);
            this.criarLabel6.TabIndex = 7;
            this.criarLabel6.Text = "Ocupado";
            this.criarLabel6.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.criarLabel6.UseVisualThemeForBackground = false;
            // 
            // panel14
            // 
            this.panel14.BackColor = System.Drawing.Color.DarkOrange;
            this.panel14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel14.ForeColor = System.Drawing.Color.Transparent;
            this.panel14.Location = new System.Drawing.Point(7, 76);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(10, 10);
            this.panel14.TabIndex = 11;
            // 
            // lblSala2
            // 
            this.lblSala2.AutoSize = true;
            this.lblSala2.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSala2.ForeColor = System.Drawing.Color.Black;
            this.lblSala2.Id = null;
            this.lblSala2.Location = new System.Drawing.Point(-499, 0);
            this.lblSala2.Name = "lblSala2";
            this.lblSala2.Size = new System.Drawing.Size(72, 24);
            this.lblSala2.TabIndex = 0;
            this.lblSala2.Text = "lblSala";
            this.lblSala2.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblSala2.UseVisualThemeForBackground = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(173)))), ((int)(((byte)(255)))));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.ForeColor = System.Drawing.Color.Transparent;
            this.panel1.Location = new System.Drawing.Point(49, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(10, 10);
            this.panel1.TabIndex = 6;
            // 
            // panel9
            // 
            this.panel9.BackColor = System.Drawing.Color.Gray;
            this.panel9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel9.ForeColor = System.Drawing.Color.Transparent;
            this.panel9.Location = new System.Drawing.Point(7, 17);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(10, 10);
            this.panel9.TabIndex = 5;
            // 
            // criarLabel1
            // 
            this.criarLabel1.AutoSize = true;
            this.criarLabel1.ForeColor = System.Drawing.Color.DimGray;
            this.criarLabel1.Id = null;
            this.criarLabel1.Location = new System.Drawing.Point(18, 15);
            this.criarLabel1.Name = "criarLabel1";
            this.criarLabel1.Size = new System.Drawing.Size(83, 13);
            this.criarLabel1.TabIndex = 6;
            this.criarLabel1.Text = "Horário fechado";
            this.criarLabel1.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.criarLabel1.UseVisualThemeForBackground = false;
            // 
            // panel10
            // 
            this.panel10.BackColor = System.Drawing.Color.White;
            this.panel10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel10.ForeColor = System.Drawing.Color.Transparent;
            this.panel10.Location = new System.Drawing.Point(7, 4);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(10, 10);
            this.panel10.TabIndex = 1;
            // 
            // criarLabel2
            // 
            this.criarLabel2.AutoSize = true;
            this.criarLabel2.ForeColor = System.Drawing.Color.DimGray;
            this.criarLabel2.Id = null;
            this.criarLabel2.Location = new System.Drawing.Point(18, 3);
            this.criarLabel2.Name = "criarLabel2";
            this.criarLabel2.Size = new System.Drawing.Size(30, 13);
            this.criarLabel2.TabIndex = 2;
            this.criarLabel2.Text = "Livre";
            this.criarLabel2.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.criarLabel2.UseVisualThemeForBackground = false;
            // 
            // criarLabel3
            // 
            this.criarLabel3.AutoSize = true;
            this.criarLabel3.ForeColor = System.Drawing.Color.DimGray;
            this.criarLabel3.Id = null;
            this.criarLabel3.Location = new System.Drawing.Point(18, 27);
            this.criarLabel3.Name = "criarLabel3";
            this.criarLabel3.Size = new System.Drawing.Size(80, 13);
            this.criarLabel3.TabIndex = 8;
            this.criarLabel3.Text = "Limite excedido";
            this.criarLabel3.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.criarLabel3.UseVisualThemeForBackground = false;
            // 
            // criarLabel8
            // 
            this.criarLabel8.AutoSize = true;
            this.criarLabel8.ForeColor = System.Drawing.Color.DimGray;
            this.criarLabel8.Id = null;
            this.criarLabel8.Location = new System.Drawing.Point(18, 63);
            this.criarLabel8.Name = "criarLabel8";
            this.criarLabel8.Size = new System.Drawing.Size(39, 13);
            this.criarLabel8.TabIndex = 10;
            this.criarLabel8.Text = "Exame";
            this.criarLabel8.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.criarLabel8.UseVisualThemeForBackground = false;
            // 
            // criarLabel4
            // 
            this.criarLabel4.AutoSize = true;
            this.criarLabel4.ForeColor = System.Drawing.Color.DimGray;
            this.criarLabel4.Id = null;
            this.criarLabel4.Location = new System.Drawing.Point(18, 51);
            this.criarLabel4.Name = "criarLabel4";
            this.criarLabel4.Size = new System.Drawing.Size(42, 13);
            this.criarLabel4.TabIndex = 10;
            this.criarLabel4.Text = "Feriado";
            this.criarLabel4.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.criarLabel4.UseVisualThemeForBackground = false;
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.panel7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel7.ForeColor = System.Drawing.Color.Transparent;
            this.panel7.Location = new System.Drawing.Point(7, 64);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(10, 10);
            this.panel7.TabIndex = 9;
            // 
            // criarLabel5
            // 
            this.criarLabel5.AutoSize = true;
            this.criarLabel5.ForeColor = System.Drawing.Color.DimGray;
            this.criarLabel5.Id = null;
            this.criarLabel5.Location = new System.Drawing.Point(18, 39);
            this.criarLabel5.Name = "criarLabel5";
            this.criarLabel5.Size = new System.Drawing.Size(73, 13);
            this.criarLabel5.TabIndex = 10;
            this.criarLabel5.Text = "Aula realizada";
            this.criarLabel5.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.criarLabel5.UseVisualThemeForBackground = false;
            // 
            // panel11
            // 
            this.panel11.BackColor = System.Drawing.Color.PowderBlue;
            this.panel11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel11.ForeColor = System.Drawing.Color.Transparent;
            this.panel11.Location = new System.Drawing.Point(7, 53);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(10, 10);
            this.panel11.TabIndex = 9;
            // 
            // panel12
            // 
            this.panel12.BackColor = System.Drawing.Color.IndianRed;
            this.panel12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel12.ForeColor = System.Drawing.Color.Transparent;
            this.panel12.Location = new System.Drawing.Point(7, 29);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(10, 10);
            this.panel12.TabIndex = 7;
            // 
            // panel13
            // 
            this.panel13.BackColor = System.Drawing.Color.DarkOliveGreen;
            this.panel13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel13.ForeColor = System.Drawing.Color.Transparent;
            this.panel13.Location = new System.Drawing.Point(7, 41);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(10, 10);
            this.panel13.TabIndex = 9;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lblPercZoom);
            this.groupBox2.Controls.Add(this.trcZomm);
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.ForeColor = System.Drawing.Color.Black;
            this.groupBox2.Location = new System.Drawing.Point(662, 1);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(134, 62);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Zoom do mapa";
            // 
            // lblPercZoom
            // 
            this.lblPercZoom.AutoSize = true;
            this.lblPercZoom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPercZoom.Id = null;
            this.lblPercZoom.Location = new System.Drawing.Point(3, 43);
            this.lblPercZoom.Name = "lblPercZoom";
            this.lblPercZoom.Size = new System.Drawing.Size(43, 15);
            this.lblPercZoom.TabIndex = 1;
            this.lblPercZoom.Text = "100%";
            this.lblPercZoom.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblPercZoom.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblPercZoom.UseVisualThemeForBackground = false;
            // 
            // trcZomm
            // 
            this.trcZomm.AutoSize = false;
            this.trcZomm.Dock = System.Windows.Forms.DockStyle.Top;
            this.trcZomm.Location = new System.Drawing.Point(3, 17);
            this.trcZomm.Maximum = 150;
            this.trcZomm.Minimum = 50;
            this.trcZomm.Name = "trcZomm";
            this.trcZomm.Size = new System.Drawing.Size(128, 26);
            this.trcZomm.TabIndex = 0;
            this.trcZomm.Value = 100;
            // 
            // sldDtSemana
            // 
            this.sldDtSemana.CurrentDate = new System.DateTime(0L);
            this.sldDtSemana.CurrentDateLabel = "Exibindo semana do dia:";
            this.sldDtSemana.DaysByBarChange = 7;
            this.sldDtSemana.Location = new System.Drawing.Point(374, -1);
            this.sldDtSemana.Name = "sldDtSemana";
            this.sldDtSemana.NextDateLabel = "Próxima";
            this.sldDtSemana.PreviousDateLabel = "Anterior";
            this.sldDtSemana.Size = new System.Drawing.Size(271, 90);
            this.sldDtSemana.TabIndex = 3;
            // 
            // btnAddHorario
            // 
            this.btnAddHorario.Location = new System.Drawing.Point(0, 63);
            this.btnAddHorario.Name = "btnAddHorario";
            this.btnAddHorario.Size = new System.Drawing.Size(75, 23);
            this.btnAddHorario.TabIndex = 2;
            this.btnAddHorario.Text = "++";
            this.btnAddHorario.UseVisualStyleBackColor = true;
            // 
            // cmbEntidade
            // 
            this.cmbEntidade.BackColor = System.Drawing.Color.Transparent;
            this.cmbEntidade.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbEntidade.Id = null;
            this.cmbEntidade.Location = new System.Drawing.Point(-1, 14);
            this.cmbEntidade.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cmbEntidade.Name = "cmbEntidade";
            this.cmbEntidade.Obrigatorio = false;
            this.cmbEntidade.Property = null;
            this.cmbEntidade.Size = new System.Drawing.Size(260, 23);
            this.cmbEntidade.TabIndex = 1;
            this.cmbEntidade.TamanhoPadrao = true;
            // 
            // lblEntidade
            // 
            this.lblEntidade.AutoSize = true;
            this.lblEntidade.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEntidade.ForeColor = System.Drawing.Color.Black;
            this.lblEntidade.Id = null;
            this.lblEntidade.Location = new System.Drawing.Point(0, -3);
            this.lblEntidade.Name = "lblEntidade";
            this.lblEntidade.Size = new System.Drawing.Size(77, 19);
            this.lblEntidade.TabIndex = 0;
            this.lblEntidade.Text = "Entidade";
            this.lblEntidade.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblEntidade.UseVisualThemeForBackground = false;
            // 
            // pnlLegendasTeorico
            // 
            this.pnlLegendasTeorico.BackColor = System.Drawing.Color.Transparent;
            this.pnlLegendasTeorico.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlLegendasTeorico.Controls.Add(this.label99);
            this.pnlLegendasTeorico.Controls.Add(this.panel99);
            this.pnlLegendasTeorico.Controls.Add(this.panel8);
            this.pnlLegendasTeorico.Controls.Add(this.label11);
            this.pnlLegendasTeorico.Controls.Add(this.panel6);
            this.pnlLegendasTeorico.Controls.Add(this.label4);
            this.pnlLegendasTeorico.Controls.Add(this.panel4);
            this.pnlLegendasTeorico.Controls.Add(this.label2);
            this.pnlLegendasTeorico.Controls.Add(this.panel5);
            this.pnlLegendasTeorico.Controls.Add(this.label8);
            this.pnlLegendasTeorico.Controls.Add(this.panel3);
            this.pnlLegendasTeorico.Controls.Add(this.lblCompOcupado);
            this.pnlLegendasTeorico.Controls.Add(this.panel2);
            this.pnlLegendasTeorico.Controls.Add(this.lblLivres);
            this.pnlLegendasTeorico.Location = new System.Drawing.Point(802, 0);
            this.pnlLegendasTeorico.Name = "pnlLegendasTeorico";
            this.pnlLegendasTeorico.Size = new System.Drawing.Size(164, 91);
            this.pnlLegendasTeorico.TabIndex = 5;
            // 
            // label99
            // 
            this.label99.AutoSize = true;
            this.label99.ForeColor = System.Drawing.Color.DimGray;
            this.label99.Id = null;
            this.label99.Location = new System.Drawing.Point(18, 62);
            this.label99.Name = "label99";
            this.label99.Size = new System.Drawing.Size(73, 13);
            this.label99.TabIndex = 13;
            this.label99.Text = "Aula realizada";
            this.label99.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.label99.UseVisualThemeForBackground = false;
            // 
            // panel99
            // 
            this.panel99.BackColor = System.Drawing.Color.DarkOliveGreen;
            this.panel99.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel99.ForeColor = System.Drawing.Color.Transparent;
            this.panel99.Location = new System.Drawing.Point(6, 64);
            this.panel99.Name = "panel99";
            this.panel99.Size = new System.Drawing.Size(10, 10);
            this.panel99.TabIndex = 12;
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.Color.PowderBlue;
            this.panel8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel8.ForeColor = System.Drawing.Color.Transparent;
            this.panel8.Location = new System.Drawing.Point(6, 76);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(10, 10);
            this.panel8.TabIndex = 10;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.Color.DimGray;
            this.label11.Id = null;
            this.label11.Location = new System.Drawing.Point(18, 75);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(42, 13);
            this.label11.TabIndex = 11;
            this.label11.Text = "Feriado";
            this.label11.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.label11.UseVisualThemeForBackground = false;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.Gray;
            this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel6.ForeColor = System.Drawing.Color.Transparent;
            this.panel6.Location = new System.Drawing.Point(6, 52);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(10, 10);
            this.panel6.TabIndex = 8;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.DimGray;
            this.label4.Id = null;
            this.label4.Location = new System.Drawing.Point(18, 51);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(83, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "Horário fechado";
            this.label4.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.label4.UseVisualThemeForBackground = false;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.White;
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.ForeColor = System.Drawing.Color.Transparent;
            this.panel4.Location = new System.Drawing.Point(6, 4);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(10, 10);
            this.panel4.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.DimGray;
            this.label2.Id = null;
            this.label2.Location = new System.Drawing.Point(18, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(30, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Livre";
            this.label2.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.label2.UseVisualThemeForBackground = false;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(137)))), ((int)(((byte)(208)))));
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel5.ForeColor = System.Drawing.Color.Transparent;
            this.panel5.Location = new System.Drawing.Point(6, 40);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(10, 10);
            this.panel5.TabIndex = 6;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.DimGray;
            this.label8.Id = null;
            this.label8.Location = new System.Drawing.Point(18, 27);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(112, 13);
            this.label8.TabIndex = 5;
            this.label8.Text = "Mais de 50% ocupado";
            this.label8.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.label8.UseVisualThemeForBackground = false;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(173)))), ((int)(((byte)(255)))));
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.ForeColor = System.Drawing.Color.Transparent;
            this.panel3.Location = new System.Drawing.Point(6, 28);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(10, 10);
            this.panel3.TabIndex = 4;
            // 
            // lblCompOcupado
            // 
            this.lblCompOcupado.AutoSize = true;
            this.lblCompOcupado.ForeColor = System.Drawing.Color.DimGray;
            this.lblCompOcupado.Id = null;
            this.lblCompOcupado.Location = new System.Drawing.Point(18, 39);
            this.lblCompOcupado.Name = "lblCompOcupado";
            this.lblCompOcupado.Size = new System.Drawing.Size(78, 13);
            this.lblCompOcupado.TabIndex = 7;
            this.lblCompOcupado.Text = "100% ocupado";
            this.lblCompOcupado.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblCompOcupado.UseVisualThemeForBackground = false;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(143)))), ((int)(((byte)(211)))), ((int)(((byte)(248)))));
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.ForeColor = System.Drawing.Color.Transparent;
            this.panel2.Location = new System.Drawing.Point(6, 16);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(10, 10);
            this.panel2.TabIndex = 1;
            // 
            // lblLivres
            // 
            this.lblLivres.AutoSize = true;
            this.lblLivres.ForeColor = System.Drawing.Color.DimGray;
            this.lblLivres.Id = null;
            this.lblLivres.Location = new System.Drawing.Point(18, 15);
            this.lblLivres.Name = "lblLivres";
            this.lblLivres.Size = new System.Drawing.Size(121, 13);
            this.lblLivres.TabIndex = 3;
            this.lblLivres.Text = "50% ou menos ocupado";
            this.lblLivres.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblLivres.UseVisualThemeForBackground = false;
            // 
            // pnlRight
            // 
            this.pnlRight.Controls.Add(this.dtgDisciplinas);
            this.pnlRight.Controls.Add(this.dtgInstrutores);
            this.pnlRight.Controls.Add(this.lblDiciplinas);
            this.pnlRight.Controls.Add(this.lblInstrutor);
            this.pnlRight.Controls.Add(this.grpAlunos);
            this.pnlRight.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlRight.Location = new System.Drawing.Point(2, 13);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Padding = new System.Windows.Forms.Padding(1);
            this.pnlRight.Size = new System.Drawing.Size(198, 630);
            this.pnlRight.TabIndex = 1;
            // 
            // dtgDisciplinas
            // 
            this.dtgDisciplinas.AllowUserToAddRows = false;
            this.dtgDisciplinas.AllowUserToDeleteRows = false;
            this.dtgDisciplinas.AllowUserToResizeColumns = false;
            this.dtgDisciplinas.AllowUserToResizeRows = false;
            this.dtgDisciplinas.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dtgDisciplinas.BackgroundColor = System.Drawing.Color.White;
            this.dtgDisciplinas.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dtgDisciplinas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgDisciplinas.ColumnHeadersVisible = false;
            this.dtgDisciplinas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn2});
            this.dtgDisciplinas.GridColor = System.Drawing.Color.White;
            this.dtgDisciplinas.Location = new System.Drawing.Point(4, 159);
            this.dtgDisciplinas.MultiSelect = false;
            this.dtgDisciplinas.Name = "dtgDisciplinas";
            this.dtgDisciplinas.ReadOnly = true;
            this.dtgDisciplinas.RowHeadersVisible = false;
            this.dtgDisciplinas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgDisciplinas.Size = new System.Drawing.Size(188, 125);
            this.dtgDisciplinas.TabIndex = 6;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "DisciplinaServico";
            this.dataGridViewTextBoxColumn2.HeaderText = "Nome";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // dtgInstrutores
            // 
            this.dtgInstrutores.AllowUserToAddRows = false;
            this.dtgInstrutores.AllowUserToDeleteRows = false;
            this.dtgInstrutores.AllowUserToResizeColumns = false;
            this.dtgInstrutores.AllowUserToResizeRows = false;
            this.dtgInstrutores.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dtgInstrutores.BackgroundColor = System.Drawing.Color.White;
            this.dtgInstrutores.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dtgInstrutores.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgInstrutores.ColumnHeadersVisible = false;
            this.dtgInstrutores.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1});
            this.dtgInstrutores.GridColor = System.Drawing.Color.White;
            this.dtgInstrutores.Location = new System.Drawing.Point(4, 15);
            this.dtgInstrutores.MultiSelect = false;
            this.dtgInstrutores.Name = "dtgInstrutores";
            this.dtgInstrutores.ReadOnly = true;
            this.dtgInstrutores.RowHeadersVisible = false;
            this.dtgInstrutores.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgInstrutores.Size = new System.Drawing.Size(188, 125);
            this.dtgInstrutores.TabIndex = 4;
            this.dtgInstrutores.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtgInstrutores_CellContentClick);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "Nome";
            this.dataGridViewTextBoxColumn1.HeaderText = "Nome";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // lblDiciplinas
            // 
            this.lblDiciplinas.AutoSize = true;
            this.lblDiciplinas.BackColor = System.Drawing.Color.Transparent;
            this.lblDiciplinas.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDiciplinas.ForeColor = System.Drawing.Color.Black;
            this.lblDiciplinas.Id = null;
            this.lblDiciplinas.Location = new System.Drawing.Point(8, 142);
            this.lblDiciplinas.Name = "lblDiciplinas";
            this.lblDiciplinas.Size = new System.Drawing.Size(69, 14);
            this.lblDiciplinas.TabIndex = 5;
            this.lblDiciplinas.Text = "Disciplinas ";
            this.lblDiciplinas.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblDiciplinas.UseVisualThemeForBackground = false;
            // 
            // lblInstrutor
            // 
            this.lblInstrutor.AutoSize = true;
            this.lblInstrutor.BackColor = System.Drawing.Color.Transparent;
            this.lblInstrutor.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInstrutor.ForeColor = System.Drawing.Color.Black;
            this.lblInstrutor.Id = null;
            this.lblInstrutor.Location = new System.Drawing.Point(8, 0);
            this.lblInstrutor.Name = "lblInstrutor";
            this.lblInstrutor.Size = new System.Drawing.Size(100, 14);
            this.lblInstrutor.TabIndex = 3;
            this.lblInstrutor.Text = "Instrutor Teórico";
            this.lblInstrutor.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblInstrutor.UseVisualThemeForBackground = false;
            // 
            // grpAlunos
            // 
            this.grpAlunos.BackColor = System.Drawing.Color.Transparent;
            this.grpAlunos.Controls.Add(this.txtFiltroAluno);
            this.grpAlunos.Controls.Add(this.btnMaisFiltros);
            this.grpAlunos.Controls.Add(this.label1);
            this.grpAlunos.Controls.Add(this.lblNrAlunos);
            this.grpAlunos.Controls.Add(this.dtgClientes);
            this.grpAlunos.Controls.Add(this.cmbFiltrarAlunoPor);
            this.grpAlunos.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpAlunos.ForeColor = System.Drawing.Color.Black;
            this.grpAlunos.Location = new System.Drawing.Point(1, 288);
            this.grpAlunos.Name = "grpAlunos";
            this.grpAlunos.Size = new System.Drawing.Size(196, 344);
            this.grpAlunos.TabIndex = 7;
            this.grpAlunos.TabStop = false;
            this.grpAlunos.Text = "Alunos";
            // 
            // txtFiltroAluno
            // 
            this.txtFiltroAluno.AcceptsReturn = false;
            this.txtFiltroAluno.AllTextSelect = false;
            this.txtFiltroAluno.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtFiltroAluno.BackColor = System.Drawing.Color.Transparent;
            this.txtFiltroAluno.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtFiltroAluno.CorDaBorda = System.Drawing.Color.Black;
            this.txtFiltroAluno.Id = null;
            this.txtFiltroAluno.IsPassword = false;
            this.txtFiltroAluno.isReadOnly = false;
            this.txtFiltroAluno.Location = new System.Drawing.Point(3, 57);
            this.txtFiltroAluno.MaxLength = 150;
            this.txtFiltroAluno.Multiline = false;
            this.txtFiltroAluno.Name = "txtFiltroAluno";
            this.txtFiltroAluno.Obrigatorio = false;
            this.txtFiltroAluno.PasswordChar = '\0';
            this.txtFiltroAluno.Property = null;
            this.txtFiltroAluno.Size = new System.Drawing.Size(187, 23);
            this.txtFiltroAluno.TabIndex = 3;
            this.txtFiltroAluno.TamanhoPadrao = true;
            // 
            // btnMaisFiltros
            // 
            this.btnMaisFiltros.BackColor = System.Drawing.Color.Transparent;
            this.btnMaisFiltros.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnMaisFiltros.Id = "24378cb8-1403-4f8f-bf38-047e0d7b065d";
            this.btnMaisFiltros.Image = global::MapaAulasNovo.Properties.Resources.search2;
            this.btnMaisFiltros.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnMaisFiltros.Location = new System.Drawing.Point(166, 33);
            this.btnMaisFiltros.Name = "btnMaisFiltros";
            this.btnMaisFiltros.OPEN = false;
            this.btnMaisFiltros.ScreenTipCaption = "";
            this.btnMaisFiltros.ScreenTipText = "";
            this.btnMaisFiltros.Size = new System.Drawing.Size(24, 23);
            this.btnMaisFiltros.TabIndex = 2;
            this.btnMaisFiltros.TextBtn = "";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Id = null;
            this.label1.Location = new System.Drawing.Point(3, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "Filtrar por:";
            this.label1.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.label1.UseVisualThemeForBackground = false;
            // 
            // lblNrAlunos
            // 
            this.lblNrAlunos.AutoSize = true;
            this.lblNrAlunos.BackColor = System.Drawing.Color.Transparent;
            this.lblNrAlunos.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNrAlunos.ForeColor = System.Drawing.Color.Black;
            this.lblNrAlunos.Id = null;
            this.lblNrAlunos.Location = new System.Drawing.Point(4, 331);
            this.lblNrAlunos.Name = "lblNrAlunos";
            this.lblNrAlunos.Size = new System.Drawing.Size(33, 12);
            this.lblNrAlunos.TabIndex = 15;
            this.lblNrAlunos.Text = "Alunos";
            this.lblNrAlunos.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblNrAlunos.UseVisualThemeForBackground = false;
            // 
            // dtgClientes
            // 
            this.dtgClientes.AllowUserToAddRows = false;
            this.dtgClientes.AllowUserToDeleteRows = false;
            this.dtgClientes.AllowUserToResizeColumns = false;
            this.dtgClientes.AllowUserToResizeRows = false;
            this.dtgClientes.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dtgClientes.BackgroundColor = System.Drawing.Color.White;
            this.dtgClientes.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dtgClientes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgClientes.ColumnHeadersVisible = false;
            this.dtgClientes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clnNome});
            this.dtgClientes.GridColor = System.Drawing.Color.White;
            this.dtgClientes.Location = new System.Drawing.Point(3, 84);
            this.dtgClientes.Name = "dtgClientes";
            this.dtgClientes.ReadOnly = true;
            this.dtgClientes.RowHeadersVisible = false;
            this.dtgClientes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgClientes.Size = new System.Drawing.Size(188, 246);
            this.dtgClientes.TabIndex = 4;
            // 
            // clnNome
            // 
            this.clnNome.DataPropertyName = "Nome";
            this.clnNome.HeaderText = "Nome";
            this.clnNome.Name = "clnNome";
            this.clnNome.ReadOnly = true;
            // 
            // cmbFiltrarAlunoPor
            // 
            this.cmbFiltrarAlunoPor.BackColor = System.Drawing.Color.Transparent;
            this.cmbFiltrarAlunoPor.Id = null;
            this.cmbFiltrarAlunoPor.Location = new System.Drawing.Point(3, 33);
            this.cmbFiltrarAlunoPor.Name = "cmbFiltrarAlunoPor";
            this.cmbFiltrarAlunoPor.Obrigatorio = false;
            this.cmbFiltrarAlunoPor.Property = null;
            this.cmbFiltrarAlunoPor.Size = new System.Drawing.Size(82, 23);
            this.cmbFiltrarAlunoPor.TabIndex = 1;
            this.cmbFiltrarAlunoPor.TamanhoPadrao = true;
            // 
            // cntMenuMapa
            // 
            this.cntMenuMapa.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cntMenuItAbrirAula,
            this.cntMenuItGerenciarAlunos,
            this.cntMenuItInfoAula,
            this.toolStripSeparator2,
            this.cntMenuItCopiarAlunos,
            this.cntMenuItColarAlunos,
            this.cntMenuItCopiarAula,
            this.cntMenuItColarAula,
            this.toolStripSeparator1,
            this.cntMenuItMarcarComoRealizada,
            this.cntMenuItExcluirAula});
            this.cntMenuMapa.Name = "cntMenuMapa";
            this.cntMenuMapa.Size = new System.Drawing.Size(226, 214);
            // 
            // cntMenuItAbrirAula
            // 
            this.cntMenuItAbrirAula.Name = "cntMenuItAbrirAula";
            this.cntMenuItAbrirAula.Size = new System.Drawing.Size(225, 22);
            this.cntMenuItAbrirAula.Text = "Abrir a aula";
            // 
            // cntMenuItGerenciarAlunos
            // 
            this.cntMenuItGerenciarAlunos.Name = "cntMenuItGerenciarAlunos";
            this.cntMenuItGerenciarAlunos.Size = new System.Drawing.Size(225, 22);
            this.cntMenuItGerenciarAlunos.Text = "Gerenciar alunos";
            // 
            // cntMenuItInfoAula
            // 
            this.cntMenuItInfoAula.Name = "cntMenuItInfoAula";
            this.cntMenuItInfoAula.Size = new System.Drawing.Size(225, 22);
            this.cntMenuItInfoAula.Text = "Informações aula";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(222, 6);
            // 
            // cntMenuItCopiarAlunos
            // 
            this.cntMenuItCopiarAlunos.Name = "cntMenuItCopiarAlunos";
            this.cntMenuItCopiarAlunos.Size = new System.Drawing.Size(225, 22);
            this.cntMenuItCopiarAlunos.Text = "Copiar alunos";
            // 
            // cntMenuItColarAlunos
            // 
            this.cntMenuItColarAlunos.Enabled = false;
            this.cntMenuItColarAlunos.Name = "cntMenuItColarAlunos";
            this.cntMenuItColarAlunos.Size = new System.Drawing.Size(225, 22);
            this.cntMenuItColarAlunos.Text = "Colar alunos";
            // 
            // cntMenuItCopiarAula
            // 
            this.cntMenuItCopiarAula.Name = "cntMenuItCopiarAula";
            this.cntMenuItCopiarAula.Size = new System.Drawing.Size(225, 22);
            this.cntMenuItCopiarAula.Text = "Copiar aula(s) selecionada(s)";
            // 
            // cntMenuItColarAula
            // 
            this.cntMenuItColarAula.Enabled = false;
            this.cntMenuItColarAula.Name = "cntMenuItColarAula";
            this.cntMenuItColarAula.Size = new System.Drawing.Size(225, 22);
            this.cntMenuItColarAula.Text = "Colar aula(s) selecionada(s)";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(222, 6);
            // 
            // cntMenuItMarcarComoRealizada
            // 
            this.cntMenuItMarcarComoRealizada.Name = "cntMenuItMarcarComoRealizada";
            this.cntMenuItMarcarComoRealizada.Size = new System.Drawing.Size(225, 22);
            this.cntMenuItMarcarComoRealizada.Text = "Marcar aula como realizada";
            // 
            // cntMenuItExcluirAula
            // 
            this.cntMenuItExcluirAula.Name = "cntMenuItExcluirAula";
            this.cntMenuItExcluirAula.Size = new System.Drawing.Size(225, 22);
            this.cntMenuItExcluirAula.Text = "Excluir a aula";
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.dtgHeader);
            this.pnlHeader.Location = new System.Drawing.Point(201, 106);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(950, 30);
            this.pnlHeader.TabIndex = 5;
            // 
            // dtgHeader
            // 
            this.dtgHeader.AllowUserToAddRows = false;
            this.dtgHeader.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Salmon;
            this.dtgHeader.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dtgHeader.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dtgHeader.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dtgHeader.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dtgHeader.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.LightSteelBlue;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtgHeader.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dtgHeader.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgHeader.EnableHeadersVisualStyles = false;
            this.dtgHeader.Location = new System.Drawing.Point(0, 0);
            this.dtgHeader.Name = "dtgHeader";
            this.dtgHeader.ReadOnly = true;
            this.dtgHeader.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            this.dtgHeader.RowHeadersWidth = 50;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.Salmon;
            this.dtgHeader.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dtgHeader.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.Salmon;
            this.dtgHeader.Size = new System.Drawing.Size(950, 30);
            this.dtgHeader.TabIndex = 0;
            // 
            // cntMenuAlunos
            // 
            this.cntMenuAlunos.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cntMenuItAbrirAluno});
            this.cntMenuAlunos.Name = "cntMenuAlunos";
            this.cntMenuAlunos.Size = new System.Drawing.Size(136, 26);
            this.cntMenuAlunos.Tag = "";
            // 
            // cntMenuItAbrirAluno
            // 
            this.cntMenuItAbrirAluno.Name = "cntMenuItAbrirAluno";
            this.cntMenuItAbrirAluno.Size = new System.Drawing.Size(135, 22);
            this.cntMenuItAbrirAluno.Tag = "";
            this.cntMenuItAbrirAluno.Text = "Abrir Aluno";
            // 
            // frmMapaAulasNovo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1171, 650);
            this.Name = "frmMapaAulasNovo";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.Text = "frmTeste";
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.btnAjuda, 0);
            this.groupBox1.ResumeLayout(false);
            this.pnlScrollMap.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.pnlLegendasPratico.ResumeLayout(false);
            this.pnlLegendasPratico.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trcZomm)).EndInit();
            this.pnlLegendasTeorico.ResumeLayout(false);
            this.pnlLegendasTeorico.PerformLayout();
            this.pnlRight.ResumeLayout(false);
            this.pnlRight.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgDisciplinas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtgInstrutores)).EndInit();
            this.grpAlunos.ResumeLayout(false);
            this.grpAlunos.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgClientes)).EndInit();
            this.cntMenuMapa.ResumeLayout(false);
            this.pnlHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgHeader)).EndInit();
            this.cntMenuAlunos.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        private ToolStripMenuItem cntMenuItExcluirAula;
        private ToolStripMenuItem cntMenuItAbrirAula;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem cntMenuItCopiarAlunos;
        // This item and the "Colar aula" item start disabled in InitializeComponent, unlike the
        // copy items.
        private ToolStripMenuItem cntMenuItColarAlunos;
        private ToolStripMenuItem cntMenuItGerenciarAlunos;
        private ToolStripMenuItem cntMenuItInfoAula;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem cntMenuItCopiarAula;
        private ToolStripMenuItem cntMenuItColarAula;
        internal CRIARLabel lblNrAlunos;
        internal System.Windows.Forms.Button btnAddEntidade;
        private ToolStripMenuItem cntMenuItMarcarComoRealizada;
        private CRIARLabel label99;
        private System.Windows.Forms.Panel panel99;
        private System.Windows.Forms.Panel panel8;
        private CRIARLabel label11;
        private System.Windows.Forms.Panel panel6;
        private CRIARLabel label4;
        private System.Windows.Forms.Panel panel4;
        private CRIARLabel label2;
        private System.Windows.Forms.Panel panel5;
        private CRIARLabel label8;
        private System.Windows.Forms.Panel panel3;
        private CRIARLabel lblCompOcupado;
        private System.Windows.Forms.Panel panel2;
        private CRIARLabel lblLivres;
        internal CRIARLabel lblDiciplinas;
        internal CRIARLabel lblInstrutor;
        private CRIARLabel lblSala2;
        private System.Windows.Forms.Panel panel9;
        private CRIARLabel criarLabel1;
        private System.Windows.Forms.Panel panel10;
        private CRIARLabel criarLabel2;
        private CRIARLabel criarLabel3;
        private CRIARLabel criarLabel4;
        private CRIARLabel criarLabel5;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Panel panel13;
        // Both legend panels are internal and share the same top-right area of pnlTop, so code
        // outside the form can choose which one is visible.
        internal System.Windows.Forms.Panel pnlLegendasPratico;
        internal System.Windows.Forms.Panel pnlLegendasTeorico;
        private CRIARLabel criarLabel6;
        private System.Windows.Forms.Panel panel1;
        internal CRIARLabel criarLabel7;
        internal CRIARMaskEdit txtPeriodo;
        private CRIARLabel criarLabel8;
        private System.Windows.Forms.Panel panel7;
        // A read-only strip docked inside pnlHeader, which sits between pnlTop and the map. Its
        // column headers use LightSteelBlue, the same colour as the map's HeadersColor.
        internal System.Windows.Forms.DataGridView dtgHeader;
        internal System.Windows.Forms.Panel pnlHeader;
        internal ContextMenuStrip cntMenuAlunos;
        private ToolStripMenuItem cntMenuItAbrirAluno;
        internal System.Windows.Forms.Button btnGetImage;
        // Public, unlike the other controls, so the controllers can show tooltips on the map.
        public ToolTip tlTip;
        private CRIARLabel criarLabel9;
        private System.Windows.Forms.Panel panel14;
    }
}
