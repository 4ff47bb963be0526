namespace MarcacaoAutomatica
{
    partial class frmMarcacaoAutomatica
    {
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        private void InitializeComponent()
        {
            this.lblAluno = new NorviTro.CRIARLabel();
            this.lblProcesso = new NorviTro.CRIARLabel();
            this.lblCategoria = new NorviTro.CRIARLabel();
            this.lblCreditos = new NorviTro.CRIARLabel();
            this.lblCreditosAulas = new NorviTro.CRIARLabel();
            this.lblInstrutorPreferencial = new NorviTro.CRIARLabel();
            this.lblVeiculoPreferencial = new NorviTro.CRIARLabel();
            this.lblDtInicio = new NorviTro.CRIARLabel();
            this.lblDtFinal = new NorviTro.CRIARLabel();
            this.lblFrequencia = new NorviTro.CRIARLabel();
            this.lblInicio = new NorviTro.CRIARLabel();
            this.lblFinal = new NorviTro.CRIARLabel();
            this.ldrAluno = new ListaPesquisas.LoaderForeignNew();
            this.ldrProcesso = new ListaPesquisas.LoaderForeignNew();
            this.ldrInstrutorPreferencial = new ListaPesquisas.LoaderForeignNew();
            this.ldrVeiculoPreferencial = new ListaPesquisas.LoaderForeignNew();
            this.mskDtInicio = new NorviTro.CRIARMaskEdit();
            this.mskDtFinal = new NorviTro.CRIARMaskEdit();
            this.mskInicio = new NorviTro.CRIARMaskEdit();
            this.mskFinal = new NorviTro.CRIARMaskEdit();
            this.chkSomenteInstrutor = new System.Windows.Forms.CheckBox();
            this.chkSomenteVeiculo = new System.Windows.Forms.CheckBox();
            this.chkAulasDuplas = new System.Windows.Forms.CheckBox();
            this.chkAulasTriplas = new System.Windows.Forms.CheckBox();
            this.chkAulasDuplasTriplas = new System.Windows.Forms.CheckBox();
            this.rdbTeorica = new System.Windows.Forms.RadioButton();
            this.rdbPratica = new System.Windows.Forms.RadioButton();
            this.rdbTeoricaPratica = new System.Windows.Forms.RadioButton();
            this.btnInformacaoFrequencia = new NorviTro.CRIARButton();
            this.btnAddCargaHoraria = new NorviTro.CRIARButton();
            this.btnRemoveCargaHoraria = new NorviTro.CRIARButton();
            this.btnGerarGradeDeAulas = new NorviTro.CRIARButton();
            this.btnFechar = new NorviTro.CRIARButton();
            this.cmbCategoria = new NorviTro.CRIARComboBox();
            this.cmbFrequencia = new NorviTro.CRIARComboBox();
            this.grpTipoAula = new System.Windows.Forms.GroupBox();
            this.flwTp = new System.Windows.Forms.FlowLayoutPanel();
            this.grpPeriodo = new System.Windows.Forms.GroupBox();
            this.grpDisponibilidade = new System.Windows.Forms.GroupBox();
            this.dtgHorarios = new System.Windows.Forms.DataGridView();
            this.clnFrequencia = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clnHoraInicio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clnHoraFim = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox1.SuspendLayout();
            this.grpTipoAula.SuspendLayout();
            this.flwTp.SuspendLayout();
            this.grpPeriodo.SuspendLayout();
            this.grpDisponibilidade.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgHorarios)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblAluno);
            this.groupBox1.Controls.Add(this.lblProcesso);
            this.groupBox1.Controls.Add(this.lblCategoria);
            this.groupBox1.Controls.Add(this.lblCreditos);
            this.groupBox1.Controls.Add(this.lblCreditosAulas);
            this.groupBox1.Controls.Add(this.lblInstrutorPreferencial);
            this.groupBox1.Controls.Add(this.lblVeiculoPreferencial);
            this.groupBox1.Controls.Add(this.ldrAluno);
            this.groupBox1.Controls.Add(this.ldrProcesso);
            this.groupBox1.Controls.Add(this.ldrInstrutorPreferencial);
            this.groupBox1.Controls.Add(this.ldrVeiculoPreferencial);
            this.groupBox1.Controls.Add(this.chkSomenteInstrutor);
            this.groupBox1.Controls.Add(this.chkSomenteVeiculo);
            this.groupBox1.Controls.Add(this.chkAulasDuplas);
            this.groupBox1.Controls.Add(this.chkAulasTriplas);
            this.groupBox1.Controls.Add(this.chkAulasDuplasTriplas);
            this.groupBox1.Controls.Add(this.btnGerarGradeDeAulas);
            this.groupBox1.Controls.Add(this.btnFechar);
            this.groupBox1.Controls.Add(this.cmbCategoria);
            this.groupBox1.Controls.Add(this.grpTipoAula);
            this.groupBox1.Controls.Add(this.grpPeriodo);
            this.groupBox1.Controls.Add(this.grpDisponibilidade);
            this.groupBox1.Size = new System.Drawing.Size(696, 468);
            this.groupBox1.TabIndex = 0;
            // 
            // lblAluno
            // 
            this.lblAluno.Location = new System.Drawing.Point(17, 20);
            this.lblAluno.Name = "lblAluno";
            this.lblAluno.Size = new System.Drawing.Size(150, 13);
            this.lblAluno.Text = "Aluno";
            // 
            // lblProcesso
            // 
            this.lblProcesso.Location = new System.Drawing.Point(360, 20);
            this.lblProcesso.Name = "lblProcesso";
            this.lblProcesso.Size = new System.Drawing.Size(150, 13);
            this.lblProcesso.Text = "Processo";
            // 
            // lblCategoria
            // 
            this.lblCategoria.Location = new System.Drawing.Point(17, 66);
            this.lblCategoria.Name = "lblCategoria";
            this.lblCategoria.Size = new System.Drawing.Size(100, 13);
            this.lblCategoria.Text = "Categoria";
            // 
            // lblCreditos
            // 
            this.lblCreditos.Location = new System.Drawing.Point(500, 66);
            this.lblCreditos.Name = "lblCreditos";
            this.lblCreditos.Size = new System.Drawing.Size(150, 13);
            this.lblCreditos.Text = "Créditos de aulas";
            // 
            // lblCreditosAulas
            // 
            this.lblCreditosAulas.Location = new System.Drawing.Point(500, 84);
            this.lblCreditosAulas.Name = "lblCreditosAulas";
            this.lblCreditosAulas.Size = new System.Drawing.Size(60, 13);
            this.lblCreditosAulas.Text = "0";
            // 
            // lblInstrutorPreferencial
            // 
            this.lblInstrutorPreferencial.Location = new System.Drawing.Point(17, 116);
            this.lblInstrutorPreferencial.Name = "lblInstrutorPreferencial";
            this.lblInstrutorPreferencial.Size = new System.Drawing.Size(200, 13);
            this.lblInstrutorPreferencial.Text = "Instrutor preferencial";
            // 
            // lblVeiculoPreferencial
            // 
            this.lblVeiculoPreferencial.Location = new System.Drawing.Point(360, 116);
            this.lblVeiculoPreferencial.Name = "lblVeiculoPreferencial";
            this.lblVeiculoPreferencial.Size = new System.Drawing.Size(200, 13);
            this.lblVeiculoPreferencial.Text = "Veículo preferencial";
            // 
            // lblDtInicio
            // 
            this.lblDtInicio.Location = new System.Drawing.Point(6, 18);
            this.lblDtInicio.Name = "lblDtInicio";
            this.lblDtInicio.Size = new System.Drawing.Size(73, 13);
            this.lblDtInicio.Text = "Início";
            // 
            // lblDtFinal
            // 
            this.lblDtFinal.Location = new System.Drawing.Point(110, 18);
            this.lblDtFinal.Name = "lblDtFinal";
            this.lblDtFinal.Size = new System.Drawing.Size(73, 13);
            this.lblDtFinal.Text = "Fim";
            // 
            // lblFrequencia
            // 
            this.lblFrequencia.Location = new System.Drawing.Point(8, 18);
            this.lblFrequencia.Name = "lblFrequencia";
            this.lblFrequencia.Size = new System.Drawing.Size(100, 13);
            this.lblFrequencia.Text = "Frequência";
            // 
            // lblInicio
            // 
            this.lblInicio.Location = new System.Drawing.Point(185, 18);
            this.lblInicio.Name = "lblInicio";
            this.lblInicio.Size = new System.Drawing.Size(50, 13);
            this.lblInicio.Text = "Início";
            // 
            // lblFinal
            // 
            this.lblFinal.Location = new System.Drawing.Point(245, 18);
            this.lblFinal.Name = "lblFinal";
            this.lblFinal.Size = new System.Drawing.Size(50, 13);
            this.lblFinal.Text = "Término";
            this.lblCreditosAulas.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.lblCreditosAulas.Size = new System.Drawing.Size(60, 16);
            // 
            // ldrAluno
            // 
            this.ldrAluno.ConfigPesquisa = null;
            this.ldrAluno.frmAdicionar = "Clientes.frmClientes,Clientes";
            this.ldrAluno.Location = new System.Drawing.Point(17, 36);
            this.ldrAluno.Name = "ldrAluno";
            this.ldrAluno.Obrigatorio = true;
            this.ldrAluno.Property = "Aluno";
            this.ldrAluno.Size = new System.Drawing.Size(330, 21);
            this.ldrAluno.TabIndex = 1;
            // 
            // ldrProcesso
            // 
            this.ldrProcesso.ConfigPesquisa = null;
            this.ldrProcesso.Enabled = false;
            this.ldrProcesso.frmAdicionar = "";
            this.ldrProcesso.Location = new System.Drawing.Point(360, 36);
            this.ldrProcesso.Name = "ldrProcesso";
            this.ldrProcesso.Obrigatorio = false;
            this.ldrProcesso.Property = "Processo";
            this.ldrProcesso.Size = new System.Drawing.Size(320, 21);
            this.ldrProcesso.TabIndex = 2;
            // 
            // ldrInstrutorPreferencial
            // 
            this.ldrInstrutorPreferencial.ConfigPesquisa = null;
            this.ldrInstrutorPreferencial.frmAdicionar = "Instrutores.frmInstrutores,Instrutores";
            this.ldrInstrutorPreferencial.Location = new System.Drawing.Point(17, 132);
            this.ldrInstrutorPreferencial.Name = "ldrInstrutorPreferencial";
            this.ldrInstrutorPreferencial.Obrigatorio = false;
            this.ldrInstrutorPreferencial.Property = null;
            this.ldrInstrutorPreferencial.Size = new System.Drawing.Size(330, 21);
            this.ldrInstrutorPreferencial.TabIndex = 3;
            // 
            // ldrVeiculoPreferencial
            // 
            this.ldrVeiculoPreferencial.ConfigPesquisa = null;
            this.ldrVeiculoPreferencial.frmAdicionar = "ControleVeiculos.frmControleVeiculos,ControleVeiculos";
            this.ldrVeiculoPreferencial.Location = new System.Drawing.Point(360, 132);
            this.ldrVeiculoPreferencial.Name = "ldrVeiculoPreferencial";
            this.ldrVeiculoPreferencial.Obrigatorio = false;
            this.ldrVeiculoPreferencial.Property = null;
            this.ldrVeiculoPreferencial.Size = new System.Drawing.Size(320, 21);
            this.ldrVeiculoPreferencial.TabIndex = 4;
            // 
            // mskDtInicio
            // 
            this.mskDtInicio.Calendario = true;
            this.mskDtInicio.Location = new System.Drawing.Point(6, 34);
            this.mskDtInicio.Mascara = "99/99/9999";
            this.mskDtInicio.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.mskDtInicio.mTextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.mskDtInicio.Name = "mskDtInicio";
            this.mskDtInicio.Obrigatorio = true;
            this.mskDtInicio.PromptChar = '_';
            this.mskDtInicio.Property = "DtInicio";
            this.mskDtInicio.Size = new System.Drawing.Size(96, 22);
            this.mskDtInicio.SoNumeros = false;
            this.mskDtInicio.TamanhoPadrao = true;
            // 
            // mskDtFinal
            // 
            this.mskDtFinal.Calendario = true;
            this.mskDtFinal.Location = new System.Drawing.Point(110, 34);
            this.mskDtFinal.Mascara = "99/99/9999";
            this.mskDtFinal.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.mskDtFinal.mTextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.mskDtFinal.Name = "mskDtFinal";
            this.mskDtFinal.Obrigatorio = true;
            this.mskDtFinal.PromptChar = '_';
            this.mskDtFinal.Property = "DtFinal";
            this.mskDtFinal.Size = new System.Drawing.Size(96, 22);
            this.mskDtFinal.SoNumeros = false;
            this.mskDtFinal.TamanhoPadrao = true;
            // 
            // mskInicio
            // 
            this.mskInicio.Calendario = false;
            this.mskInicio.Location = new System.Drawing.Point(185, 34);
            this.mskInicio.Mascara = "99:99";
            this.mskInicio.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.mskInicio.mTextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.mskInicio.Name = "mskInicio";
            this.mskInicio.Obrigatorio = false;
            this.mskInicio.PromptChar = ' ';
            this.mskInicio.Property = null;
            this.mskInicio.Size = new System.Drawing.Size(50, 22);
            this.mskInicio.SoNumeros = false;
            this.mskInicio.TamanhoPadrao = true;
            // 
            // mskFinal
            // 
            this.mskFinal.Calendario = false;
            this.mskFinal.Location = new System.Drawing.Point(245, 34);
            this.mskFinal.Mascara = "99:99";
            this.mskFinal.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.mskFinal.mTextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.mskFinal.Name = "mskFinal";
            this.mskFinal.Obrigatorio = false;
            this.mskFinal.PromptChar = ' ';
            this.mskFinal.Property = null;
            this.mskFinal.Size = new System.Drawing.Size(50, 22);
            this.mskFinal.SoNumeros = false;
            this.mskFinal.TamanhoPadrao = true;
            // 
            // chkSomenteInstrutor
            // 
            this.chkSomenteInstrutor.Location = new System.Drawing.Point(17, 156);
            this.chkSomenteInstrutor.Name = "chkSomenteInstrutor";
            this.chkSomenteInstrutor.Size = new System.Drawing.Size(250, 20);
            this.chkSomenteInstrutor.Text = "Somente o instrutor informado";
            // 
            // chkSomenteVeiculo
            // 
            this.chkSomenteVeiculo.Location = new System.Drawing.Point(360, 156);
            this.chkSomenteVeiculo.Name = "chkSomenteVeiculo";
            this.chkSomenteVeiculo.Size = new System.Drawing.Size(250, 20);
            this.chkSomenteVeiculo.Text = "Somente o veículo informado";
            // 
            // chkAulasDuplas
            // 
            this.chkAulasDuplas.Location = new System.Drawing.Point(250, 192);
            this.chkAulasDuplas.Name = "chkAulasDuplas";
            this.chkAulasDuplas.Size = new System.Drawing.Size(200, 20);
            this.chkAulasDuplas.Text = "Aulas duplas";
            // 
            // chkAulasTriplas
            // 
            this.chkAulasTriplas.Location = new System.Drawing.Point(250, 214);
            this.chkAulasTriplas.Name = "chkAulasTriplas";
            this.chkAulasTriplas.Size = new System.Drawing.Size(200, 20);
            this.chkAulasTriplas.Text = "Aulas triplas";
            // 
            // chkAulasDuplasTriplas
            // 
            this.chkAulasDuplasTriplas.Location = new System.Drawing.Point(250, 236);
            this.chkAulasDuplasTriplas.Name = "chkAulasDuplasTriplas";
            this.chkAulasDuplasTriplas.Size = new System.Drawing.Size(200, 20);
            this.chkAulasDuplasTriplas.Text = "Aulas duplas e triplas";
            // 
            // grpTipoAula
            // 
            this.grpTipoAula.Controls.Add(this.flwTp);
            this.grpTipoAula.Location = new System.Drawing.Point(150, 62);
            this.grpTipoAula.Name = "grpTipoAula";
            this.grpTipoAula.Padding = new System.Windows.Forms.Padding(5);
            this.grpTipoAula.Size = new System.Drawing.Size(330, 46);
            this.grpTipoAula.TabStop = false;
            this.grpTipoAula.Text = "Tipo de aula";
            this.grpTipoAula.Visible = false;
            // 
            // flwTp
            // 
            this.flwTp.Controls.Add(this.rdbTeorica);
            this.flwTp.Controls.Add(this.rdbPratica);
            this.flwTp.Controls.Add(this.rdbTeoricaPratica);
            this.flwTp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flwTp.Location = new System.Drawing.Point(5, 18);
            this.flwTp.Name = "flwTp";
            this.flwTp.Size = new System.Drawing.Size(320, 23);
            // 
            // rdbTeorica
            // 
            this.rdbTeorica.Name = "rdbTeorica";
            this.rdbTeorica.Size = new System.Drawing.Size(70, 23);
            this.rdbTeorica.Text = "Teórica";
            // 
            // rdbPratica
            // 
            this.rdbPratica.Name = "rdbPratica";
            this.rdbPratica.Size = new System.Drawing.Size(70, 23);
            this.rdbPratica.Text = "Prática";
            // 
            // rdbTeoricaPratica
            // 
            this.rdbTeoricaPratica.Name = "rdbTeoricaPratica";
            this.rdbTeoricaPratica.Size = new System.Drawing.Size(120, 23);
            this.rdbTeoricaPratica.Text = "Teórica e prática";
            // 
            // btnInformacaoFrequencia
            // 
            this.btnInformacaoFrequencia.BackColor = System.Drawing.Color.Transparent;
            this.btnInformacaoFrequencia.Image = global::MarcacaoAutomatica.Properties.Resources.visualizar2;
            this.btnInformacaoFrequencia.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnInformacaoFrequencia.Location = new System.Drawing.Point(150, 34);
            this.btnInformacaoFrequencia.Name = "btnInformacaoFrequencia";
            this.btnInformacaoFrequencia.Size = new System.Drawing.Size(28, 23);
            this.btnInformacaoFrequencia.TextBtn = "";
            // 
            // btnAddCargaHoraria
            // 
            this.btnAddCargaHoraria.BackColor = System.Drawing.Color.Transparent;
            this.btnAddCargaHoraria.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddCargaHoraria.Location = new System.Drawing.Point(305, 34);
            this.btnAddCargaHoraria.Name = "btnAddCargaHoraria";
            this.btnAddCargaHoraria.Size = new System.Drawing.Size(80, 23);
            this.btnAddCargaHoraria.TextBtn = "Adicionar";
            // 
            // btnRemoveCargaHoraria
            // 
            this.btnRemoveCargaHoraria.BackColor = System.Drawing.Color.Transparent;
            this.btnRemoveCargaHoraria.Image = global::MarcacaoAutomatica.Properties.Resources.delete2;
            this.btnRemoveCargaHoraria.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRemoveCargaHoraria.Location = new System.Drawing.Point(390, 34);
            this.btnRemoveCargaHoraria.Name = "btnRemoveCargaHoraria";
            this.btnRemoveCargaHoraria.Size = new System.Drawing.Size(80, 23);
            this.btnRemoveCargaHoraria.TextBtn = "Remover";
            // 
            // btnGerarGradeDeAulas
            // 
            this.btnGerarGradeDeAulas.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnGerarGradeDeAulas.BackColor = System.Drawing.Color.Transparent;
            this.btnGerarGradeDeAulas.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGerarGradeDeAulas.Location = new System.Drawing.Point(17, 436);
            this.btnGerarGradeDeAulas.Name = "btnGerarGradeDeAulas";
            this.btnGerarGradeDeAulas.Size = new System.Drawing.Size(110, 23);
            this.btnGerarGradeDeAulas.TextBtn = "Gerar grade";
            // 
            // btnFechar
            // 
            this.btnFechar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFechar.BackColor = System.Drawing.Color.Transparent;
            this.btnFechar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFechar.Location = new System.Drawing.Point(605, 436);
            this.btnFechar.Name = "btnFechar";
            this.btnFechar.Size = new System.Drawing.Size(75, 23);
            this.btnFechar.TextBtn = "Fechar";
            this.btnFechar.Click += new System.EventHandler(this.btnFechar_Click);
            this.btnInformacaoFrequencia.ScreenTipText = "Informação sobre a frequência";
            // 
            // cmbCategoria
            // 
            this.cmbCategoria.BackColor = System.Drawing.Color.Transparent;
            this.cmbCategoria.Location = new System.Drawing.Point(17, 82);
            this.cmbCategoria.Name = "cmbCategoria";
            this.cmbCategoria.Obrigatorio = false;
            this.cmbCategoria.Size = new System.Drawing.Size(120, 23);
            this.cmbCategoria.TamanhoPadrao = true;
            // 
            // cmbFrequencia
            // 
            this.cmbFrequencia.BackColor = System.Drawing.Color.Transparent;
            this.cmbFrequencia.Location = new System.Drawing.Point(8, 34);
            this.cmbFrequencia.Name = "cmbFrequencia";
            this.cmbFrequencia.Obrigatorio = false;
            this.cmbFrequencia.Size = new System.Drawing.Size(140, 23);
            this.cmbFrequencia.TamanhoPadrao = true;
            // 
            // grpPeriodo
            // 
            this.grpPeriodo.Controls.Add(this.lblDtInicio);
            this.grpPeriodo.Controls.Add(this.lblDtFinal);
            this.grpPeriodo.Controls.Add(this.mskDtInicio);
            this.grpPeriodo.Controls.Add(this.mskDtFinal);
            this.grpPeriodo.Location = new System.Drawing.Point(17, 186);
            this.grpPeriodo.Name = "grpPeriodo";
            this.grpPeriodo.Size = new System.Drawing.Size(212, 70);
            this.grpPeriodo.TabStop = false;
            this.grpPeriodo.Text = "Período";
            // 
            // grpDisponibilidade
            // 
            this.grpDisponibilidade.Controls.Add(this.lblFrequencia);
            this.grpDisponibilidade.Controls.Add(this.lblInicio);
            this.grpDisponibilidade.Controls.Add(this.lblFinal);
            this.grpDisponibilidade.Controls.Add(this.mskInicio);
            this.grpDisponibilidade.Controls.Add(this.mskFinal);
            this.grpDisponibilidade.Controls.Add(this.btnInformacaoFrequencia);
            this.grpDisponibilidade.Controls.Add(this.btnAddCargaHoraria);
            this.grpDisponibilidade.Controls.Add(this.btnRemoveCargaHoraria);
            this.grpDisponibilidade.Controls.Add(this.cmbFrequencia);
            this.grpDisponibilidade.Controls.Add(this.dtgHorarios);
            this.grpDisponibilidade.Location = new System.Drawing.Point(17, 266);
            this.grpDisponibilidade.Name = "grpDisponibilidade";
            this.grpDisponibilidade.Size = new System.Drawing.Size(663, 160);
            this.grpDisponibilidade.TabStop = false;
            this.grpDisponibilidade.Text = "Disponibilidade do aluno";
            // 
            // dtgHorarios
            // 
            this.dtgHorarios.AllowUserToAddRows = false;
            this.dtgHorarios.AllowUserToDeleteRows = false;
            this.dtgHorarios.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dtgHorarios.BackgroundColor = System.Drawing.Color.White;
            this.dtgHorarios.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clnFrequencia,
            this.clnHoraInicio,
            this.clnHoraFim});
            this.dtgHorarios.Location = new System.Drawing.Point(8, 62);
            this.dtgHorarios.MultiSelect = false;
            this.dtgHorarios.Name = "dtgHorarios";
            this.dtgHorarios.ReadOnly = true;
            this.dtgHorarios.RowHeadersVisible = false;
            this.dtgHorarios.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgHorarios.Size = new System.Drawing.Size(645, 90);
            // 
            // clnFrequencia
            // 
            this.clnFrequencia.DataPropertyName = "FrequenciaDesc";
            this.clnFrequencia.HeaderText = "Frequência";
            this.clnFrequencia.Name = "clnFrequencia";
            this.clnFrequencia.ReadOnly = true;
            // 
            // clnHoraInicio
            // 
            this.clnHoraInicio.DataPropertyName = "HoraInicio";
            this.clnHoraInicio.HeaderText = "Início";
            this.clnHoraInicio.Name = "clnHoraInicio";
            this.clnHoraInicio.ReadOnly = true;
            // 
            // clnHoraFim
            // 
            this.clnHoraFim.DataPropertyName = "HoraFim";
            this.clnHoraFim.HeaderText = "Término";
            this.clnHoraFim.Name = "clnHoraFim";
            this.clnHoraFim.ReadOnly = true;
            // 
            // frmMarcacaoAutomatica
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(700, 470);
            this.btnAjuda.Location = new System.Drawing.Point(672, 1);
            this.Name = "frmMarcacaoAutomatica";
            this.Text = "Marcação automática de aulas";
            this.Load += new System.EventHandler(this.frmMarcacaoAutomatica_Load);
            this.groupBox1.ResumeLayout(false);
            this.grpTipoAula.ResumeLayout(false);
            this.flwTp.ResumeLayout(false);
            this.grpPeriodo.ResumeLayout(false);
            this.grpDisponibilidade.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgHorarios)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        internal NorviTro.CRIARLabel lblAluno;
        internal NorviTro.CRIARLabel lblProcesso;
        internal NorviTro.CRIARLabel lblCategoria;
        internal NorviTro.CRIARLabel lblCreditos;
        internal NorviTro.CRIARLabel lblCreditosAulas;
        internal NorviTro.CRIARLabel lblInstrutorPreferencial;
        internal NorviTro.CRIARLabel lblVeiculoPreferencial;
        internal NorviTro.CRIARLabel lblDtInicio;
        internal NorviTro.CRIARLabel lblDtFinal;
        internal NorviTro.CRIARLabel lblFrequencia;
        internal NorviTro.CRIARLabel lblInicio;
        internal NorviTro.CRIARLabel lblFinal;
        internal ListaPesquisas.LoaderForeignNew ldrAluno;
        internal ListaPesquisas.LoaderForeignNew ldrProcesso;
        internal ListaPesquisas.LoaderForeignNew ldrInstrutorPreferencial;
        internal ListaPesquisas.LoaderForeignNew ldrVeiculoPreferencial;
        internal NorviTro.CRIARMaskEdit mskDtInicio;
        internal NorviTro.CRIARMaskEdit mskDtFinal;
        internal NorviTro.CRIARMaskEdit mskInicio;
        internal NorviTro.CRIARMaskEdit mskFinal;
        internal System.Windows.Forms.CheckBox chkSomenteInstrutor;
        internal System.Windows.Forms.CheckBox chkSomenteVeiculo;
        internal System.Windows.Forms.CheckBox chkAulasDuplas;
        internal System.Windows.Forms.CheckBox chkAulasTriplas;
        internal System.Windows.Forms.CheckBox chkAulasDuplasTriplas;
        internal System.Windows.Forms.RadioButton rdbTeorica;
        internal System.Windows.Forms.RadioButton rdbPratica;
        internal System.Windows.Forms.RadioButton rdbTeoricaPratica;
        internal NorviTro.CRIARButton btnInformacaoFrequencia;
        internal NorviTro.CRIARButton btnAddCargaHoraria;
        internal NorviTro.CRIARButton btnRemoveCargaHoraria;
        internal NorviTro.CRIARButton btnGerarGradeDeAulas;
        internal NorviTro.CRIARButton btnFechar;
        internal NorviTro.CRIARComboBox cmbCategoria;
        internal NorviTro.CRIARComboBox cmbFrequencia;
        internal System.Windows.Forms.GroupBox grpTipoAula;
        internal System.Windows.Forms.FlowLayoutPanel flwTp;
        internal System.Windows.Forms.GroupBox grpPeriodo;
        internal System.Windows.Forms.GroupBox grpDisponibilidade;
        internal System.Windows.Forms.DataGridView dtgHorarios;
        private System.Windows.Forms.DataGridViewTextBoxColumn clnFrequencia;
        private System.Windows.Forms.DataGridViewTextBoxColumn clnHoraInicio;
        private System.Windows.Forms.DataGridViewTextBoxColumn clnHoraFim;
    }
}
