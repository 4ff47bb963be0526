namespace LivroAta
{
    using Util.Annotations;

    [ExtendedProperties("LVRT")]
    partial class frmLivroAta
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private NorviTro.CRIARLabel label3;
        private NorviTro.CRIARLabel label2;
        private NorviTro.CRIARLabel label1;
        internal NorviTro.CRIARMaskEdit mkeQtdItens;
        internal NorviTro.CRIARMaskEdit mkeQtdPaginas;
        internal NorviTro.CRIARTextBox txtNumero;
        private NorviTro.CRIARLabel label7;
        private NorviTro.CRIARLabel label6;
        internal NorviTro.CRIARMaskEdit mkeDataFechamento;
        internal NorviTro.CRIARMaskEdit mkeDataAbertura;
        internal System.Windows.Forms.DataGridView dgvItens;
        internal System.Windows.Forms.GroupBox grpItens;
        internal System.Windows.Forms.BindingSource bsGrid;
        internal System.Windows.Forms.Button btnRemover;
        internal System.Windows.Forms.Button btnAdicionar;
        private System.Windows.Forms.ToolTip toolTip1;
        public NorviTro.CRIARButton btnImprimirT;
        private NorviTro.CRIARLabel lblNumeroInicial;
        internal NorviTro.CRIARMaskEdit mskNumeroInicial;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNumero;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTipo;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmLivroAta;
        private NorviTro.CRIARLabel label4;
        internal NorviTro.CRIARMaskEdit txtPaginaInicial;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLivroAta));
            this.mkeDataFechamento = new NorviTro.CRIARMaskEdit();
            this.mkeDataAbertura = new NorviTro.CRIARMaskEdit();
            this.label7 = new NorviTro.CRIARLabel();
            this.label6 = new NorviTro.CRIARLabel();
            this.label1 = new NorviTro.CRIARLabel();
            this.txtNumero = new NorviTro.CRIARTextBox();
            this.mkeQtdItens = new NorviTro.CRIARMaskEdit();
            this.label3 = new NorviTro.CRIARLabel();
            this.mkeQtdPaginas = new NorviTro.CRIARMaskEdit();
            this.label2 = new NorviTro.CRIARLabel();
            this.grpItens = new System.Windows.Forms.GroupBox();
            this.btnAdicionar = new System.Windows.Forms.Button();
            this.btnRemover = new System.Windows.Forms.Button();
            this.dgvItens = new System.Windows.Forms.DataGridView();
            this.colNumero = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTipo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmLivroAta = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bsGrid = new System.Windows.Forms.BindingSource(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnImprimirT = new NorviTro.CRIARButton();
            this.mskNumeroInicial = new NorviTro.CRIARMaskEdit();
            this.lblNumeroInicial = new NorviTro.CRIARLabel();
            this.label4 = new NorviTro.CRIARLabel();
            this.txtPaginaInicial = new NorviTro.CRIARMaskEdit();
            this.pnlEditor.SuspendLayout();
            this.pnlGrid.SuspendLayout();
            this.grpItens.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsGrid)).BeginInit();
            this.SuspendLayout();
            //
            // pnlEditor
            //
            this.pnlEditor.Controls.Add(this.label4);
            this.pnlEditor.Controls.Add(this.txtPaginaInicial);
            this.pnlEditor.Controls.Add(this.lblNumeroInicial);
            this.pnlEditor.Controls.Add(this.mskNumeroInicial);
            this.pnlEditor.Controls.Add(this.btnImprimirT);
            this.pnlEditor.Controls.Add(this.grpItens);
            this.pnlEditor.Controls.Add(this.label1);
            this.pnlEditor.Controls.Add(this.txtNumero);
            this.pnlEditor.Controls.Add(this.label6);
            this.pnlEditor.Controls.Add(this.mkeDataAbertura);
            this.pnlEditor.Controls.Add(this.mkeQtdPaginas);
            this.pnlEditor.Controls.Add(this.label2);
            this.pnlEditor.Controls.Add(this.label3);
            this.pnlEditor.Controls.Add(this.label7);
            this.pnlEditor.Controls.Add(this.mkeQtdItens);
            this.pnlEditor.Controls.Add(this.mkeDataFechamento);
            this.pnlEditor.Location = new System.Drawing.Point(0, 0);
            this.pnlEditor.Size = new System.Drawing.Size(479, 419);
            this.pnlEditor.TabIndex = 0;
            this.pnlEditor.Controls.SetChildIndex(this.btnNovo, 0);
            this.pnlEditor.Controls.SetChildIndex(this.mkeDataFechamento, 0);
            this.pnlEditor.Controls.SetChildIndex(this.mkeQtdItens, 0);
            this.pnlEditor.Controls.SetChildIndex(this.label7, 0);
            this.pnlEditor.Controls.SetChildIndex(this.label3, 0);
            this.pnlEditor.Controls.SetChildIndex(this.label2, 0);
            this.pnlEditor.Controls.SetChildIndex(this.mkeQtdPaginas, 0);
            this.pnlEditor.Controls.SetChildIndex(this.mkeDataAbertura, 0);
            this.pnlEditor.Controls.SetChildIndex(this.label6, 0);
            this.pnlEditor.Controls.SetChildIndex(this.btnExcluir, 0);
            this.pnlEditor.Controls.SetChildIndex(this.txtNumero, 0);
            this.pnlEditor.Controls.SetChildIndex(this.btnSalvar, 0);
            this.pnlEditor.Controls.SetChildIndex(this.label1, 0);
            this.pnlEditor.Controls.SetChildIndex(this.grpItens, 0);
            this.pnlEditor.Controls.SetChildIndex(this.btnFecharEditor, 0);
            this.pnlEditor.Controls.SetChildIndex(this.btnImprimirT, 0);
            this.pnlEditor.Controls.SetChildIndex(this.mskNumeroInicial, 0);
            this.pnlEditor.Controls.SetChildIndex(this.lblNumeroInicial, 0);
            this.pnlEditor.Controls.SetChildIndex(this.txtPaginaInicial, 0);
            this.pnlEditor.Controls.SetChildIndex(this.label4, 0);
            //
            // pnlGrid
            //
            this.pnlGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGrid.Location = new System.Drawing.Point(0, 0);
            this.pnlGrid.Size = new System.Drawing.Size(478, 424);
            //
            // btnFecharEditor
            //
            this.btnFecharEditor.Image = ((System.Drawing.Image)(resources.GetObject("btnFecharEditor.Image")));
            this.btnFecharEditor.Location = new System.Drawing.Point(395, 390);
            this.btnFecharEditor.Size = new System.Drawing.Size(75, 22);
            this.btnFecharEditor.TabIndex = 19;
            //
            // btnExcluir
            //
            this.btnExcluir.Image = ((System.Drawing.Image)(resources.GetObject("btnExcluir.Image")));
            this.btnExcluir.Location = new System.Drawing.Point(195, 390);
            this.btnExcluir.Size = new System.Drawing.Size(75, 22);
            this.btnExcluir.TabIndex = 17;
            //
            // btnSalvar
            //
            this.btnSalvar.Image = ((System.Drawing.Image)(resources.GetObject("btnSalvar.Image")));
            this.btnSalvar.Location = new System.Drawing.Point(104, 390);
            this.btnSalvar.Size = new System.Drawing.Size(75, 22);
            this.btnSalvar.TabIndex = 16;
            //
            // btnFechar
            //
            this.btnFechar.Image = ((System.Drawing.Image)(resources.GetObject("btnFechar.Image")));
            this.btnFechar.Location = new System.Drawing.Point(387, 6);
            //
            // btnNovo
            //
            this.btnNovo.Image = ((System.Drawing.Image)(resources.GetObject("btnNovo.Image")));
            this.btnNovo.Location = new System.Drawing.Point(13, 390);
            this.btnNovo.Size = new System.Drawing.Size(75, 22);
            this.btnNovo.TabIndex = 15;
            //
            // btnImprimir
            //
            this.btnImprimir.Image = ((System.Drawing.Image)(resources.GetObject("btnImprimir.Image")));
            //
            // grpagBase
            //
            this.grpagBase.Imprimir = true;
            this.grpagBase.Size = new System.Drawing.Size(462, 374);
            this.grpagBase.UnicoFiltro = true;
            //
            // mkeDataFechamento
            //
            this.mkeDataFechamento.AllowPromptAsInput = true;
            this.mkeDataFechamento.BackColor = System.Drawing.Color.Transparent;
            this.mkeDataFechamento.Calendario = true;
            this.mkeDataFechamento.CorDaBorda = System.Drawing.Color.Black;
            this.mkeDataFechamento.Culture = new System.Globalization.CultureInfo("en-US");
            this.mkeDataFechamento.HidePromptOnLeave = false;
            this.mkeDataFechamento.Id = null;
            this.mkeDataFechamento.IsPassword = false;
            this.mkeDataFechamento.Location = new System.Drawing.Point(154, 84);
            this.mkeDataFechamento.Mascara = "99/99/9999";
            this.mkeDataFechamento.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.mkeDataFechamento.mTextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.mkeDataFechamento.Name = "mkeDataFechamento";
            this.mkeDataFechamento.Obrigatorio = false;
            this.mkeDataFechamento.PermiteEspacos = true;
            this.mkeDataFechamento.PromptChar = '_';
            this.mkeDataFechamento.Property = "DataFechamento";
            this.mkeDataFechamento.Size = new System.Drawing.Size(97, 22);
            this.mkeDataFechamento.SoNumeros = false;
            this.mkeDataFechamento.TabIndex = 9;
            this.mkeDataFechamento.TamanhoPadrao = true;
            this.mkeDataFechamento.UsePassowrd = false;
            //
            // mkeDataAbertura
            //
            this.mkeDataAbertura.AllowPromptAsInput = true;
            this.mkeDataAbertura.BackColor = System.Drawing.Color.Transparent;
            this.mkeDataAbertura.Calendario = true;
            this.mkeDataAbertura.CorDaBorda = System.Drawing.Color.Black;
            this.mkeDataAbertura.Culture = new System.Globalization.CultureInfo("en-US");
            this.mkeDataAbertura.HidePromptOnLeave = false;
            this.mkeDataAbertura.Id = null;
            this.mkeDataAbertura.IsPassword = false;
            this.mkeDataAbertura.Location = new System.Drawing.Point(21, 84);
            this.mkeDataAbertura.Mascara = "99/99/9999";
            this.mkeDataAbertura.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.IncludePromptAndLiterals;
            this.mkeDataAbertura.mTextMaskFormat = System.Windows.Forms.MaskFormat.IncludePromptAndLiterals;
            this.mkeDataAbertura.Name = "mkeDataAbertura";
            this.mkeDataAbertura.Obrigatorio = true;
            this.mkeDataAbertura.PermiteEspacos = true;
            this.mkeDataAbertura.PromptChar = '_';
            this.mkeDataAbertura.Property = "DataAbertura";
            this.mkeDataAbertura.Size = new System.Drawing.Size(97, 22);
            this.mkeDataAbertura.SoNumeros = false;
            this.mkeDataAbertura.TabIndex = 7;
            this.mkeDataAbertura.TamanhoPadrao = true;
            this.mkeDataAbertura.UsePassowrd = false;
            //
            // label7
            //
            this.label7.AutoSize = true;
            this.label7.Id = null;
            this.label7.Location = new System.Drawing.Point(154, 68);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(104, 13);
            this.label7.TabIndex = 8;
            this.label7.Text = "Data de fechamento";
            this.label7.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.label7.UseVisualThemeForBackground = false;
            //
            // label6
            //
            this.label6.AutoSize = true;
            this.label6.Id = null;
            this.label6.Location = new System.Drawing.Point(21, 68);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(87, 13);
            this.label6.TabIndex = 6;
            this.label6.Text = "Data de abertura";
            this.label6.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.label6.UseVisualThemeForBackground = false;
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Id = null;
            this.label1.Location = new System.Drawing.Point(20, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Número";
            this.label1.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.label1.UseVisualThemeForBackground = false;
            //
            // txtNumero
            //
            this.txtNumero.AcceptsReturn = false;
            this.txtNumero.AllTextSelect = false;
            this.txtNumero.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtNumero.BackColor = System.Drawing.Color.Transparent;
            this.txtNumero.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtNumero.CorDaBorda = System.Drawing.Color.Black;
            this.txtNumero.Id = null;
            this.txtNumero.IsPassword = false;
            this.txtNumero.isReadOnly = false;
            this.txtNumero.Location = new System.Drawing.Point(20, 44);
            this.txtNumero.MaxLength = 10;
            this.txtNumero.Multiline = false;
            this.txtNumero.Name = "txtNumero";
            this.txtNumero.Obrigatorio = true;
            this.txtNumero.PasswordChar = '\0';
            this.txtNumero.Property = "Numero";
            this.txtNumero.Size = new System.Drawing.Size(76, 23);
            this.txtNumero.TabIndex = 1;
            this.txtNumero.TamanhoPadrao = true;
            //
            // mkeQtdItens
            //
            this.mkeQtdItens.AllowPromptAsInput = true;
            this.mkeQtdItens.BackColor = System.Drawing.Color.Transparent;
            this.mkeQtdItens.Calendario = false;
            this.mkeQtdItens.CorDaBorda = System.Drawing.Color.Black;
            this.mkeQtdItens.Culture = new System.Globalization.CultureInfo("en-US");
            this.mkeQtdItens.HidePromptOnLeave = false;
            this.mkeQtdItens.Id = null;
            this.mkeQtdItens.IsPassword = false;
            this.mkeQtdItens.Location = new System.Drawing.Point(354, 44);
            this.mkeQtdItens.Mascara = "99";
            this.mkeQtdItens.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.mkeQtdItens.mTextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.mkeQtdItens.Name = "mkeQtdItens";
            this.mkeQtdItens.Obrigatorio = true;
            this.mkeQtdItens.PermiteEspacos = true;
            this.mkeQtdItens.PromptChar = ' ';
            this.mkeQtdItens.Property = "QuantidadeItens";
            this.mkeQtdItens.Size = new System.Drawing.Size(42, 22);
            this.mkeQtdItens.SoNumeros = false;
            this.mkeQtdItens.TabIndex = 5;
            this.mkeQtdItens.TamanhoPadrao = true;
            this.mkeQtdItens.UsePassowrd = false;
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Id = null;
            this.label3.Location = new System.Drawing.Point(354, 28);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(107, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Qtd. ítens por página";
            this.label3.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.label3.UseVisualThemeForBackground = false;
            //
            // mkeQtdPaginas
            //
            this.mkeQtdPaginas.AllowPromptAsInput = true;
            this.mkeQtdPaginas.BackColor = System.Drawing.Color.Transparent;
            this.mkeQtdPaginas.Calendario = false;
            this.mkeQtdPaginas.CorDaBorda = System.Drawing.Color.Black;
            this.mkeQtdPaginas.Culture = new System.Globalization.CultureInfo("en-US");
            this.mkeQtdPaginas.HidePromptOnLeave = false;
            this.mkeQtdPaginas.Id = null;
            this.mkeQtdPaginas.IsPassword = false;
            this.mkeQtdPaginas.Location = new System.Drawing.Point(154, 44);
            this.mkeQtdPaginas.Mascara = "9999";
            this.mkeQtdPaginas.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.mkeQtdPaginas.mTextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.mkeQtdPaginas.Name = "mkeQtdPaginas";
            this.mkeQtdPaginas.Obrigatorio = true;
            this.mkeQtdPaginas.PermiteEspacos = true;
            this.mkeQtdPaginas.PromptChar = ' ';
            this.mkeQtdPaginas.Property = "QuantidadePaginas";
            this.mkeQtdPaginas.Size = new System.Drawing.Size(75, 22);
            this.mkeQtdPaginas.SoNumeros = false;
            this.mkeQtdPaginas.TabIndex = 3;
            this.mkeQtdPaginas.TamanhoPadrao = true;
            this.mkeQtdPaginas.UsePassowrd = false;
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Id = null;
            this.label2.Location = new System.Drawing.Point(154, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Qtd. Páginas";
            this.label2.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.label2.UseVisualThemeForBackground = false;
            //
            // grpItens
            //
            this.grpItens.BackColor = System.Drawing.Color.Transparent;
            this.grpItens.Controls.Add(this.btnAdicionar);
            this.grpItens.Controls.Add(this.btnRemover);
            this.grpItens.Controls.Add(this.dgvItens);
            this.grpItens.ForeColor = System.Drawing.Color.Black;
            this.grpItens.Location = new System.Drawing.Point(4, 161);
            this.grpItens.Name = "grpItens";
            this.grpItens.Size = new System.Drawing.Size(465, 196);
            this.grpItens.TabIndex = 14;
            this.grpItens.TabStop = false;
            this.grpItens.Text = "Itens";
            //
            // btnAdicionar
            //
            this.btnAdicionar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAdicionar.BackgroundImage")));
            this.btnAdicionar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAdicionar.Enabled = false;
            this.btnAdicionar.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnAdicionar.FlatAppearance.BorderSize = 0;
            this.btnAdicionar.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnAdicionar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnAdicionar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdicionar.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAdicionar.Location = new System.Drawing.Point(422, 27);
            this.btnAdicionar.Name = "btnAdicionar";
            this.btnAdicionar.Size = new System.Drawing.Size(16, 17);
            this.btnAdicionar.TabIndex = 1;
            this.toolTip1.SetToolTip(this.btnAdicionar, "Adicionar certificado");
            this.btnAdicionar.UseVisualStyleBackColor = true;
            this.btnAdicionar.Visible = false;
            //
            // btnRemover
            //
            this.btnRemover.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRemover.BackgroundImage")));
            this.btnRemover.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRemover.Enabled = false;
            this.btnRemover.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnRemover.FlatAppearance.BorderSize = 0;
            this.btnRemover.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnRemover.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnRemover.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRemover.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRemover.Location = new System.Drawing.Point(422, 50);
            this.btnRemover.Name = "btnRemover";
            this.btnRemover.Size = new System.Drawing.Size(16, 18);
            this.btnRemover.TabIndex = 2;
            this.toolTip1.SetToolTip(this.btnRemover, "Remover certificado");
            this.btnRemover.UseVisualStyleBackColor = true;
            this.btnRemover.Visible = false;
            //
            // dgvItens
            //
            this.dgvItens.AllowUserToAddRows = false;
            this.dgvItens.AllowUserToDeleteRows = false;
            this.dgvItens.AllowUserToResizeRows = false;
            this.dgvItens.AutoGenerateColumns = false;
            this.dgvItens.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvItens.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvItens.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[]{
            this.colNumero,
            this.colTipo,
            this.clmLivroAta});
            this.dgvItens.DataSource = this.bsGrid;
            this.dgvItens.Enabled = false;
            this.dgvItens.Location = new System.Drawing.Point(10, 27);
            this.dgvItens.Name = "dgvItens";
            this.dgvItens.ReadOnly = true;
            this.dgvItens.RowHeadersVisible = false;
            this.dgvItens.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvItens.Size = new System.Drawing.Size(447, 163);
            this.dgvItens.TabIndex = 0;
            //
            // colNumero
            //
            this.colNumero.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colNumero.DataPropertyName = "Numero";
            this.colNumero.HeaderText = "Número";
            this.colNumero.MinimumWidth = 100;
            this.colNumero.Name = "colNumero";
            this.colNumero.ReadOnly = true;
            //
            // colTipo
            //
            this.colTipo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colTipo.DataPropertyName = "TipoFormatado";
            this.colTipo.FillWeight = 7.614212F;
            this.colTipo.HeaderText = "Tipo";
            this.colTipo.MinimumWidth = 140;
            this.colTipo.Name = "colTipo";
            this.colTipo.ReadOnly = true;
            //
            // clmLivroAta
            //
            this.clmLivroAta.DataPropertyName = "LivroAtaPagina";
            this.clmLivroAta.HeaderText = "Página ";
            this.clmLivroAta.Name = "clmLivroAta";
            this.clmLivroAta.ReadOnly = true;
            //
            // btnImprimirT
            //
            this.btnImprimirT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnImprimirT.BackColor = System.Drawing.Color.Transparent;
            this.btnImprimirT.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnImprimirT.Id = "83729771-b8f5-43aa-a8e8-7455e5c3e07e";
            this.btnImprimirT.Image = global::LivroAta.Properties.Resources.print2;
            this.btnImprimirT.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImprimirT.Location = new System.Drawing.Point(288, 389);
            this.btnImprimirT.Name = "btnImprimirT";
            this.btnImprimirT.OPEN = false;
            this.btnImprimirT.ScreenTipCaption = "";
            this.btnImprimirT.ScreenTipText = "";
            this.btnImprimirT.Size = new System.Drawing.Size(75, 23);
            this.btnImprimirT.TabIndex = 18;
            this.btnImprimirT.TextBtn = "Imprimir";
            //
            // mskNumeroInicial
            //
            this.mskNumeroInicial.AllowPromptAsInput = true;
            this.mskNumeroInicial.BackColor = System.Drawing.Color.Transparent;
            this.mskNumeroInicial.Calendario = false;
            this.mskNumeroInicial.CorDaBorda = System.Drawing.Color.Black;
            this.mskNumeroInicial.Culture = new System.Globalization.CultureInfo("en-US");
            this.mskNumeroInicial.HidePromptOnLeave = false;
            this.mskNumeroInicial.Id = null;
            this.mskNumeroInicial.IsPassword = false;
            this.mskNumeroInicial.Location = new System.Drawing.Point(354, 84);
            this.mskNumeroInicial.Mascara = "999999";
            this.mskNumeroInicial.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.mskNumeroInicial.mTextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.mskNumeroInicial.Name = "mskNumeroInicial";
            this.mskNumeroInicial.Obrigatorio = false;
            this.mskNumeroInicial.PermiteEspacos = true;
            this.mskNumeroInicial.PromptChar = ' ';
            this.mskNumeroInicial.Property = "";
            this.mskNumeroInicial.Size = new System.Drawing.Size(75, 22);
            this.mskNumeroInicial.SoNumeros = false;
            this.mskNumeroInicial.TabIndex = 11;
            this.mskNumeroInicial.TamanhoPadrao = true;
            this.mskNumeroInicial.UsePassowrd = false;
            //
            // lblNumeroInicial
            //
            this.lblNumeroInicial.AutoSize = true;
            this.lblNumeroInicial.Id = null;
            this.lblNumeroInicial.Location = new System.Drawing.Point(354, 68);
            this.lblNumeroInicial.Name = "lblNumeroInicial";
            this.lblNumeroInicial.Size = new System.Drawing.Size(74, 13);
            this.lblNumeroInicial.TabIndex = 10;
            this.lblNumeroInicial.Text = "Número Inicial";
            this.lblNumeroInicial.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblNumeroInicial.UseVisualThemeForBackground = false;
            //
            // label4
            //
            this.label4.AutoSize = true;
            this.label4.Id = null;
            this.label4.Location = new System.Drawing.Point(21, 115);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(69, 13);
            this.label4.TabIndex = 12;
            this.label4.Text = "Página inicial";
            this.label4.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.label4.UseVisualThemeForBackground = false;
            //
            // txtPaginaInicial
            //
            this.txtPaginaInicial.AllowPromptAsInput = true;
            this.txtPaginaInicial.BackColor = System.Drawing.Color.Transparent;
            this.txtPaginaInicial.Calendario = false;
            this.txtPaginaInicial.CorDaBorda = System.Drawing.Color.Black;
            this.txtPaginaInicial.Culture = new System.Globalization.CultureInfo("en-US");
            this.txtPaginaInicial.HidePromptOnLeave = false;
            this.txtPaginaInicial.Id = null;
            this.txtPaginaInicial.IsPassword = false;
            this.txtPaginaInicial.Location = new System.Drawing.Point(21, 131);
            this.txtPaginaInicial.Mascara = "999999";
            this.txtPaginaInicial.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.txtPaginaInicial.mTextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.txtPaginaInicial.Name = "txtPaginaInicial";
            this.txtPaginaInicial.Obrigatorio = false;
            this.txtPaginaInicial.PermiteEspacos = true;
            this.txtPaginaInicial.PromptChar = ' ';
            this.txtPaginaInicial.Property = "paginainicial";
            this.txtPaginaInicial.Size = new System.Drawing.Size(75, 22);
            this.txtPaginaInicial.SoNumeros = false;
            this.txtPaginaInicial.TabIndex = 13;
            this.txtPaginaInicial.TamanhoPadrao = true;
            this.txtPaginaInicial.UsePassowrd = false;
            //
            // frmLivroAta
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(478, 424);
            this.Name = "frmLivroAta";
            this.pnlEditor.ResumeLayout(false);
            this.pnlEditor.PerformLayout();
            this.pnlGrid.ResumeLayout(false);
            this.grpItens.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvItens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
