/*
 * Defines the layout of a dialog, built on dlgBase, for adding a schedule entry. It places start
 * and final date combos, a lesson quantity combo, start and end time masks, an instructor combo
 * and an entity combo on the inherited pnlTopo, plus a student group below them. Each required
 * input has Obrigatorio set and a Property name such as DataInicio, HoraFim or Entidade. Most
 * controls are internal so code outside the class can fill and read them.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using blCnhSystem;
using UtilCNHSystem;
using BaseForm;
using BLBase;
using Util;

namespace MapaAulasNovo
{
    public class dlgAddHorarioMapa : dlgBase
    {
        public dlgAddHorarioMapa()
        {
            // Must run before any control is used. It also adjusts inherited members from dlgBase:
            // pnlTopo, lblAcao, btnConcluido and btnCancelar.
            InitializeComponent();
        }

        /// <summary>
        /// Runs the container cleanup only on an explicit Dispose, not from a finalizer. components
        /// is null when the designer registers no components, hence the check.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // base.Dispose runs last so dlgBase can release its own members, including pnlTopo and
            // the two buttons configured here.
            base.Dispose(disposing);
        }

        private NorviTro.CRIARLabel lblInstrutor;
        private NorviTro.CRIARLabel lblDataFinal;
        private NorviTro.CRIARLabel lblDataInicial;
        private System.Windows.Forms.Label lblHoraFim;
        private System.Windows.Forms.Label lblHoraInicio;
        /// <summary>
        /// Disabled in the designer, so the user never types the end time. It is still marked
        /// Obrigatorio and uses the same "99:99" mask as the start time.
        /// </summary>
        internal NorviTro.CRIARMaskEdit mskHoraFim;
        /// <summary>
        /// Uses the mask "99:99" with the en-US culture and mTextMaskFormat set to IncludeLiterals.
        /// A start time of 8:30 is therefore entered as "08:30".
        /// </summary>
        internal NorviTro.CRIARMaskEdit mskHoraInício;
        internal NorviTro.CRIARComboBox cmbDataFinal;
        internal NorviTro.CRIARComboBox cmbDataInicial;
        internal NorviTro.CRIARComboBox cmbInstrutor;
        private System.ComponentModel.IContainer components;
        private GroupBox grpAlunos;
        /// <summary>
        /// Typed filter text is converted to upper case and capped at 150 characters.
        /// </summary>
        internal NorviTro.CRIARTextBox txtFiltroAluno;
        internal NorviTro.CRIARButton btnMaisFiltros;
        private NorviTro.CRIARLabel label1;
        /// <summary>
        /// Read-only with full-row selection and one hidden-header column bound to Nome.
        /// </summary>
        internal DataGridView dtgClientes;        
        private DataGridViewTextBoxColumn clnNome;
        internal NorviTro.CRIARComboBox cmbFiltrarAlunoPor;
        /// <summary>
        /// Same single Nome column as dtgClientes, but AllowDrop is enabled here only.
        /// </summary>
        internal DataGridView dtgClientesSelecionados;
        internal NorviTro.CRIARComboBox cmbEntidade;
        internal NorviTro.CRIARLabel lblEntidade;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(dlgAddHorarioMapa));
            this.lblInstrutor = new NorviTro.CRIARLabel();
            this.mskHoraFim = new NorviTro.CRIARMaskEdit();
            this.mskHoraInício = new NorviTro.CRIARMaskEdit();
            this.lblDataFinal = new NorviTro.CRIARLabel();
            this.lblDataInicial = new NorviTro.CRIARLabel();
            this.cmbDataFinal = new NorviTro.CRIARComboBox();
            this.cmbDataInicial = new NorviTro.CRIARComboBox();
            this.cmbInstrutor = new NorviTro.CRIARComboBox();
            this.lblHoraFim = new System.Windows.Forms.Label();
            this.lblHoraInicio = new System.Windows.Forms.Label();
            this.grpAlunos = new System.Windows.Forms.GroupBox();
            this.dtgClientesSelecionados = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtFiltroAluno = new NorviTro.CRIARTextBox();
            this.btnMaisFiltros = new NorviTro.CRIARButton();
            this.label1 = new NorviTro.CRIARLabel();
            this.dtgClientes = new System.Windows.Forms.DataGridView();
            this.clnNome = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmbFiltrarAlunoPor = new NorviTro.CRIARComboBox();
            this.lblEntidade = new NorviTro.CRIARLabel();
            this.cmbEntidade = new NorviTro.CRIARComboBox();
            this.cmbQtdadeAula = new NorviTro.CRIARComboBox();
            this.criarLabel1 = new NorviTro.CRIARLabel();
            this.pnlTopo.SuspendLayout();
            this.grpAlunos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgClientesSelecionados)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtgClientes)).BeginInit();
            this.SuspendLayout();
            // 
            // btnConcluido
            // 
            this.btnConcluido.Image = ((System.Drawing.Image)(resources.GetObject("btnConcluido.Image")));
            this.btnConcluido.Location = new System.Drawing.Point(9, 429);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Image = ((System.Drawing.Image)(resources.GetObject("btnCancelar.Image")));
            this.btnCancelar.Location = new System.Drawing.Point(477, 431);
            // 
            // pnlTopo
            // 
            this.pnlTopo.Controls.Add(this.criarLabel1);
            this.pnlTopo.Controls.Add(this.cmbQtdadeAula);
            this.pnlTopo.Controls.Add(this.lblEntidade);
            this.pnlTopo.Controls.Add(this.cmbEntidade);
            this.pnlTopo.Controls.Add(this.grpAlunos);
            this.pnlTopo.Controls.Add(this.lblInstrutor);
            this.pnlTopo.Controls.Add(this.mskHoraFim);
            this.pnlTopo.Controls.Add(this.mskHoraInício);
            this.pnlTopo.Controls.Add(this.lblDataFinal);
            this.pnlTopo.Controls.Add(this.lblDataInicial);
            this.pnlTopo.Controls.Add(this.cmbDataFinal);
            this.pnlTopo.Controls.Add(this.cmbDataInicial);
            this.pnlTopo.Controls.Add(this.cmbInstrutor);
            this.pnlTopo.Controls.Add(this.lblHoraFim);
            this.pnlTopo.Controls.Add(this.lblHoraInicio);
            this.pnlTopo.Size = new System.Drawing.Size(580, 415);
            this.pnlTopo.Controls.SetChildIndex(this.lblHoraInicio, 0);
            this.pnlTopo.Controls.SetChildIndex(this.lblHoraFim, 0);
            this.pnlTopo.Controls.SetChildIndex(this.cmbInstrutor, 0);
            this.pnlTopo.Controls.SetChildIndex(this.cmbDataInicial, 0);
            this.pnlTopo.Controls.SetChildIndex(this.cmbDataFinal, 0);
            this.pnlTopo.Controls.SetChildIndex(this.lblDataInicial, 0);
            this.pnlTopo.Controls.SetChildIndex(this.lblDataFinal, 0);
            this.pnlTopo.Controls.SetChildIndex(this.mskHoraInício, 0);
            this.pnlTopo.Controls.SetChildIndex(this.mskHoraFim, 0);
            this.pnlTopo.Controls.SetChildIndex(this.lblInstrutor, 0);
            this.pnlTopo.Controls.SetChildIndex(this.grpAlunos, 0);
            this.pnlTopo.Controls.SetChildIndex(this.cmbEntidade, 0);
            this.pnlTopo.Controls.SetChildIndex(this.lblEntidade, 0);
            this.pnlTopo.Controls.SetChildIndex(this.lblAcao, 0);
            this.pnlTopo.Controls.SetChildIndex(this.cmbQtdadeAula, 0);
            this.pnlTopo.Controls.SetChildIndex(this.criarLabel1, 0);
            // 
            // lblAcao
            // 
            this.lblAcao.Size = new System.Drawing.Size(0, 415);
            // 
            // lblInstrutor
            // 
            this.lblInstrutor.AutoSize = true;
            this.lblInstrutor.Id = null;
            this.lblInstrutor.Location = new System.Drawing.Point(13, 100);
            this.lblInstrutor.Name = "lblInstrutor";
            this.lblInstrutor.Size = new System.Drawing.Size(45, 13);
            this.lblInstrutor.TabIndex = 12;
            this.lblInstrutor.Text = "Instrutor";
            this.lblInstrutor.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblInstrutor.UseVisualThemeForBackground = false;
            // 
            // mskHoraFim
            // 
            this.mskHoraFim.AllowPromptAsInput = true;
            this.mskHoraFim.BackColor = System.Drawing.Color.Transparent;
            this.mskHoraFim.Calendario = false;
            this.mskHoraFim.CorDaBorda = System.Drawing.Color.Black;
            this.mskHoraFim.Culture = new System.Globalization.CultureInfo("en-US");
            this.mskHoraFim.Enabled = false;
            this.mskHoraFim.HidePromptOnLeave = false;
            this.mskHoraFim.Id = null;
            this.mskHoraFim.IsPassword = false;
            this.mskHoraFim.Location = new System.Drawing.Point(527, 71);
            this.mskHoraFim.Mascara = "99:99";
            this.mskHoraFim.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.mskHoraFim.mTextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.mskHoraFim.Name = "mskHoraFim";
            this.mskHoraFim.Obrigatorio = true;
            this.mskHoraFim.PermiteEspacos = true;
            this.mskHoraFim.PromptChar = '_';
            this.mskHoraFim.Property = "HoraFim";
            this.mskHoraFim.Size = new System.Drawing.Size(40, 22);
            this.mskHoraFim.SoNumeros = false;
            this.mskHoraFim.TabIndex = 11;
            this.mskHoraFim.TamanhoPadrao = true;
            this.mskHoraFim.UsePassowrd = false;
            // 
            // mskHoraInício
            // 
            this.mskHoraInício.AllowPromptAsInput = true;
            this.mskHoraInício.BackColor = System.Drawing.Color.Transparent;
            this.mskHoraInício.Calendario = false;
            this.mskHoraInício.CorDaBorda = System.Drawing.Color.Black;
            this.mskHoraInício.Culture = new System.Globalization.CultureInfo("en-US");
            this.mskHoraInício.HidePromptOnLeave = false;
            this.mskHoraInício.Id = null;
            this.mskHoraInício.IsPassword = false;
            this.mskHoraInício.Location = new System.Drawing.Point(468, 71);
            this.mskHoraInício.Mascara = "99:99";
            this.mskHoraInício.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.mskHoraInício.mTextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.mskHoraInício.Name = "mskHoraInício";
            this.mskHoraInício.Obrigatorio = true;
            this.mskHoraInício.PermiteEspacos = true;
            this.mskHoraInício.PromptChar = '_';
            this.mskHoraInício.Property = "HoraInicio";
            this.mskHoraInício.Size = new System.Drawing.Size(40, 22);
            this.mskHoraInício.SoNumeros = false;
            this.mskHoraInício.TabIndex = 9;
            this.mskHoraInício.TamanhoPadrao = true;
            this.mskHoraInício.UsePassowrd = false;
            // 
            // lblDataFinal
            // 
            this.lblDataFinal.AutoSize = true;
            this.lblDataFinal.Id = null;
            this.lblDataFinal.Location = new System.Drawing.Point(182, 55);
            this.lblDataFinal.Name = "lblDataFinal";
            this.lblDataFinal.Size = new System.Drawing.Size(55, 13);
            this.lblDataFinal.TabIndex = 3;
            this.lblDataFinal.Text = "Data Final";
            this.lblDataFinal.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblDataFinal.UseVisualThemeForBackground = false;
            // 
            // lblDataInicial
            // 
            this.lblDataInicial.AutoSize = true;
            this.lblDataInicial.Id = null;
            this.lblDataInicial.Location = new System.Drawing.Point(12, 55);
            this.lblDataInicial.Name = "lblDataInicial";
            this.lblDataInicial.Size = new System.Drawing.Size(60, 13);
            this.lblDataInicial.TabIndex = 1;
            this.lblDataInicial.Text = "Data Inicial";
            this.lblDataInicial.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblDataInicial.UseVisualThemeForBackground = false;
            // 
            // cmbDataFinal
            // 
            this.cmbDataFinal.BackColor = System.Drawing.Color.Transparent;
            this.cmbDataFinal.Id = null;
            this.cmbDataFinal.Location = new System.Drawing.Point(182, 71);
            this.cmbDataFinal.Name = "cmbDataFinal";
            this.cmbDataFinal.Obrigatorio = true;
            this.cmbDataFinal.Property = "DataFim";
            this.cmbDataFinal.Size = new System.Drawing.Size(161, 23);
            this.cmbDataFinal.TabIndex = 4;
            this.cmbDataFinal.TamanhoPadrao = true;
            // 
            // cmbDataInicial
            // 
            this.cmbDataInicial.BackColor = System.Drawing.Color.Transparent;
            this.cmbDataInicial.Id = null;
            this.cmbDataInicial.Location = new System.Drawing.Point(13, 71);
            this.cmbDataInicial.Name = "cmbDataInicial";
            this.cmbDataInicial.Obrigatorio = true;
            this.cmbDataInicial.Property = "DataInicio";
            this.cmbDataInicial.Size = new System.Drawing.Size(164, 23);
            this.cmbDataInicial.TabIndex = 2;
            this.cmbDataInicial.TamanhoPadrao = true;
            // 
            // cmbInstrutor
            // 
            this.cmbInstrutor.BackColor = System.Drawing.Color.Transparent;
            this.cmbInstrutor.Id = null;
            this.cmbInstrutor.Location = new System.Drawing.Point(13, 119);
            this.cmbInstrutor.Name = "cmbInstrutor";
            this.cmbInstrutor.Obrigatorio = true;
            this.cmbInstrutor.Property = "Instrutor";
            this.cmbInstrutor.Size = new System.Drawing.Size(257, 23);
            this.cmbInstrutor.TabIndex = 13;
            this.cmbInstrutor.TamanhoPadrao = true;
            // 
            // lblHoraFim
            // 
            this.lblHoraFim.AutoSize = true;
            this.lblHoraFim.Location = new System.Drawing.Point(524, 55);
            this.lblHoraFim.Name = "lblHoraFim";
            this.lblHoraFim.Size = new System.Drawing.Size(49, 13);
            this.lblHoraFim.TabIndex = 10;
            this.lblHoraFim.Text = "Hora Fim";
            // 
            // lblHoraInicio
            // 
            this.lblHoraInicio.AutoSize = true;
            this.lblHoraInicio.Location = new System.Drawing.Point(465, 55);
            this.lblHoraInicio.Name = "lblHoraInicio";
            this.lblHoraInicio.Size = new System.Drawing.Size(60, 13);
            this.lblHoraInicio.TabIndex = 8;
            this.lblHoraInicio.Text = "Hora Início";
            // 
            // grpAlunos
            // 
            this.grpAlunos.Controls.Add(this.dtgClientesSelecionados);
            this.grpAlunos.Controls.Add(this.txtFiltroAluno);
            this.grpAlunos.Controls.Add(this.btnMaisFiltros);
            this.grpAlunos.Controls.Add(this.label1);
            this.grpAlunos.Controls.Add(this.dtgClientes);
            this.grpAlunos.Controls.Add(this.cmbFiltrarAlunoPor);
            this.grpAlunos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpAlunos.Location = new System.Drawing.Point(10, 150);
            this.grpAlunos.Name = "grpAlunos";
            this.grpAlunos.Size = new System.Drawing.Size(564, 260);
            this.grpAlunos.TabIndex = 16;
            this.grpAlunos.TabStop = false;
            this.grpAlunos.Text = "Alunos";
            // 
            // dtgClientesSelecionados
            // 
            this.dtgClientesSelecionados.AllowDrop = true;
            this.dtgClientesSelecionados.AllowUserToAddRows = false;
            this.dtgClientesSelecionados.AllowUserToDeleteRows = false;
            this.dtgClientesSelecionados.AllowUserToResizeColumns = false;
            this.dtgClientesSelecionados.AllowUserToResizeRows = false;
            this.dtgClientesSelecionados.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dtgClientesSelecionados.BackgroundColor = System.Drawing.Color.White;
            this.dtgClientesSelecionados.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dtgClientesSelecionados.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgClientesSelecionados.ColumnHeadersVisible = false;
            this.dtgClientesSelecionados.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1});
            this.dtgClientesSelecionados.GridColor = System.Drawing.Color.White;
            this.dtgClientesSelecionados.Location = new System.Drawing.Point(325, 33);
            this.dtgClientesSelecionados.Name = "dtgClientesSelecionados";
            this.dtgClientesSelecionados.ReadOnly = true;
            this.dtgClientesSelecionados.RowHeadersVisible = false;
            this.dtgClientesSelecionados.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgClientesSelecionados.Size = new System.Drawing.Size(230, 224);
            this.dtgClientesSelecionados.TabIndex = 5;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "Nome";
            this.dataGridViewTextBoxColumn1.HeaderText = "Nome";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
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
            this.txtFiltroAluno.Location = new System.Drawing.Point(5, 57);
            this.txtFiltroAluno.MaxLength = 150;
            this.txtFiltroAluno.Multiline = false;
            this.txtFiltroAluno.Name = "txtFiltroAluno";
            this.txtFiltroAluno.Obrigatorio = false;
            this.txtFiltroAluno.PasswordChar = '\0';
            this.txtFiltroAluno.Property = null;
            this.txtFiltroAluno.Size = new System.Drawing.Size(225, 23);
            this.txtFiltroAluno.TabIndex = 3;
            this.txtFiltroAluno.TamanhoPadrao = true;
            // 
            // btnMaisFiltros
            // 
            this.btnMaisFiltros.BackColor = System.Drawing.Color.Transparent;
            this.btnMaisFiltros.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnMaisFiltros.Id = "7abc6dec-f981-4b2b-95b9-88b35ed900b9";
            this.btnMaisFiltros.Image = global::MapaAulasNovo.Properties.Resources.search2;
            this.btnMaisFiltros.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnMaisFiltros.Location = new System.Drawing.Point(203, 33);
            this.btnMaisFiltros.Name = "btnMaisFiltros";
            this.btnMaisFiltros.OPEN = false;
            this.btnMaisFiltros.ScreenTipCaption = "";
            this.btnMaisFiltros.ScreenTipText = "";
            this.btnMaisFiltros.Size = new System.Drawing.Size(27, 23);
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
            this.dtgClientes.Size = new System.Drawing.Size(227, 173);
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
            this.cmbFiltrarAlunoPor.Size = new System.Drawing.Size(119, 23);
            this.cmbFiltrarAlunoPor.TabIndex = 1;
            this.cmbFiltrarAlunoPor.TamanhoPadrao = true;
            // 
            // lblEntidade
            // 
            this.lblEntidade.AutoSize = true;
            this.lblEntidade.Id = null;
            this.lblEntidade.Location = new System.Drawing.Point(305, 100);
            this.lblEntidade.Name = "lblEntidade";
            this.lblEntidade.Size = new System.Drawing.Size(49, 13);
            this.lblEntidade.TabIndex = 14;
            this.lblEntidade.Text = "Entidade";
            this.lblEntidade.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblEntidade.UseVisualThemeForBackground = false;
            // 
            // cmbEntidade
            // 
            this.cmbEntidade.BackColor = System.Drawing.Color.Transparent;
            this.cmbEntidade.Id = null;
            this.cmbEntidade.Location = new System.Drawing.Point(305, 119);
            this.cmbEntidade.Name = "cmbEntidade";
            this.cmbEntidade.Obrigatorio = true;
            this.cmbEntidade.Property = "Entidade";
            this.cmbEntidade.Size = new System.Drawing.Size(266, 23);
            this.cmbEntidade.TabIndex = 15;
            this.cmbEntidade.TamanhoPadrao = true;
            // 
            // cmbQtdadeAula
            // 
            this.cmbQtdadeAula.BackColor = System.Drawing.Color.Transparent;
            this.cmbQtdadeAula.Id = null;
            this.cmbQtdadeAula.Location = new System.Drawing.Point(351, 71);
            this.cmbQtdadeAula.Name = "cmbQtdadeAula";
            this.cmbQtdadeAula.Obrigatorio = true;
            this.cmbQtdadeAula.Property = "QuantidadeAula";
            this.cmbQtdadeAula.Size = new System.Drawing.Size(110, 23);
            this.cmbQtdadeAula.TabIndex = 17;
            this.cmbQtdadeAula.TamanhoPadrao = true;
            // 
            // criarLabel1
            // 
            this.criarLabel1.AutoSize = true;
            this.criarLabel1.Id = null;
            this.criarLabel1.Location = new System.Drawing.Point(349, 55);
            this.criarLabel1.Name = "criarLabel1";
            this.criarLabel1.Size = new System.Drawing.Size(85, 13);
            this.criarLabel1.TabIndex = 18;
            this.criarLabel1.Text = "Quantidade aula";
            this.criarLabel1.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.criarLabel1.UseVisualThemeForBackground = false;
            // 
            // dlgAddHorarioMapa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(580, 469);
            this.Name = "dlgAddHorarioMapa";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "dlgAddHorarioMapa";
            this.pnlTopo.ResumeLayout(false);
            this.pnlTopo.PerformLayout();
            this.grpAlunos.ResumeLayout(false);
            this.grpAlunos.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgClientesSelecionados)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtgClientes)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// Caption label for cmbQtdadeAula.
        /// </summary>
        private NorviTro.CRIARLabel criarLabel1;
        /// <summary>
        /// Public, unlike the other inputs, which are internal or private.
        /// </summary>
        public NorviTro.CRIARComboBox cmbQtdadeAula;
    }

}
