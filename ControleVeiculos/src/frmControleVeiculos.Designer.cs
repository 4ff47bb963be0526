namespace ControleVeiculos
{
	[Util.Annotations.ExtendedProperties("CTLVCL")]
	public class frmControleVeiculos : BaseForm.frmCadastroBaseNew
	{
        #region " Windows Form Designer generated code "

        public frmControleVeiculos()
            : base()
        {

            //This call is required by the Windows Form Designer.
            InitializeComponent();

        }

        //Form overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmControleVeiculos));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblPlaca = new NorviTro.CRIARLabel();
            this.lblObservacao = new NorviTro.CRIARLabel();
            this.txtObs = new NorviTro.CRIARTextBox();
            this.txtAnoFabricacao = new NorviTro.CRIARTextBox();
            this.lblAnoFabricacao = new NorviTro.CRIARLabel();
            this.lblMarca = new NorviTro.CRIARLabel();
            this.lblModelo = new NorviTro.CRIARLabel();
            this.lblCor = new NorviTro.CRIARLabel();
            this.lblNumPortas = new NorviTro.CRIARLabel();
            this.lblCombustivel = new NorviTro.CRIARLabel();
            this.lblCambio = new NorviTro.CRIARLabel();
            this.lblChassi = new NorviTro.CRIARLabel();
            this.lblRenavam = new NorviTro.CRIARLabel();
            this.lblCilindrada = new NorviTro.CRIARLabel();
            this.lblCilindros = new NorviTro.CRIARLabel();
            this.lblPotencia = new NorviTro.CRIARLabel();
            this.txtAnoModelo = new NorviTro.CRIARTextBox();
            this.txtNumPortas = new NorviTro.CRIARTextBox();
            this.txtChassi = new NorviTro.CRIARTextBox();
            this.txtRenavam = new NorviTro.CRIARTextBox();
            this.lblNumMotor = new NorviTro.CRIARLabel();
            this.txtNumMotor = new NorviTro.CRIARTextBox();
            this.txtCilindrada = new NorviTro.CRIARTextBox();
            this.txtNumCilindros = new NorviTro.CRIARTextBox();
            this.txtPotencia = new NorviTro.CRIARTextBox();
            this.cmbCor = new NorviTro.CRIARComboBoxNew();
            this.cmbCombustivel = new NorviTro.CRIARComboBoxNew();
            this.cmbFabricante = new NorviTro.CRIARComboBoxNew();
            this.tbcVeiculos = new System.Windows.Forms.TabControl();
            this.tbpDadosVeiculo = new System.Windows.Forms.TabPage();
            this.chkSimulador = new System.Windows.Forms.CheckBox();
            this.chkInativo = new System.Windows.Forms.CheckBox();
            this.cmbCategoria = new NorviTro.CRIARComboBoxNew();
            this.cbSegmento = new NorviTro.CRIARComboBoxNew();
            this.lblTipo = new NorviTro.CRIARLabel();
            this.txtPlaca = new NorviTro.CRIARMaskEdit();
            this.cmbCambio = new NorviTro.CRIARComboBoxNew();
            this.dtgCheckListOpc = new System.Windows.Forms.DataGridView();
            this.clmCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.clmItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bsGridCheckListOpc = new System.Windows.Forms.BindingSource(this.components);
            this.label1 = new NorviTro.CRIARLabel();
            this.lblOpcionais = new NorviTro.CRIARLabel();
            this.cmbModelo = new NorviTro.CRIARComboBoxNew();
            this.lblCategoria = new NorviTro.CRIARLabel();
            this.tbpManutencoes = new System.Windows.Forms.TabPage();
            this.btnDeleta = new System.Windows.Forms.Button();
            this.btnEdita = new System.Windows.Forms.Button();
            this.btnAddManut = new System.Windows.Forms.Button();
            this.dtgListManut = new System.Windows.Forms.DataGridView();
            this.Data_Manutencao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtRealizacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtAviso = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kmAtual = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kmmanutencao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kmaferido = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Valor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Descricao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IDVeiculosManutencoes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idveiculos = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bsGridManut = new System.Windows.Forms.BindingSource(this.components);
            this.dtgCheckListManut = new System.Windows.Forms.DataGridView();
            this.Incluir = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Item = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bsGridCheckListManut = new System.Windows.Forms.BindingSource(this.components);
            this.tbpAbastecimento = new System.Windows.Forms.TabPage();
            this.btnExcluirAbas = new System.Windows.Forms.Button();
            this.btnAlterarAbas = new System.Windows.Forms.Button();
            this.btnNovoAbas = new System.Windows.Forms.Button();
            this.dgvAbast = new System.Windows.Forms.DataGridView();
            this.id_agentes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.valor_litro = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Combustivel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.valorabast = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.id_veiculos_abastecimentos = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clnData = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bsGridAbast = new System.Windows.Forms.BindingSource(this.components);
            this.tbpLicenciamento = new System.Windows.Forms.TabPage();
            this.btnRemoverDoc = new System.Windows.Forms.Button();
            this.btnAlterarDoc = new System.Windows.Forms.Button();
            this.btnAddDoc = new System.Windows.Forms.Button();
            this.dgvDocumentacao = new System.Windows.Forms.DataGridView();
            this.fornecedor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tipo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Vencimento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AnoVigencia = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ValorDoc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.id_veiculos_documentacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bsGridDocumentacao = new System.Windows.Forms.BindingSource(this.components);
            this.tltAdd = new System.Windows.Forms.ToolTip(this.components);
            this.pnlEditor.SuspendLayout();
            this.pnlGrid.SuspendLayout();
            this.tbcVeiculos.SuspendLayout();
            this.tbpDadosVeiculo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgCheckListOpc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsGridCheckListOpc)).BeginInit();
            this.tbpManutencoes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgListManut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsGridManut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtgCheckListManut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsGridCheckListManut)).BeginInit();
            this.tbpAbastecimento.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAbast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsGridAbast)).BeginInit();
            this.tbpLicenciamento.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDocumentacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsGridDocumentacao)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlEditor
            // 
            this.pnlEditor.Controls.Add(this.tbcVeiculos);
            this.pnlEditor.Size = new System.Drawing.Size(760, 298);
            this.pnlEditor.Controls.SetChildIndex(this.btnNovo, 0);
            this.pnlEditor.Controls.SetChildIndex(this.btnSalvar, 0);
            this.pnlEditor.Controls.SetChildIndex(this.btnExcluir, 0);
            this.pnlEditor.Controls.SetChildIndex(this.btnFecharEditor, 0);
            this.pnlEditor.Controls.SetChildIndex(this.tbcVeiculos, 0);
            // 
            // pnlGrid
            // 
            this.pnlGrid.Location = new System.Drawing.Point(491, 108);
            this.pnlGrid.TabIndex = 1;
            // 
            // btnFecharEditor
            // 
            this.btnFecharEditor.Image = ((System.Drawing.Image)(resources.GetObject("btnFecharEditor.Image")));
            this.btnFecharEditor.Location = new System.Drawing.Point(674, 271);
            // 
            // btnExcluir
            // 
            this.btnExcluir.Image = ((System.Drawing.Image)(resources.GetObject("btnExcluir.Image")));
            this.btnExcluir.Location = new System.Drawing.Point(172, 270);
            // 
            // btnSalvar
            // 
            this.btnSalvar.Image = ((System.Drawing.Image)(resources.GetObject("btnSalvar.Image")));
            this.btnSalvar.Location = new System.Drawing.Point(90, 270);
            this.btnSalvar.TabIndex = 1;
            // 
            // btnFechar
            // 
            this.btnFechar.Image = ((System.Drawing.Image)(resources.GetObject("btnFechar.Image")));
            // 
            // btnNovo
            // 
            this.btnNovo.Image = ((System.Drawing.Image)(resources.GetObject("btnNovo.Image")));
            this.btnNovo.Location = new System.Drawing.Point(9, 271);
            this.btnNovo.TabIndex = 0;
            // 
            // btnImprimir
            // 
            this.btnImprimir.Image = ((System.Drawing.Image)(resources.GetObject("btnImprimir.Image")));
            // 
            // grpagBase
            // 
            this.grpagBase.Imprimir = true;
            this.grpagBase.UnicoFiltro = true;
            // 
            // lblPlaca
            // 
            this.lblPlaca.AutoSize = true;
            this.lblPlaca.Id = null;
            this.lblPlaca.Location = new System.Drawing.Point(10, 8);
            this.lblPlaca.Name = "lblPlaca";
            this.lblPlaca.Size = new System.Drawing.Size(34, 13);
            this.lblPlaca.TabIndex = 0;
            this.lblPlaca.Text = "Placa";
            this.lblPlaca.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblPlaca.UseVisualThemeForBackground = false;
            // 
            // lblObservacao
            // 
            this.lblObservacao.AutoSize = true;
            this.lblObservacao.Id = null;
            this.lblObservacao.Location = new System.Drawing.Point(10, 134);
            this.lblObservacao.Name = "lblObservacao";
            this.lblObservacao.Size = new System.Drawing.Size(70, 13);
            this.lblObservacao.TabIndex = 30;
            this.lblObservacao.Text = "Observações";
            this.lblObservacao.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblObservacao.UseVisualThemeForBackground = false;
            // 
            // txtObs
            // 
            this.txtObs.AcceptsReturn = false;
            this.txtObs.AllTextSelect = false;
            this.txtObs.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtObs.BackColor = System.Drawing.Color.White;
            this.txtObs.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtObs.CorDaBorda = System.Drawing.Color.Black;
            this.txtObs.Id = null;
            this.txtObs.IsPassword = false;
            this.txtObs.isReadOnly = false;
            this.txtObs.Location = new System.Drawing.Point(10, 150);
            this.txtObs.MaxLength = 255;
            this.txtObs.Multiline = false;
            this.txtObs.Name = "txtObs";
            this.txtObs.PasswordChar = '\0';
            this.txtObs.Property = null;
            this.txtObs.Size = new System.Drawing.Size(492, 23);
            this.txtObs.Obrigatorio = false;
            this.txtObs.TabIndex = 31;
            this.txtObs.TamanhoPadrao = true;
            // 
            // txtAnoFabricacao
            // 
            this.txtAnoFabricacao.AcceptsReturn = false;
            this.txtAnoFabricacao.AllTextSelect = false;
            this.txtAnoFabricacao.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtAnoFabricacao.BackColor = System.Drawing.Color.Transparent;
            this.txtAnoFabricacao.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtAnoFabricacao.CorDaBorda = System.Drawing.Color.Black;
            this.txtAnoFabricacao.Id = null;
            this.txtAnoFabricacao.IsPassword = false;
            this.txtAnoFabricacao.isReadOnly = false;
            this.txtAnoFabricacao.Location = new System.Drawing.Point(81, 66);
            this.txtAnoFabricacao.MaxLength = 4;
            this.txtAnoFabricacao.Multiline = false;
            this.txtAnoFabricacao.Name = "txtAnoFabricacao";
            this.txtAnoFabricacao.PasswordChar = '\0';
            this.txtAnoFabricacao.Property = "fabricacao";
            this.txtAnoFabricacao.Size = new System.Drawing.Size(60, 23);
            this.txtAnoFabricacao.Obrigatorio = false;
            this.txtAnoFabricacao.TabIndex = 9;
            this.txtAnoFabricacao.TamanhoPadrao = true;
            // 
            // lblAnoFabricacao
            // 
            this.lblAnoFabricacao.AutoSize = true;
            this.lblAnoFabricacao.Id = null;
            this.lblAnoFabricacao.Location = new System.Drawing.Point(78, 50);
            this.lblAnoFabricacao.Name = "lblAnoFabricacao";
            this.lblAnoFabricacao.Size = new System.Drawing.Size(60, 13);
            this.lblAnoFabricacao.TabIndex = 9;
            this.lblAnoFabricacao.Text = "Fabricação";
            this.lblAnoFabricacao.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblAnoFabricacao.UseVisualThemeForBackground = false;
            // 
            // lblMarca
            // 
            this.lblMarca.AutoSize = true;
            this.lblMarca.Id = null;
            this.lblMarca.Location = new System.Drawing.Point(94, 8);
            this.lblMarca.Name = "lblMarca";
            this.lblMarca.Size = new System.Drawing.Size(57, 13);
            this.lblMarca.TabIndex = 2;
            this.lblMarca.Text = "Fabricante";
            this.lblMarca.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblMarca.UseVisualThemeForBackground = false;
            // 
            // lblModelo
            // 
            this.lblModelo.AutoSize = true;
            this.lblModelo.Id = null;
            this.lblModelo.Location = new System.Drawing.Point(269, 8);
            this.lblModelo.Name = "lblModelo";
            this.lblModelo.Size = new System.Drawing.Size(42, 13);
            this.lblModelo.TabIndex = 4;
            this.lblModelo.Text = "Modelo";
            this.lblModelo.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblModelo.UseVisualThemeForBackground = false;
            // 
            // lblCor
            // 
            this.lblCor.AutoSize = true;
            this.lblCor.Id = null;
            this.lblCor.Location = new System.Drawing.Point(146, 50);
            this.lblCor.Name = "lblCor";
            this.lblCor.Size = new System.Drawing.Size(23, 13);
            this.lblCor.TabIndex = 10;
            this.lblCor.Text = "Cor";
            this.lblCor.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblCor.UseVisualThemeForBackground = false;
            // 
            // lblNumPortas
            // 
            this.lblNumPortas.AutoSize = true;
            this.lblNumPortas.Id = null;
            this.lblNumPortas.Location = new System.Drawing.Point(307, 50);
            this.lblNumPortas.Name = "lblNumPortas";
            this.lblNumPortas.Size = new System.Drawing.Size(37, 13);
            this.lblNumPortas.TabIndex = 12;
            this.lblNumPortas.Text = "Portas";
            this.lblNumPortas.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblNumPortas.UseVisualThemeForBackground = false;
            // 
            // lblCombustivel
            // 
            this.lblCombustivel.AutoSize = true;
            this.lblCombustivel.Id = null;
            this.lblCombustivel.Location = new System.Drawing.Point(351, 50);
            this.lblCombustivel.Name = "lblCombustivel";
            this.lblCombustivel.Size = new System.Drawing.Size(66, 13);
            this.lblCombustivel.TabIndex = 14;
            this.lblCombustivel.Text = "Combustível";
            this.lblCombustivel.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblCombustivel.UseVisualThemeForBackground = false;
            // 
            // lblCambio
            // 
            this.lblCambio.AutoSize = true;
            this.lblCambio.Id = null;
            this.lblCambio.Location = new System.Drawing.Point(560, 50);
            this.lblCambio.Name = "lblCambio";
            this.lblCambio.Size = new System.Drawing.Size(42, 13);
            this.lblCambio.TabIndex = 16;
            this.lblCambio.Text = "Câmbio";
            this.lblCambio.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblCambio.UseVisualThemeForBackground = false;
            // 
            // lblChassi
            // 
            this.lblChassi.AutoSize = true;
            this.lblChassi.Id = null;
            this.lblChassi.Location = new System.Drawing.Point(10, 92);
            this.lblChassi.Name = "lblChassi";
            this.lblChassi.Size = new System.Drawing.Size(38, 13);
            this.lblChassi.TabIndex = 18;
            this.lblChassi.Text = "Chassi";
            this.lblChassi.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblChassi.UseVisualThemeForBackground = false;
            // 
            // lblRenavam
            // 
            this.lblRenavam.AutoSize = true;
            this.lblRenavam.Id = null;
            this.lblRenavam.Location = new System.Drawing.Point(157, 92);
            this.lblRenavam.Name = "lblRenavam";
            this.lblRenavam.Size = new System.Drawing.Size(53, 13);
            this.lblRenavam.TabIndex = 20;
            this.lblRenavam.Text = "Renavam";
            this.lblRenavam.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblRenavam.UseVisualThemeForBackground = false;
            // 
            // lblCilindrada
            // 
            this.lblCilindrada.AutoSize = true;
            this.lblCilindrada.Id = null;
            this.lblCilindrada.Location = new System.Drawing.Point(306, 92);
            this.lblCilindrada.Name = "lblCilindrada";
            this.lblCilindrada.Size = new System.Drawing.Size(58, 13);
            this.lblCilindrada.TabIndex = 24;
            this.lblCilindrada.Text = "Cilindradas";
            this.lblCilindrada.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblCilindrada.UseVisualThemeForBackground = false;
            // 
            // lblCilindros
            // 
            this.lblCilindros.AutoSize = true;
            this.lblCilindros.Id = null;
            this.lblCilindros.Location = new System.Drawing.Point(377, 92);
            this.lblCilindros.Name = "lblCilindros";
            this.lblCilindros.Size = new System.Drawing.Size(56, 13);
            this.lblCilindros.TabIndex = 26;
            this.lblCilindros.Text = "N° Cilindro";
            this.lblCilindros.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblCilindros.UseVisualThemeForBackground = false;
            // 
            // lblPotencia
            // 
            this.lblPotencia.AutoSize = true;
            this.lblPotencia.Id = null;
            this.lblPotencia.Location = new System.Drawing.Point(438, 92);
            this.lblPotencia.Name = "lblPotencia";
            this.lblPotencia.Size = new System.Drawing.Size(49, 13);
            this.lblPotencia.TabIndex = 28;
            this.lblPotencia.Text = "Potência";
            this.lblPotencia.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblPotencia.UseVisualThemeForBackground = false;
            // 
            // txtAnoModelo
            // 
            this.txtAnoModelo.AcceptsReturn = false;
            this.txtAnoModelo.AllTextSelect = false;
            this.txtAnoModelo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtAnoModelo.BackColor = System.Drawing.Color.Transparent;
            this.txtAnoModelo.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtAnoModelo.CorDaBorda = System.Drawing.Color.Black;
            this.txtAnoModelo.Id = null;
            this.txtAnoModelo.IsPassword = false;
            this.txtAnoModelo.isReadOnly = false;
            this.txtAnoModelo.Location = new System.Drawing.Point(10, 66);
            this.txtAnoModelo.MaxLength = 4;
            this.txtAnoModelo.Multiline = false;
            this.txtAnoModelo.Name = "txtAnoModelo";
            this.txtAnoModelo.PasswordChar = '\0';
            this.txtAnoModelo.Property = "anomodelo";
            this.txtAnoModelo.Size = new System.Drawing.Size(60, 23);
            this.txtAnoModelo.Obrigatorio = false;
            this.txtAnoModelo.TabIndex = 8;
            this.txtAnoModelo.TamanhoPadrao = true;
            // 
            // txtNumPortas
            // 
            this.txtNumPortas.AcceptsReturn = false;
            this.txtNumPortas.AllTextSelect = false;
            this.txtNumPortas.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtNumPortas.BackColor = System.Drawing.Color.Transparent;
            this.txtNumPortas.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtNumPortas.CorDaBorda = System.Drawing.Color.Black;
            this.txtNumPortas.Id = null;
            this.txtNumPortas.IsPassword = false;
            this.txtNumPortas.isReadOnly = false;
            this.txtNumPortas.Location = new System.Drawing.Point(307, 66);
            this.txtNumPortas.MaxLength = 2;
            this.txtNumPortas.Multiline = false;
            this.txtNumPortas.Name = "txtNumPortas";
            this.txtNumPortas.PasswordChar = '\0';
            this.txtNumPortas.Property = "portas";
            this.txtNumPortas.Size = new System.Drawing.Size(33, 23);
            this.txtNumPortas.Obrigatorio = false;
            this.txtNumPortas.TabIndex = 13;
            this.txtNumPortas.TamanhoPadrao = true;
            // 
            // txtChassi
            // 
            this.txtChassi.AcceptsReturn = false;
            this.txtChassi.AllTextSelect = false;
            this.txtChassi.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtChassi.BackColor = System.Drawing.Color.Transparent;
            this.txtChassi.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtChassi.CorDaBorda = System.Drawing.Color.Black;
            this.txtChassi.Id = null;
            this.txtChassi.IsPassword = false;
            this.txtChassi.isReadOnly = false;
            this.txtChassi.Location = new System.Drawing.Point(10, 108);
            this.txtChassi.MaxLength = 22;
            this.txtChassi.Multiline = false;
            this.txtChassi.Name = "txtChassi";
            this.txtChassi.PasswordChar = '\0';
            this.txtChassi.Property = "chassi";
            this.txtChassi.Size = new System.Drawing.Size(143, 23);
            this.txtChassi.Obrigatorio = false;
            this.txtChassi.TabIndex = 19;
            this.txtChassi.TamanhoPadrao = true;
            // 
            // txtRenavam
            // 
            this.txtRenavam.AcceptsReturn = false;
            this.txtRenavam.AllTextSelect = false;
            this.txtRenavam.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtRenavam.BackColor = System.Drawing.Color.Transparent;
            this.txtRenavam.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtRenavam.CorDaBorda = System.Drawing.Color.Black;
            this.txtRenavam.Id = null;
            this.txtRenavam.IsPassword = false;
            this.txtRenavam.isReadOnly = false;
            this.txtRenavam.Location = new System.Drawing.Point(157, 108);
            this.txtRenavam.MaxLength = 11;
            this.txtRenavam.Multiline = false;
            this.txtRenavam.Name = "txtRenavam";
            this.txtRenavam.PasswordChar = '\0';
            this.txtRenavam.Property = "renavam";
            this.txtRenavam.Size = new System.Drawing.Size(68, 23);
            this.txtRenavam.Obrigatorio = false;
            this.txtRenavam.TabIndex = 21;
            this.txtRenavam.TamanhoPadrao = true;
            // 
            // lblNumMotor
            // 
            this.lblNumMotor.AutoSize = true;
            this.lblNumMotor.Id = null;
            this.lblNumMotor.Location = new System.Drawing.Point(232, 92);
            this.lblNumMotor.Name = "lblNumMotor";
            this.lblNumMotor.Size = new System.Drawing.Size(49, 13);
            this.lblNumMotor.TabIndex = 22;
            this.lblNumMotor.Text = "N° Motor";
            this.lblNumMotor.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblNumMotor.UseVisualThemeForBackground = false;
            // 
            // txtNumMotor
            // 
            this.txtNumMotor.AcceptsReturn = false;
            this.txtNumMotor.AllTextSelect = false;
            this.txtNumMotor.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtNumMotor.BackColor = System.Drawing.Color.Transparent;
            this.txtNumMotor.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtNumMotor.CorDaBorda = System.Drawing.Color.Black;
            this.txtNumMotor.Id = null;
            this.txtNumMotor.IsPassword = false;
            this.txtNumMotor.isReadOnly = false;
            this.txtNumMotor.Location = new System.Drawing.Point(232, 108);
            this.txtNumMotor.MaxLength = 15;
            this.txtNumMotor.Multiline = false;
            this.txtNumMotor.Name = "txtNumMotor";
            this.txtNumMotor.PasswordChar = '\0';
            this.txtNumMotor.Property = "motor";
            this.txtNumMotor.Size = new System.Drawing.Size(67, 23);
            this.txtNumMotor.Obrigatorio = false;
            this.txtNumMotor.TabIndex = 23;
            this.txtNumMotor.TamanhoPadrao = true;
            // 
            // txtCilindrada
            // 
            this.txtCilindrada.AcceptsReturn = false;
            this.txtCilindrada.AllTextSelect = false;
            this.txtCilindrada.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtCilindrada.BackColor = System.Drawing.Color.Transparent;
            this.txtCilindrada.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtCilindrada.CorDaBorda = System.Drawing.Color.Black;
            this.txtCilindrada.Id = null;
            this.txtCilindrada.IsPassword = false;
            this.txtCilindrada.isReadOnly = false;
            this.txtCilindrada.Location = new System.Drawing.Point(306, 108);
            this.txtCilindrada.MaxLength = 3;
            this.txtCilindrada.Multiline = false;
            this.txtCilindrada.Name = "txtCilindrada";
            this.txtCilindrada.PasswordChar = '\0';
            this.txtCilindrada.Property = "cilindradas";
            this.txtCilindrada.Size = new System.Drawing.Size(63, 23);
            this.txtCilindrada.Obrigatorio = false;
            this.txtCilindrada.TabIndex = 25;
            this.txtCilindrada.TamanhoPadrao = true;
            // 
            // txtNumCilindros
            // 
            this.txtNumCilindros.AcceptsReturn = false;
            this.txtNumCilindros.AllTextSelect = false;
            this.txtNumCilindros.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtNumCilindros.BackColor = System.Drawing.Color.Transparent;
            this.txtNumCilindros.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtNumCilindros.CorDaBorda = System.Drawing.Color.Black;
            this.txtNumCilindros.Id = null;
            this.txtNumCilindros.IsPassword = false;
            this.txtNumCilindros.isReadOnly = false;
            this.txtNumCilindros.Location = new System.Drawing.Point(377, 108);
            this.txtNumCilindros.MaxLength = 2;
            this.txtNumCilindros.Multiline = false;
            this.txtNumCilindros.Name = "txtNumCilindros";
            this.txtNumCilindros.PasswordChar = '\0';
            this.txtNumCilindros.Property = "ncilindro";
            this.txtNumCilindros.Size = new System.Drawing.Size(54, 23);
            this.txtNumCilindros.Obrigatorio = false;
            this.txtNumCilindros.TabIndex = 27;
            this.txtNumCilindros.TamanhoPadrao = true;
            // 
            // txtPotencia
            // 
            this.txtPotencia.AcceptsReturn = false;
            this.txtPotencia.AllTextSelect = false;
            this.txtPotencia.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtPotencia.BackColor = System.Drawing.Color.Transparent;
            this.txtPotencia.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPotencia.CorDaBorda = System.Drawing.Color.Black;
            this.txtPotencia.Id = null;
            this.txtPotencia.IsPassword = false;
            this.txtPotencia.isReadOnly = false;
            this.txtPotencia.Location = new System.Drawing.Point(438, 108);
            this.txtPotencia.MaxLength = 3;
            this.txtPotencia.Multiline = false;
            this.txtPotencia.Name = "txtPotencia";
            this.txtPotencia.PasswordChar = '\0';
            this.txtPotencia.Property = "potencia";
            this.txtPotencia.Size = new System.Drawing.Size(64, 23);
            this.txtPotencia.Obrigatorio = false;
            this.txtPotencia.TabIndex = 29;
            this.txtPotencia.TamanhoPadrao = true;
            // 
            // cmbCor
            // 
            this.cmbCor.frmAdicionar = "VeiculosCores.frmVeiculosCores,VeiculosCores";
            this.cmbCor.Location = new System.Drawing.Point(149, 66);
            this.cmbCor.Name = "cmbCor";
            this.cmbCor.Property = "cor";
            this.cmbCor.Size = new System.Drawing.Size(150, 23);
            this.cmbCor.Obrigatorio = false;
            this.cmbCor.TabIndex = 11;
            this.cmbCor.TamanhoPadrao = true;
            // 
            // cmbCombustivel
            // 
            this.cmbCombustivel.frmAdicionar = "VeiculosCombustiveis.frmVeiculosCombustiveis,VeiculosCombustiveis";
            this.cmbCombustivel.Location = new System.Drawing.Point(351, 66);
            this.cmbCombustivel.Name = "cmbCombustivel";
            this.cmbCombustivel.Property = "combustivel";
            this.cmbCombustivel.Size = new System.Drawing.Size(198, 23);
            this.cmbCombustivel.Obrigatorio = false;
            this.cmbCombustivel.TabIndex = 15;
            this.cmbCombustivel.TamanhoPadrao = true;
            // 
            // cmbFabricante
            // 
            this.cmbFabricante.frmAdicionar = "VeiculosFabricantes.frmVeiculosFabricantes,VeiculosFabricantes";
            this.cmbFabricante.Location = new System.Drawing.Point(94, 24);
            this.cmbFabricante.Name = "cmbFabricante";
            this.cmbFabricante.Property = "fabricante";
            this.cmbFabricante.Size = new System.Drawing.Size(164, 23);
            this.cmbFabricante.Obrigatorio = true;
            this.cmbFabricante.TabIndex = 3;
            this.cmbFabricante.TamanhoPadrao = true;
            // 
            // tbcVeiculos
            // 
            this.tbcVeiculos.Controls.Add(this.tbpDadosVeiculo);
            this.tbcVeiculos.Controls.Add(this.tbpManutencoes);
            this.tbcVeiculos.Controls.Add(this.tbpAbastecimento);
            this.tbcVeiculos.Controls.Add(this.tbpLicenciamento);
            this.tbcVeiculos.Location = new System.Drawing.Point(0, 22);
            this.tbcVeiculos.Name = "tbcVeiculos";
            this.tbcVeiculos.SelectedIndex = 0;
            this.tbcVeiculos.Size = new System.Drawing.Size(748, 244);
            this.tbcVeiculos.TabIndex = 5;
            this.tbcVeiculos.Text = "tbcVeiculos";
            // 
            // tbpDadosVeiculo
            // 
            this.tbpDadosVeiculo.Controls.Add(this.chkSimulador);
            this.tbpDadosVeiculo.Controls.Add(this.chkInativo);
            this.tbpDadosVeiculo.Controls.Add(this.cmbCategoria);
            this.tbpDadosVeiculo.Controls.Add(this.cbSegmento);
            this.tbpDadosVeiculo.Controls.Add(this.lblTipo);
            this.tbpDadosVeiculo.Controls.Add(this.txtPlaca);
            this.tbpDadosVeiculo.Controls.Add(this.cmbCambio);
            this.tbpDadosVeiculo.Controls.Add(this.dtgCheckListOpc);
            this.tbpDadosVeiculo.Controls.Add(this.label1);
            this.tbpDadosVeiculo.Controls.Add(this.lblOpcionais);
            this.tbpDadosVeiculo.Controls.Add(this.cmbModelo);
            this.tbpDadosVeiculo.Controls.Add(this.lblPlaca);
            this.tbpDadosVeiculo.Controls.Add(this.lblMarca);
            this.tbpDadosVeiculo.Controls.Add(this.lblModelo);
            this.tbpDadosVeiculo.Controls.Add(this.lblObservacao);
            this.tbpDadosVeiculo.Controls.Add(this.cmbFabricante);
            this.tbpDadosVeiculo.Controls.Add(this.txtObs);
            this.tbpDadosVeiculo.Controls.Add(this.lblAnoFabricacao);
            this.tbpDadosVeiculo.Controls.Add(this.cmbCor);
            this.tbpDadosVeiculo.Controls.Add(this.txtAnoModelo);
            this.tbpDadosVeiculo.Controls.Add(this.txtNumCilindros);
            this.tbpDadosVeiculo.Controls.Add(this.txtPotencia);
            this.tbpDadosVeiculo.Controls.Add(this.txtRenavam);
            this.tbpDadosVeiculo.Controls.Add(this.lblPotencia);
            this.tbpDadosVeiculo.Controls.Add(this.txtAnoFabricacao);
            this.tbpDadosVeiculo.Controls.Add(this.lblCategoria);
            this.tbpDadosVeiculo.Controls.Add(this.txtChassi);
            this.tbpDadosVeiculo.Controls.Add(this.lblCor);
            this.tbpDadosVeiculo.Controls.Add(this.lblCombustivel);
            this.tbpDadosVeiculo.Controls.Add(this.txtNumPortas);
            this.tbpDadosVeiculo.Controls.Add(this.cmbCombustivel);
            this.tbpDadosVeiculo.Controls.Add(this.lblNumPortas);
            this.tbpDadosVeiculo.Controls.Add(this.txtCilindrada);
            this.tbpDadosVeiculo.Controls.Add(this.lblCilindros);
            this.tbpDadosVeiculo.Controls.Add(this.lblCilindrada);
            this.tbpDadosVeiculo.Controls.Add(this.lblNumMotor);
            this.tbpDadosVeiculo.Controls.Add(this.lblCambio);
            this.tbpDadosVeiculo.Controls.Add(this.lblChassi);
            this.tbpDadosVeiculo.Controls.Add(this.txtNumMotor);
            this.tbpDadosVeiculo.Controls.Add(this.lblRenavam);
            this.tbpDadosVeiculo.Location = new System.Drawing.Point(4, 22);
            this.tbpDadosVeiculo.Name = "tbpDadosVeiculo";
            this.tbpDadosVeiculo.Size = new System.Drawing.Size(740, 218);
            this.tbpDadosVeiculo.TabIndex = 0;
            this.tbpDadosVeiculo.Text = "Dados do Veículo";
            // 
            // chkSimulador
            // 
            this.chkSimulador.AutoSize = true;
            this.chkSimulador.Location = new System.Drawing.Point(13, 184);
            this.chkSimulador.Name = "chkSimulador";
            this.chkSimulador.Size = new System.Drawing.Size(72, 17);
            this.chkSimulador.TabIndex = 32;
            this.chkSimulador.Text = "Simulador";
            this.chkSimulador.UseVisualStyleBackColor = true;
            // 
            // chkInativo
            // 
            this.chkInativo.AutoSize = true;
            this.chkInativo.Location = new System.Drawing.Point(132, 184);
            this.chkInativo.Name = "chkInativo";
            this.chkInativo.Size = new System.Drawing.Size(58, 17);
            this.chkInativo.TabIndex = 33;
            this.chkInativo.Text = "Inativo";
            this.tltAdd.SetToolTip(this.chkInativo, "Veículo inativo irá aparecer somente no cadastro de veículos.");
            this.chkInativo.UseVisualStyleBackColor = true;
            // 
            // cmbCategoria
            // 
            this.cmbCategoria.frmAdicionar = "";
            this.cmbCategoria.Location = new System.Drawing.Point(480, 24);
            this.cmbCategoria.Name = "cmbCategoria";
            this.cmbCategoria.Property = "Categoria";
            this.cmbCategoria.Size = new System.Drawing.Size(73, 23);
            this.cmbCategoria.Obrigatorio = true;
            this.cmbCategoria.TabIndex = 6;
            this.cmbCategoria.TamanhoPadrao = true;
            // 
            // cbSegmento
            // 
            this.cbSegmento.Enabled = false;
            this.cbSegmento.frmAdicionar = "VeiculosSegmentos.frmVeiculosSegmentos,VeiculosSegmentos";
            this.cbSegmento.Location = new System.Drawing.Point(560, 24);
            this.cbSegmento.Name = "cbSegmento";
            this.cbSegmento.Property = "segmento";
            this.cbSegmento.Size = new System.Drawing.Size(139, 23);
            this.cbSegmento.Obrigatorio = false;
            this.cbSegmento.TabIndex = 7;
            this.cbSegmento.TamanhoPadrao = true;
            // 
            // lblTipo
            // 
            this.lblTipo.AutoSize = true;
            this.lblTipo.Id = null;
            this.lblTipo.Location = new System.Drawing.Point(560, 8);
            this.lblTipo.Name = "lblTipo";
            this.lblTipo.Size = new System.Drawing.Size(55, 13);
            this.lblTipo.TabIndex = 7;
            this.lblTipo.Text = "Segmento";
            this.lblTipo.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblTipo.UseVisualThemeForBackground = false;
            // 
            // txtPlaca
            // 
            this.txtPlaca.AllowPromptAsInput = true;
            this.txtPlaca.BackColor = System.Drawing.Color.Transparent;
            this.txtPlaca.Calendario = false;
            this.txtPlaca.CorDaBorda = System.Drawing.Color.Black;
            this.txtPlaca.Culture = new System.Globalization.CultureInfo("pt-BR");
            this.txtPlaca.HidePromptOnLeave = false;
            this.txtPlaca.Id = null;
            this.txtPlaca.IsPassword = false;
            this.txtPlaca.Location = new System.Drawing.Point(10, 24);
            this.txtPlaca.Mascara = "AAAAAAA";
            this.txtPlaca.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.txtPlaca.mTextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.txtPlaca.Name = "txtPlaca";
            this.txtPlaca.Obrigatorio = true;
            this.txtPlaca.PermiteEspacos = true;
            this.txtPlaca.PromptChar = '_';
            this.txtPlaca.Property = "Placa";
            this.txtPlaca.Size = new System.Drawing.Size(72, 22);
            this.txtPlaca.SoNumeros = false;
            this.txtPlaca.TabIndex = 1;
            this.txtPlaca.TamanhoPadrao = true;
            this.txtPlaca.UsePassowrd = false;
            // 
            // cmbCambio
            // 
            this.cmbCambio.frmAdicionar = "VeiculosCambios.frmVeiculosCambios,VeiculosCambios";
            this.cmbCambio.Location = new System.Drawing.Point(560, 66);
            this.cmbCambio.Name = "cmbCambio";
            this.cmbCambio.Property = "cambio";
            this.cmbCambio.Size = new System.Drawing.Size(139, 23);
            this.cmbCambio.Obrigatorio = false;
            this.cmbCambio.TabIndex = 17;
            this.cmbCambio.TamanhoPadrao = true;
            // 
            // dtgCheckListOpc
            // 
            this.dtgCheckListOpc.AllowUserToAddRows = false;
            this.dtgCheckListOpc.AllowUserToDeleteRows = false;
            this.dtgCheckListOpc.AllowUserToResizeColumns = false;
            this.dtgCheckListOpc.AllowUserToResizeRows = false;
            this.dtgCheckListOpc.AutoGenerateColumns = false;
            this.dtgCheckListOpc.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dtgCheckListOpc.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgCheckListOpc.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmCheck,
            this.clmItem});
            this.dtgCheckListOpc.DataSource = this.bsGridCheckListOpc;
            this.dtgCheckListOpc.Location = new System.Drawing.Point(514, 108);
            this.dtgCheckListOpc.Name = "dtgCheckListOpc";
            this.dtgCheckListOpc.RowHeadersVisible = false;
            this.dtgCheckListOpc.Size = new System.Drawing.Size(220, 104);
            this.dtgCheckListOpc.TabIndex = 35;
            // 
            // clmCheck
            // 
            this.clmCheck.DataPropertyName = "Incluir";
            this.clmCheck.FillWeight = 50.76143F;
            this.clmCheck.HeaderText = "Incluir";
            this.clmCheck.MinimumWidth = 50;
            this.clmCheck.Name = "clmCheck";
            // 
            // clmItem
            // 
            this.clmItem.DataPropertyName = "Descricao";
            this.clmItem.FillWeight = 149.2386F;
            this.clmItem.HeaderText = "Item";
            this.clmItem.MinimumWidth = 150;
            this.clmItem.Name = "clmItem";
            this.clmItem.ReadOnly = true;
            // 
            // bsGridCheckListOpc
            // 
            this.bsGridCheckListOpc.AllowNew = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Id = null;
            this.label1.Location = new System.Drawing.Point(10, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Modelo";
            this.label1.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.label1.UseVisualThemeForBackground = false;
            // 
            // lblOpcionais
            // 
            this.lblOpcionais.AutoSize = true;
            this.lblOpcionais.Id = null;
            this.lblOpcionais.Location = new System.Drawing.Point(514, 92);
            this.lblOpcionais.Name = "lblOpcionais";
            this.lblOpcionais.Size = new System.Drawing.Size(54, 13);
            this.lblOpcionais.TabIndex = 34;
            this.lblOpcionais.Text = "Opcionais";
            this.lblOpcionais.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblOpcionais.UseVisualThemeForBackground = false;
            // 
            // cmbModelo
            // 
            this.cmbModelo.frmAdicionar = "VeiculosModelos.frmVeiculosModelos,VeiculosModelos";
            this.cmbModelo.Location = new System.Drawing.Point(270, 24);
            this.cmbModelo.Name = "cmbModelo";
            this.cmbModelo.Property = "modelo";
            this.cmbModelo.Size = new System.Drawing.Size(198, 23);
            this.cmbModelo.Obrigatorio = true;
            this.cmbModelo.TabIndex = 5;
            this.cmbModelo.TamanhoPadrao = true;
            // 
            // lblCategoria
            // 
            this.lblCategoria.AutoSize = true;
            this.lblCategoria.Id = null;
            this.lblCategoria.Location = new System.Drawing.Point(477, 8);
            this.lblCategoria.Name = "lblCategoria";
            this.lblCategoria.Size = new System.Drawing.Size(52, 13);
            this.lblCategoria.TabIndex = 4;
            this.lblCategoria.Text = "Categoria";
            this.lblCategoria.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblCategoria.UseVisualThemeForBackground = false;
            // 
            // tbpManutencoes
            // 
            this.tbpManutencoes.Controls.Add(this.btnDeleta);
            this.tbpManutencoes.Controls.Add(this.btnEdita);
            this.tbpManutencoes.Controls.Add(this.btnAddManut);
            this.tbpManutencoes.Controls.Add(this.dtgListManut);
            this.tbpManutencoes.Controls.Add(this.dtgCheckListManut);
            this.tbpManutencoes.Location = new System.Drawing.Point(4, 22);
            this.tbpManutencoes.Name = "tbpManutencoes";
            this.tbpManutencoes.Size = new System.Drawing.Size(740, 218);
            this.tbpManutencoes.TabIndex = 1;
            this.tbpManutencoes.Text = "Manutenção";
            // 
            // btnDeleta
            // 
            this.btnDeleta.BackColor = System.Drawing.Color.Transparent;
            this.btnDeleta.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDeleta.BackgroundImage")));
            this.btnDeleta.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDeleta.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDeleta.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnDeleta.FlatAppearance.BorderSize = 0;
            this.btnDeleta.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnDeleta.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnDeleta.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeleta.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDeleta.Location = new System.Drawing.Point(715, 52);
            this.btnDeleta.Name = "btnDeleta";
            this.btnDeleta.Size = new System.Drawing.Size(16, 16);
            this.btnDeleta.TabIndex = 6;
            this.tltAdd.SetToolTip(this.btnDeleta, "Remover");
            this.btnDeleta.UseVisualStyleBackColor = false;
            this.btnDeleta.Click += new System.EventHandler(this.btnDeleta_Click);
            // 
            // btnEdita
            // 
            this.btnEdita.BackColor = System.Drawing.Color.Transparent;
            this.btnEdita.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnEdita.BackgroundImage")));
            this.btnEdita.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnEdita.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEdita.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnEdita.FlatAppearance.BorderSize = 0;
            this.btnEdita.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnEdita.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnEdita.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEdita.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEdita.Location = new System.Drawing.Point(717, 30);
            this.btnEdita.Name = "btnEdita";
            this.btnEdita.Size = new System.Drawing.Size(16, 16);
            this.btnEdita.TabIndex = 5;
            this.tltAdd.SetToolTip(this.btnEdita, "Alterar");
            this.btnEdita.UseVisualStyleBackColor = false;
            // 
            // btnAddManut
            // 
            this.btnAddManut.BackColor = System.Drawing.Color.Transparent;
            this.btnAddManut.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAddManut.BackgroundImage")));
            this.btnAddManut.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAddManut.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddManut.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnAddManut.FlatAppearance.BorderSize = 0;
            this.btnAddManut.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnAddManut.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnAddManut.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddManut.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAddManut.Location = new System.Drawing.Point(715, 8);
            this.btnAddManut.Name = "btnAddManut";
            this.btnAddManut.Size = new System.Drawing.Size(16, 16);
            this.btnAddManut.TabIndex = 4;
            this.tltAdd.SetToolTip(this.btnAddManut, "Adicionar");
            this.btnAddManut.UseVisualStyleBackColor = false;
            // 
            // dtgListManut
            // 
            this.dtgListManut.AllowUserToAddRows = false;
            this.dtgListManut.AllowUserToDeleteRows = false;
            this.dtgListManut.AllowUserToResizeColumns = false;
            this.dtgListManut.AllowUserToResizeRows = false;
            this.dtgListManut.AutoGenerateColumns = false;
            this.dtgListManut.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dtgListManut.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgListManut.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Data_Manutencao,
            this.dtRealizacao,
            this.dtAviso,
            this.kmAtual,
            this.kmmanutencao,
            this.kmaferido,
            this.Valor,
            this.Descricao,
            this.IDVeiculosManutencoes,
            this.idveiculos});
            this.dtgListManut.DataSource = this.bsGridManut;
            this.dtgListManut.Location = new System.Drawing.Point(8, 8);
            this.dtgListManut.Name = "dtgListManut";
            this.dtgListManut.RowHeadersVisible = false;
            this.dtgListManut.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgListManut.Size = new System.Drawing.Size(701, 206);
            this.dtgListManut.TabIndex = 0;
            this.dtgListManut.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtgListManut_CellContentClick);
            // 
            // Data_Manutencao
            // 
            this.Data_Manutencao.DataPropertyName = "data_manutencao";
            this.Data_Manutencao.HeaderText = "Data Manutenção";
            this.Data_Manutencao.Name = "Data_Manutencao";
            this.Data_Manutencao.ReadOnly = true;
            // 
            // dtRealizacao
            // 
            this.dtRealizacao.DataPropertyName = "data_realizacao";
            this.dtRealizacao.HeaderText = "Data realização";
            this.dtRealizacao.Name = "dtRealizacao";
            this.dtRealizacao.ReadOnly = true;
            // 
            // dtAviso
            // 
            this.dtAviso.DataPropertyName = "data_aviso";
            this.dtAviso.HeaderText = "Data aviso";
            this.dtAviso.Name = "dtAviso";
            this.dtAviso.ReadOnly = true;
            // 
            // kmAtual
            // 
            this.kmAtual.DataPropertyName = "km_atual";
            this.kmAtual.HeaderText = "Km atual";
            this.kmAtual.Name = "kmAtual";
            this.kmAtual.ReadOnly = true;
            // 
            // kmmanutencao
            // 
            this.kmmanutencao.DataPropertyName = "km_manutencao";
            this.kmmanutencao.HeaderText = "Km manutenção";
            this.kmmanutencao.Name = "kmmanutencao";
            this.kmmanutencao.ReadOnly = true;
            // 
            // kmaferido
            // 
            this.kmaferido.DataPropertyName = "km_aferido";
            this.kmaferido.HeaderText = "Km aferido";
            this.kmaferido.Name = "kmaferido";
            this.kmaferido.ReadOnly = true;
            // 
            // Valor
            // 
            this.Valor.DataPropertyName = "Valor";
            this.Valor.HeaderText = "Valor";
            this.Valor.Name = "Valor";
            this.Valor.ReadOnly = true;
            // 
            // Descricao
            // 
            this.Descricao.DataPropertyName = "descricao";
            this.Descricao.HeaderText = "Descrição";
            this.Descricao.Name = "Descricao";
            this.Descricao.ReadOnly = true;
            this.Descricao.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // IDVeiculosManutencoes
            // 
            this.IDVeiculosManutencoes.DataPropertyName = "id_veiculos_manutencoes";
            this.IDVeiculosManutencoes.HeaderText = "IDVeiculosManutencoes";
            this.IDVeiculosManutencoes.Name = "IDVeiculosManutencoes";
            this.IDVeiculosManutencoes.ReadOnly = true;
            this.IDVeiculosManutencoes.Visible = false;
            // 
            // idveiculos
            // 
            this.idveiculos.DataPropertyName = "id_veiculos";
            this.idveiculos.HeaderText = "idveiculos";
            this.idveiculos.Name = "idveiculos";
            this.idveiculos.ReadOnly = true;
            this.idveiculos.Visible = false;
            // 
            // bsGridManut
            // 
            this.bsGridManut.AllowNew = false;
            // 
            // dtgCheckListManut
            // 
            this.dtgCheckListManut.AllowUserToAddRows = false;
            this.dtgCheckListManut.AllowUserToDeleteRows = false;
            this.dtgCheckListManut.AllowUserToResizeColumns = false;
            this.dtgCheckListManut.AllowUserToResizeRows = false;
            this.dtgCheckListManut.AutoGenerateColumns = false;
            this.dtgCheckListManut.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dtgCheckListManut.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgCheckListManut.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Incluir,
            this.Item});
            this.dtgCheckListManut.DataSource = this.bsGridCheckListManut;
            this.dtgCheckListManut.Location = new System.Drawing.Point(8, 153);
            this.dtgCheckListManut.Name = "dtgCheckListManut";
            this.dtgCheckListManut.RowHeadersVisible = false;
            this.dtgCheckListManut.Size = new System.Drawing.Size(307, 61);
            this.dtgCheckListManut.TabIndex = 2;
            this.dtgCheckListManut.Visible = false;
            // 
            // Incluir
            // 
            this.Incluir.DataPropertyName = "Incluir";
            this.Incluir.FillWeight = 51.77666F;
            this.Incluir.HeaderText = "Incluir";
            this.Incluir.MinimumWidth = 50;
            this.Incluir.Name = "Incluir";
            // 
            // Item
            // 
            this.Item.DataPropertyName = "Descricao";
            this.Item.FillWeight = 148.2234F;
            this.Item.HeaderText = "Item";
            this.Item.Name = "Item";
            this.Item.ReadOnly = true;
            // 
            // bsGridCheckListManut
            // 
            this.bsGridCheckListManut.AllowNew = false;
            // 
            // tbpAbastecimento
            // 
            this.tbpAbastecimento.Controls.Add(this.btnExcluirAbas);
            this.tbpAbastecimento.Controls.Add(this.btnAlterarAbas);
            this.tbpAbastecimento.Controls.Add(this.btnNovoAbas);
            this.tbpAbastecimento.Controls.Add(this.dgvAbast);
            this.tbpAbastecimento.Location = new System.Drawing.Point(4, 22);
            this.tbpAbastecimento.Name = "tbpAbastecimento";
            this.tbpAbastecimento.Size = new System.Drawing.Size(740, 218);
            this.tbpAbastecimento.TabIndex = 4;
            this.tbpAbastecimento.Text = "Abastecimento";
            // 
            // btnExcluirAbas
            // 
            this.btnExcluirAbas.BackColor = System.Drawing.Color.Transparent;
            this.btnExcluirAbas.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnExcluirAbas.BackgroundImage")));
            this.btnExcluirAbas.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnExcluirAbas.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExcluirAbas.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnExcluirAbas.FlatAppearance.BorderSize = 0;
            this.btnExcluirAbas.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnExcluirAbas.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnExcluirAbas.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExcluirAbas.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExcluirAbas.Location = new System.Drawing.Point(719, 52);
            this.btnExcluirAbas.Name = "btnExcluirAbas";
            this.btnExcluirAbas.Size = new System.Drawing.Size(16, 16);
            this.btnExcluirAbas.TabIndex = 45;
            this.tltAdd.SetToolTip(this.btnExcluirAbas, "Remover");
            this.btnExcluirAbas.UseVisualStyleBackColor = false;
            // 
            // btnAlterarAbas
            // 
            this.btnAlterarAbas.BackColor = System.Drawing.Color.Transparent;
            this.btnAlterarAbas.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAlterarAbas.BackgroundImage")));
            this.btnAlterarAbas.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAlterarAbas.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAlterarAbas.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnAlterarAbas.FlatAppearance.BorderSize = 0;
            this.btnAlterarAbas.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnAlterarAbas.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnAlterarAbas.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAlterarAbas.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAlterarAbas.Location = new System.Drawing.Point(721, 30);
            this.btnAlterarAbas.Name = "btnAlterarAbas";
            this.btnAlterarAbas.Size = new System.Drawing.Size(16, 16);
            this.btnAlterarAbas.TabIndex = 44;
            this.tltAdd.SetToolTip(this.btnAlterarAbas, "Alterar");
            this.btnAlterarAbas.UseVisualStyleBackColor = false;
            // 
            // btnNovoAbas
            // 
            this.btnNovoAbas.BackColor = System.Drawing.Color.Transparent;
            this.btnNovoAbas.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnNovoAbas.BackgroundImage")));
            this.btnNovoAbas.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnNovoAbas.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNovoAbas.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnNovoAbas.FlatAppearance.BorderSize = 0;
            this.btnNovoAbas.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnNovoAbas.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnNovoAbas.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNovoAbas.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNovoAbas.Location = new System.Drawing.Point(719, 8);
            this.btnNovoAbas.Name = "btnNovoAbas";
            this.btnNovoAbas.Size = new System.Drawing.Size(16, 16);
            this.btnNovoAbas.TabIndex = 43;
            this.tltAdd.SetToolTip(this.btnNovoAbas, "Adicionar");
            this.btnNovoAbas.UseVisualStyleBackColor = false;
            // 
            // dgvAbast
            // 
            this.dgvAbast.AllowUserToAddRows = false;
            this.dgvAbast.AllowUserToDeleteRows = false;
            this.dgvAbast.AllowUserToResizeColumns = false;
            this.dgvAbast.AllowUserToResizeRows = false;
            this.dgvAbast.AutoGenerateColumns = false;
            this.dgvAbast.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvAbast.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAbast.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.id_agentes,
            this.valor_litro,
            this.Combustivel,
            this.valorabast,
            this.id_veiculos_abastecimentos,
            this.clnData});
            this.dgvAbast.DataSource = this.bsGridAbast;
            this.dgvAbast.Location = new System.Drawing.Point(6, 3);
            this.dgvAbast.Name = "dgvAbast";
            this.dgvAbast.RowHeadersVisible = false;
            this.dgvAbast.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAbast.Size = new System.Drawing.Size(709, 212);
            this.dgvAbast.TabIndex = 42;
            // 
            // id_agentes
            // 
            this.id_agentes.DataPropertyName = "agente_nome";
            this.id_agentes.HeaderText = "Posto";
            this.id_agentes.Name = "id_agentes";
            this.id_agentes.ReadOnly = true;
            // 
            // valor_litro
            // 
            this.valor_litro.DataPropertyName = "valor_litro";
            this.valor_litro.HeaderText = "Valor Litro";
            this.valor_litro.Name = "valor_litro";
            // 
            // Combustivel
            // 
            this.Combustivel.DataPropertyName = "comb_descricao";
            this.Combustivel.HeaderText = "Combustível";
            this.Combustivel.Name = "Combustivel";
            this.Combustivel.ReadOnly = true;
            // 
            // valorabast
            // 
            this.valorabast.DataPropertyName = "valor";
            this.valorabast.HeaderText = "Valor";
            this.valorabast.Name = "valorabast";
            // 
            // id_veiculos_abastecimentos
            // 
            this.id_veiculos_abastecimentos.DataPropertyName = "id_veiculos_abastecimentos";
            this.id_veiculos_abastecimentos.HeaderText = "ID";
            this.id_veiculos_abastecimentos.Name = "id_veiculos_abastecimentos";
            this.id_veiculos_abastecimentos.ReadOnly = true;
            this.id_veiculos_abastecimentos.Visible = false;
            // 
            // clnData
            // 
            this.clnData.DataPropertyName = "data";
            dataGridViewCellStyle1.Format = "d";
            dataGridViewCellStyle1.NullValue = null;
            this.clnData.DefaultCellStyle = dataGridViewCellStyle1;
            this.clnData.HeaderText = "Data";
            this.clnData.Name = "clnData";
            // 
            // bsGridAbast
            // 
            this.bsGridAbast.AllowNew = false;
            // 
            // tbpLicenciamento
            // 
            this.tbpLicenciamento.Controls.Add(this.btnRemoverDoc);
            this.tbpLicenciamento.Controls.Add(this.btnAlterarDoc);
            this.tbpLicenciamento.Controls.Add(this.btnAddDoc);
            this.tbpLicenciamento.Controls.Add(this.dgvDocumentacao);
            this.tbpLicenciamento.Location = new System.Drawing.Point(4, 22);
            this.tbpLicenciamento.Name = "tbpLicenciamento";
            this.tbpLicenciamento.Size = new System.Drawing.Size(740, 218);
            this.tbpLicenciamento.TabIndex = 2;
            this.tbpLicenciamento.Text = "Documentação";
            // 
            // btnRemoverDoc
            // 
            this.btnRemoverDoc.BackColor = System.Drawing.Color.Transparent;
            this.btnRemoverDoc.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRemoverDoc.BackgroundImage")));
            this.btnRemoverDoc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRemoverDoc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRemoverDoc.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnRemoverDoc.FlatAppearance.BorderSize = 0;
            this.btnRemoverDoc.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnRemoverDoc.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnRemoverDoc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRemoverDoc.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRemoverDoc.Location = new System.Drawing.Point(719, 51);
            this.btnRemoverDoc.Name = "btnRemoverDoc";
            this.btnRemoverDoc.Size = new System.Drawing.Size(16, 16);
            this.btnRemoverDoc.TabIndex = 52;
            this.tltAdd.SetToolTip(this.btnRemoverDoc, "Remover");
            this.btnRemoverDoc.UseVisualStyleBackColor = false;
            // 
            // btnAlterarDoc
            // 
            this.btnAlterarDoc.BackColor = System.Drawing.Color.Transparent;
            this.btnAlterarDoc.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAlterarDoc.BackgroundImage")));
            this.btnAlterarDoc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAlterarDoc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAlterarDoc.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnAlterarDoc.FlatAppearance.BorderSize = 0;
            this.btnAlterarDoc.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnAlterarDoc.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnAlterarDoc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAlterarDoc.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAlterarDoc.Location = new System.Drawing.Point(721, 29);
            this.btnAlterarDoc.Name = "btnAlterarDoc";
            this.btnAlterarDoc.Size = new System.Drawing.Size(16, 16);
            this.btnAlterarDoc.TabIndex = 51;
            this.tltAdd.SetToolTip(this.btnAlterarDoc, "Alterar");
            this.btnAlterarDoc.UseVisualStyleBackColor = false;
            // 
            // btnAddDoc
            // 
            this.btnAddDoc.BackColor = System.Drawing.Color.Transparent;
            this.btnAddDoc.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAddDoc.BackgroundImage")));
            this.btnAddDoc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAddDoc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddDoc.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnAddDoc.FlatAppearance.BorderSize = 0;
            this.btnAddDoc.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnAddDoc.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnAddDoc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddDoc.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAddDoc.Location = new System.Drawing.Point(719, 7);
            this.btnAddDoc.Name = "btnAddDoc";
            this.btnAddDoc.Size = new System.Drawing.Size(16, 16);
            this.btnAddDoc.TabIndex = 50;
            this.tltAdd.SetToolTip(this.btnAddDoc, "Adicionar");
            this.btnAddDoc.UseVisualStyleBackColor = false;
            // 
            // dgvDocumentacao
            // 
            this.dgvDocumentacao.AllowUserToAddRows = false;
            this.dgvDocumentacao.AllowUserToDeleteRows = false;
            this.dgvDocumentacao.AllowUserToResizeColumns = false;
            this.dgvDocumentacao.AllowUserToResizeRows = false;
            this.dgvDocumentacao.AutoGenerateColumns = false;
            this.dgvDocumentacao.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvDocumentacao.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDocumentacao.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.fornecedor,
            this.tipo,
            this.Vencimento,
            this.AnoVigencia,
            this.ValorDoc,
            this.id_veiculos_documentacao});
            this.dgvDocumentacao.DataSource = this.bsGridDocumentacao;
            this.dgvDocumentacao.Location = new System.Drawing.Point(6, 2);
            this.dgvDocumentacao.Name = "dgvDocumentacao";
            this.dgvDocumentacao.RowHeadersVisible = false;
            this.dgvDocumentacao.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDocumentacao.Size = new System.Drawing.Size(709, 213);
            this.dgvDocumentacao.TabIndex = 43;
            // 
            // fornecedor
            // 
            this.fornecedor.DataPropertyName = "agente_nome";
            this.fornecedor.HeaderText = "Fornecedor";
            this.fornecedor.Name = "fornecedor";
            this.fornecedor.ReadOnly = true;
            // 
            // tipo
            // 
            this.tipo.DataPropertyName = "TIPO_FORMATADO";
            this.tipo.HeaderText = "Tipo";
            this.tipo.Name = "tipo";
            this.tipo.ReadOnly = true;
            // 
            // Vencimento
            // 
            this.Vencimento.DataPropertyName = "vencimento";
            this.Vencimento.HeaderText = "Vencimento";
            this.Vencimento.Name = "Vencimento";
            this.Vencimento.ReadOnly = true;
            // 
            // AnoVigencia
            // 
            this.AnoVigencia.DataPropertyName = "ano_vigencia";
            this.AnoVigencia.HeaderText = "Ano vigência";
            this.AnoVigencia.Name = "AnoVigencia";
            this.AnoVigencia.ReadOnly = true;
            // 
            // ValorDoc
            // 
            this.ValorDoc.DataPropertyName = "valor";
            this.ValorDoc.HeaderText = "Valor";
            this.ValorDoc.Name = "ValorDoc";
            this.ValorDoc.ReadOnly = true;
            // 
            // id_veiculos_documentacao
            // 
            this.id_veiculos_documentacao.DataPropertyName = "id_veiculos_documentacao";
            this.id_veiculos_documentacao.HeaderText = "id";
            this.id_veiculos_documentacao.Name = "id_veiculos_documentacao";
            this.id_veiculos_documentacao.ReadOnly = true;
            this.id_veiculos_documentacao.Visible = false;
            // 
            // bsGridDocumentacao
            // 
            this.bsGridDocumentacao.AllowNew = false;
            // 
            // frmControleVeiculos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(758, 322);
            this.Name = "frmControleVeiculos";
            this.pnlEditor.ResumeLayout(false);
            this.pnlGrid.ResumeLayout(false);
            this.tbcVeiculos.ResumeLayout(false);
            this.tbpDadosVeiculo.ResumeLayout(false);
            this.tbpDadosVeiculo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgCheckListOpc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsGridCheckListOpc)).EndInit();
            this.tbpManutencoes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgListManut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsGridManut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtgCheckListManut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsGridCheckListManut)).EndInit();
            this.tbpAbastecimento.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAbast)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsGridAbast)).EndInit();
            this.tbpLicenciamento.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDocumentacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsGridDocumentacao)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		
		#endregion

        #region CampoObrigatorios
        public System.EventHandler myTextBox1_TextChanged { get; set; }
        
        #endregion

        #region " CodigoDestaForm "

        protected override void SetCadControl()
        {
            var lstCampos = new System.Collections.Generic.List<NorviTro.CamposRelatorio>();
            BLBase.CamposDataGrid[] camposDataGrid = new BLBase.CamposDataGrid[] {
            new BLBase.CamposDataGrid("Placa", "placa", "string"),
            new BLBase.CamposDataGrid("Modelo", "modelo", "string"),
            new BLBase.CamposDataGrid("Marca", "marca", "string"),
            new BLBase.CamposDataGrid("Categoria", "categoria", "string"),
            };
            lstCampos.Add(new NorviTro.CamposRelatorio(camposDataGrid[0], 20));
            lstCampos.Add(new NorviTro.CamposRelatorio(camposDataGrid[1], 15));
            lstCampos.Add(new NorviTro.CamposRelatorio(camposDataGrid[2], 15));
            lstCampos.Add(new NorviTro.CamposRelatorio(camposDataGrid[3], 10));
            

            ControlerForm = new frmControleVeiculosControl(
                this, new blCnhSystem.Veiculos(),
                new blCnhSystem.VeiculosControl(""), 7,
                camposDataGrid, BLBase.TiposCompQuery.LISTAR, "data_hora_exclusao", "Controle de veículos", lstCampos, "Relatório de veículos");
        }
        
        #endregion

        #region Eventos

        private void dtgListManut_CellContentClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {

        }

        private void btnDeleta_Click(object sender, System.EventArgs e)
        {

        }

        #endregion


        public System.Windows.Forms.TabControl tbcVeiculos;

        private System.Windows.Forms.TabPage tbpDadosVeiculo;
        private NorviTro.CRIARLabel lblPlaca;
        private NorviTro.CRIARLabel lblObservacao;
        internal NorviTro.CRIARTextBox txtObs;
        private NorviTro.CRIARLabel lblAnoFabricacao;
        internal NorviTro.CRIARTextBox txtAnoFabricacao;
        private NorviTro.CRIARLabel lblCambio;
        private NorviTro.CRIARLabel lblCombustivel;
        private NorviTro.CRIARLabel lblNumPortas;
        private NorviTro.CRIARLabel lblCor;
        private NorviTro.CRIARLabel lblModelo;
        private NorviTro.CRIARLabel lblMarca;
        private NorviTro.CRIARLabel lblPotencia;
        private NorviTro.CRIARLabel lblCilindros;
        private NorviTro.CRIARLabel lblCilindrada;
        private NorviTro.CRIARLabel lblRenavam;
        private NorviTro.CRIARLabel lblChassi;
        internal NorviTro.CRIARTextBox txtAnoModelo;
        internal NorviTro.CRIARTextBox txtNumPortas;
        internal NorviTro.CRIARTextBox txtChassi;
        internal NorviTro.CRIARTextBox txtRenavam;
        private NorviTro.CRIARLabel lblNumMotor;
        internal NorviTro.CRIARTextBox txtNumMotor;
        internal NorviTro.CRIARTextBox txtCilindrada;
        internal NorviTro.CRIARTextBox txtNumCilindros;
        internal NorviTro.CRIARTextBox txtPotencia;
        internal NorviTro.CRIARComboBoxNew cmbCor;
        internal NorviTro.CRIARComboBoxNew cmbFabricante;
        internal NorviTro.CRIARComboBoxNew cmbCombustivel;
        private System.Windows.Forms.TabPage tbpManutencoes;
        private System.Windows.Forms.TabPage tbpLicenciamento;
        internal NorviTro.CRIARComboBoxNew cmbModelo;
        internal NorviTro.CRIARComboBoxNew cmbCambio;
        private NorviTro.CRIARLabel lblOpcionais;
        internal System.Windows.Forms.BindingSource bsGridCheckListOpc;
        internal System.Windows.Forms.DataGridView dtgCheckListOpc;
        private System.Windows.Forms.DataGridViewCheckBoxColumn clmCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmItem;
        private NorviTro.CRIARLabel label1;
        internal System.Windows.Forms.DataGridView dtgListManut;
        internal System.Windows.Forms.BindingSource bsGridManut;
        internal System.Windows.Forms.BindingSource bsGridCheckListManut;
        internal System.Windows.Forms.DataGridView dtgCheckListManut;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Incluir;
        private System.Windows.Forms.DataGridViewTextBoxColumn Item;
        internal NorviTro.CRIARMaskEdit txtPlaca;
        internal System.Windows.Forms.Button btnDeleta;
        internal System.Windows.Forms.Button btnEdita;
        internal System.Windows.Forms.Button btnAddManut;
        private System.Windows.Forms.DataGridViewTextBoxColumn Data_Manutencao;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtRealizacao;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtAviso;
        private System.Windows.Forms.DataGridViewTextBoxColumn kmAtual;
        private System.Windows.Forms.DataGridViewTextBoxColumn kmmanutencao;
        private System.Windows.Forms.DataGridViewTextBoxColumn kmaferido;
        private System.Windows.Forms.DataGridViewTextBoxColumn Valor;
        private System.Windows.Forms.DataGridViewTextBoxColumn Descricao;
        private System.Windows.Forms.DataGridViewTextBoxColumn IDVeiculosManutencoes;
        private System.Windows.Forms.DataGridViewTextBoxColumn idveiculos;
        internal NorviTro.CRIARComboBoxNew cmbCategoria;
        private NorviTro.CRIARLabel lblCategoria;
        private NorviTro.CRIARLabel lblTipo;
        internal NorviTro.CRIARComboBoxNew cbSegmento;
        private System.Windows.Forms.TabPage tbpAbastecimento;
        internal System.Windows.Forms.DataGridView dgvDocumentacao;
        internal System.Windows.Forms.DataGridView dgvAbast;
        internal System.Windows.Forms.Button btnExcluirAbas;
        internal System.Windows.Forms.Button btnAlterarAbas;
        internal System.Windows.Forms.Button btnNovoAbas;
        internal System.Windows.Forms.BindingSource bsGridAbast;
        internal System.Windows.Forms.Button btnRemoverDoc;
        internal System.Windows.Forms.Button btnAlterarDoc;
        internal System.Windows.Forms.Button btnAddDoc;
        internal System.Windows.Forms.BindingSource bsGridDocumentacao;
        private System.Windows.Forms.DataGridViewTextBoxColumn id_agentes;
        private System.Windows.Forms.DataGridViewTextBoxColumn valor_litro;
        private System.Windows.Forms.DataGridViewTextBoxColumn Combustivel;
        private System.Windows.Forms.DataGridViewTextBoxColumn valorabast;
        private System.Windows.Forms.DataGridViewTextBoxColumn id_veiculos_abastecimentos;
        private System.Windows.Forms.DataGridViewTextBoxColumn fornecedor;
        private System.Windows.Forms.DataGridViewTextBoxColumn tipo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Vencimento;
        private System.Windows.Forms.DataGridViewTextBoxColumn AnoVigencia;
        private System.Windows.Forms.DataGridViewTextBoxColumn ValorDoc;
        private System.Windows.Forms.DataGridViewTextBoxColumn id_veiculos_documentacao;
        private System.Windows.Forms.DataGridViewTextBoxColumn clnData;
        internal System.Windows.Forms.CheckBox chkInativo;
        internal System.Windows.Forms.CheckBox chkSimulador;
        private System.Windows.Forms.ToolTip tltAdd;

    }
}
