namespace Instrutores
{
    partial class frmInstrutores
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInstrutores));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tbpDados = new System.Windows.Forms.TabPage();
            this.tbpEndereco = new System.Windows.Forms.TabPage();
            this.tbpContatos = new System.Windows.Forms.TabPage();
            this.tbpHorarios = new System.Windows.Forms.TabPage();
            this.tbpVeiculos = new System.Windows.Forms.TabPage();
            this.lblInscricao = new NorviTro.CRIARLabel();
            this.mskInscricao = new NorviTro.CRIARMaskEdit();
            this.lblNome = new NorviTro.CRIARLabel();
            this.txtNome = new NorviTro.CRIARTextBox();
            this.lblApelido = new NorviTro.CRIARLabel();
            this.txtApelido = new NorviTro.CRIARTextBox();
            this.lblFuncao = new NorviTro.CRIARLabel();
            this.ldrFuncao = new ListaPesquisas.LoaderForeignNew();
            this.lblSituacao = new NorviTro.CRIARLabel();
            this.cmbSituacao = new NorviTro.CRIARComboBox();
            this.lblDataAdm = new NorviTro.CRIARLabel();
            this.mskDataAdm = new NorviTro.CRIARMaskEdit();
            this.lblDtRec = new NorviTro.CRIARLabel();
            this.mskDtRec = new NorviTro.CRIARMaskEdit();
            this.lblRegistro = new NorviTro.CRIARLabel();
            this.mskRegistro = new NorviTro.CRIARMaskEdit();
            this.lblPis = new NorviTro.CRIARLabel();
            this.mskPis = new NorviTro.CRIARMaskEdit();
            this.lblCtps = new NorviTro.CRIARLabel();
            this.mskCtps = new NorviTro.CRIARMaskEdit();
            this.lblSerieCTPS = new NorviTro.CRIARLabel();
            this.mskSerieCTPS = new NorviTro.CRIARMaskEdit();
            this.lblCNH = new NorviTro.CRIARLabel();
            this.mskCNH = new NorviTro.CRIARMaskEdit();
            this.lblCategoria = new NorviTro.CRIARLabel();
            this.cmbCategoria = new NorviTro.CRIARComboBox();
            this.lblCnhVencimento = new NorviTro.CRIARLabel();
            this.mskCnhVencimento = new NorviTro.CRIARMaskEdit();
            this.lblRegistroInstrutor = new NorviTro.CRIARLabel();
            this.mskRegistroInstrutor = new NorviTro.CRIARMaskEdit();
            this.lblVencimentoRegistro = new NorviTro.CRIARLabel();
            this.mskVencimentoRegistro = new NorviTro.CRIARMaskEdit();
            this.lblObservacoes = new NorviTro.CRIARLabel();
            this.txtObservacoes = new NorviTro.CRIARTextBox();
            this.pctFoto = new NorviTro.pctCarregar();
            this.lblBiometria = new NorviTro.CRIARLabel();
            this.pctBiometria = new System.Windows.Forms.PictureBox();
            this.pctBiometriaScanner = new System.Windows.Forms.PictureBox();
            this.lblSemDigital = new NorviTro.CRIARLabel();
            this.crgEndereco = new UtilCNHSystem.CarregaEndereco();
            this.btnNovoContato = new NorviTro.CRIARButton();
            this.btnEditaContato = new NorviTro.CRIARButton();
            this.btnDeletaContato = new NorviTro.CRIARButton();
            this.dgvContatos = new System.Windows.Forms.DataGridView();
            this.colTipoContato = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colContato = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrincipal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblFrequencia = new NorviTro.CRIARLabel();
            this.cmbFrequencia = new NorviTro.CRIARComboBox();
            this.lblInicio = new NorviTro.CRIARLabel();
            this.mskInicio = new NorviTro.CRIARMaskEdit();
            this.lblFinal = new NorviTro.CRIARLabel();
            this.mskFinal = new NorviTro.CRIARMaskEdit();
            this.btnAddCargaHoraria = new NorviTro.CRIARButton();
            this.btnRemoveCargaHoraria = new NorviTro.CRIARButton();
            this.btnInformacaoFrequencia = new NorviTro.CRIARButton();
            this.dtgHorarios = new System.Windows.Forms.DataGridView();
            this.colFrequencia = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHoraInicio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHoraFim = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblPlacas = new NorviTro.CRIARLabel();
            this.cmbPlacas = new NorviTro.CRIARComboBox();
            this.btnAddVeiculo = new NorviTro.CRIARButton();
            this.btnRemoveVeiculo = new NorviTro.CRIARButton();
            this.dtgVeliculos = new System.Windows.Forms.DataGridView();
            this.colPlaca = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colModelo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCategoriaVeiculo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlEditor.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlEditor
            // 
            this.pnlEditor.Controls.Add(this.tabControl1);
            this.pnlEditor.Size = new System.Drawing.Size(800, 476);
            // 
            // btnFecharEditor
            // 
            this.btnFecharEditor.Location = new System.Drawing.Point(714, 449);
            this.btnNovo.Location = new System.Drawing.Point(7, 449);
            this.btnSalvar.Location = new System.Drawing.Point(89, 449);
            this.btnExcluir.Location = new System.Drawing.Point(171, 449);
            this.btnFecharEditor.Image = ((System.Drawing.Image)(resources.GetObject("btnFecharEditor.Image")));
            this.btnExcluir.Image = ((System.Drawing.Image)(resources.GetObject("btnExcluir.Image")));
            this.btnSalvar.Image = ((System.Drawing.Image)(resources.GetObject("btnSalvar.Image")));
            this.btnFechar.Image = ((System.Drawing.Image)(resources.GetObject("btnFechar.Image")));
            this.btnNovo.Image = ((System.Drawing.Image)(resources.GetObject("btnNovo.Image")));
            this.btnImprimir.Image = ((System.Drawing.Image)(resources.GetObject("btnImprimir.Image")));
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tbpDados);
            this.tabControl1.Controls.Add(this.tbpEndereco);
            this.tabControl1.Controls.Add(this.tbpContatos);
            this.tabControl1.Controls.Add(this.tbpHorarios);
            this.tabControl1.Controls.Add(this.tbpVeiculos);
            this.tabControl1.Location = new System.Drawing.Point(7, 30);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(786, 410);
            this.tabControl1.TabIndex = 6;
            // 
            // tbpDados
            // 
            this.tbpDados.Controls.Add(this.lblInscricao);
            this.tbpDados.Controls.Add(this.mskInscricao);
            this.tbpDados.Controls.Add(this.lblNome);
            this.tbpDados.Controls.Add(this.txtNome);
            this.tbpDados.Controls.Add(this.lblApelido);
            this.tbpDados.Controls.Add(this.txtApelido);
            this.tbpDados.Controls.Add(this.lblFuncao);
            this.tbpDados.Controls.Add(this.ldrFuncao);
            this.tbpDados.Controls.Add(this.lblSituacao);
            this.tbpDados.Controls.Add(this.cmbSituacao);
            this.tbpDados.Controls.Add(this.lblDataAdm);
            this.tbpDados.Controls.Add(this.mskDataAdm);
            this.tbpDados.Controls.Add(this.lblDtRec);
            this.tbpDados.Controls.Add(this.mskDtRec);
            this.tbpDados.Controls.Add(this.lblRegistro);
            this.tbpDados.Controls.Add(this.mskRegistro);
            this.tbpDados.Controls.Add(this.lblPis);
            this.tbpDados.Controls.Add(this.mskPis);
            this.tbpDados.Controls.Add(this.lblCtps);
            this.tbpDados.Controls.Add(this.mskCtps);
            this.tbpDados.Controls.Add(this.lblSerieCTPS);
            this.tbpDados.Controls.Add(this.mskSerieCTPS);
            this.tbpDados.Controls.Add(this.lblCNH);
            this.tbpDados.Controls.Add(this.mskCNH);
            this.tbpDados.Controls.Add(this.lblCategoria);
            this.tbpDados.Controls.Add(this.cmbCategoria);
            this.tbpDados.Controls.Add(this.lblCnhVencimento);
            this.tbpDados.Controls.Add(this.mskCnhVencimento);
            this.tbpDados.Controls.Add(this.lblRegistroInstrutor);
            this.tbpDados.Controls.Add(this.mskRegistroInstrutor);
            this.tbpDados.Controls.Add(this.lblVencimentoRegistro);
            this.tbpDados.Controls.Add(this.mskVencimentoRegistro);
            this.tbpDados.Controls.Add(this.lblObservacoes);
            this.tbpDados.Controls.Add(this.txtObservacoes);
            this.tbpDados.Controls.Add(this.pctFoto);
            this.tbpDados.Controls.Add(this.lblBiometria);
            this.tbpDados.Controls.Add(this.pctBiometria);
            this.tbpDados.Controls.Add(this.pctBiometriaScanner);
            this.tbpDados.Controls.Add(this.lblSemDigital);
            this.tbpDados.Location = new System.Drawing.Point(4, 22);
            this.tbpDados.Name = "tbpDados";
            this.tbpDados.Size = new System.Drawing.Size(778, 384);
            this.tbpDados.TabIndex = 0;
            this.tbpDados.Text = "Dados";
            this.tbpDados.UseVisualStyleBackColor = true;
            // 
            // tbpEndereco
            // 
            this.tbpEndereco.Controls.Add(this.crgEndereco);
            this.tbpEndereco.Location = new System.Drawing.Point(4, 22);
            this.tbpEndereco.Name = "tbpEndereco";
            this.tbpEndereco.Size = new System.Drawing.Size(778, 384);
            this.tbpEndereco.TabIndex = 1;
            this.tbpEndereco.Text = "Endereço";
            this.tbpEndereco.UseVisualStyleBackColor = true;
            // 
            // tbpContatos
            // 
            this.tbpContatos.Controls.Add(this.btnNovoContato);
            this.tbpContatos.Controls.Add(this.btnEditaContato);
            this.tbpContatos.Controls.Add(this.btnDeletaContato);
            this.tbpContatos.Controls.Add(this.dgvContatos);
            this.tbpContatos.Location = new System.Drawing.Point(4, 22);
            this.tbpContatos.Name = "tbpContatos";
            this.tbpContatos.Size = new System.Drawing.Size(778, 384);
            this.tbpContatos.TabIndex = 2;
            this.tbpContatos.Text = "Contatos";
            this.tbpContatos.UseVisualStyleBackColor = true;
            // 
            // tbpHorarios
            // 
            this.tbpHorarios.Controls.Add(this.lblFrequencia);
            this.tbpHorarios.Controls.Add(this.cmbFrequencia);
            this.tbpHorarios.Controls.Add(this.lblInicio);
            this.tbpHorarios.Controls.Add(this.mskInicio);
            this.tbpHorarios.Controls.Add(this.lblFinal);
            this.tbpHorarios.Controls.Add(this.mskFinal);
            this.tbpHorarios.Controls.Add(this.btnAddCargaHoraria);
            this.tbpHorarios.Controls.Add(this.btnRemoveCargaHoraria);
            this.tbpHorarios.Controls.Add(this.btnInformacaoFrequencia);
            this.tbpHorarios.Controls.Add(this.dtgHorarios);
            this.tbpHorarios.Location = new System.Drawing.Point(4, 22);
            this.tbpHorarios.Name = "tbpHorarios";
            this.tbpHorarios.Size = new System.Drawing.Size(778, 384);
            this.tbpHorarios.TabIndex = 3;
            this.tbpHorarios.Text = "Carga horária";
            this.tbpHorarios.UseVisualStyleBackColor = true;
            // 
            // tbpVeiculos
            // 
            this.tbpVeiculos.Controls.Add(this.lblPlacas);
            this.tbpVeiculos.Controls.Add(this.cmbPlacas);
            this.tbpVeiculos.Controls.Add(this.btnAddVeiculo);
            this.tbpVeiculos.Controls.Add(this.btnRemoveVeiculo);
            this.tbpVeiculos.Controls.Add(this.dtgVeliculos);
            this.tbpVeiculos.Location = new System.Drawing.Point(4, 22);
            this.tbpVeiculos.Name = "tbpVeiculos";
            this.tbpVeiculos.Size = new System.Drawing.Size(778, 384);
            this.tbpVeiculos.TabIndex = 4;
            this.tbpVeiculos.Text = "Veículos";
            this.tbpVeiculos.UseVisualStyleBackColor = true;
            // 
            // lblInscricao
            // 
            this.lblInscricao.AutoSize = true;
            this.lblInscricao.Location = new System.Drawing.Point(8, 8);
            this.lblInscricao.Name = "lblInscricao";
            this.lblInscricao.TabIndex = 1;
            this.lblInscricao.Text = "CPF";
            // 
            // mskInscricao
            // 
            this.mskInscricao.Location = new System.Drawing.Point(8, 24);
            this.mskInscricao.Mascara = "999.999.999-99";
            this.mskInscricao.mTextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.mskInscricao.Name = "mskInscricao";
            this.mskInscricao.Obrigatorio = true;
            this.mskInscricao.Property = "cpf";
            this.mskInscricao.Size = new System.Drawing.Size(110, 22);
            this.mskInscricao.TabIndex = 2;
            // 
            // lblNome
            // 
            this.lblNome.AutoSize = true;
            this.lblNome.Location = new System.Drawing.Point(126, 8);
            this.lblNome.Name = "lblNome";
            this.lblNome.TabIndex = 3;
            this.lblNome.Text = "Nome";
            // 
            // txtNome
            // 
            this.txtNome.Location = new System.Drawing.Point(126, 24);
            this.txtNome.MaxLength = 100;
            this.txtNome.Name = "txtNome";
            this.txtNome.Obrigatorio = true;
            this.txtNome.Property = "nome";
            this.txtNome.Size = new System.Drawing.Size(300, 21);
            this.txtNome.TabIndex = 4;
            // 
            // lblApelido
            // 
            this.lblApelido.AutoSize = true;
            this.lblApelido.Location = new System.Drawing.Point(434, 8);
            this.lblApelido.Name = "lblApelido";
            this.lblApelido.TabIndex = 5;
            this.lblApelido.Text = "Apelido";
            // 
            // txtApelido
            // 
            this.txtApelido.Location = new System.Drawing.Point(434, 24);
            this.txtApelido.MaxLength = 50;
            this.txtApelido.Name = "txtApelido";
            this.txtApelido.Obrigatorio = false;
            this.txtApelido.Size = new System.Drawing.Size(150, 21);
            this.txtApelido.TabIndex = 6;
            // 
            // lblFuncao
            // 
            this.lblFuncao.AutoSize = true;
            this.lblFuncao.Location = new System.Drawing.Point(8, 52);
            this.lblFuncao.Name = "lblFuncao";
            this.lblFuncao.TabIndex = 7;
            this.lblFuncao.Text = "Função";
            // 
            // ldrFuncao
            // 
            this.ldrFuncao.frmAdicionar = "Funcoes.frmFuncoes,Funcoes";
            this.ldrFuncao.Location = new System.Drawing.Point(8, 68);
            this.ldrFuncao.Name = "ldrFuncao";
            this.ldrFuncao.Obrigatorio = true;
            this.ldrFuncao.Property = "id_funcoes";
            this.ldrFuncao.Size = new System.Drawing.Size(280, 21);
            this.ldrFuncao.TabIndex = 8;
            // 
            // lblSituacao
            // 
            this.lblSituacao.AutoSize = true;
            this.lblSituacao.Location = new System.Drawing.Point(296, 52);
            this.lblSituacao.Name = "lblSituacao";
            this.lblSituacao.TabIndex = 9;
            this.lblSituacao.Text = "Situação";
            // 
            // cmbSituacao
            // 
            this.cmbSituacao.Location = new System.Drawing.Point(296, 68);
            this.cmbSituacao.Name = "cmbSituacao";
            this.cmbSituacao.Obrigatorio = true;
            this.cmbSituacao.Property = "situacao";
            this.cmbSituacao.Size = new System.Drawing.Size(130, 23);
            this.cmbSituacao.TabIndex = 10;
            // 
            // lblDataAdm
            // 
            this.lblDataAdm.AutoSize = true;
            this.lblDataAdm.Location = new System.Drawing.Point(434, 52);
            this.lblDataAdm.Name = "lblDataAdm";
            this.lblDataAdm.TabIndex = 11;
            this.lblDataAdm.Text = "Admissão";
            // 
            // mskDataAdm
            // 
            this.mskDataAdm.Calendario = true;
            this.mskDataAdm.Location = new System.Drawing.Point(434, 68);
            this.mskDataAdm.Mascara = "99/99/9999";
            this.mskDataAdm.mTextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.mskDataAdm.Name = "mskDataAdm";
            this.mskDataAdm.Obrigatorio = true;
            this.mskDataAdm.Property = "data_adm";
            this.mskDataAdm.Size = new System.Drawing.Size(90, 22);
            this.mskDataAdm.TabIndex = 12;
            // 
            // lblDtRec
            // 
            this.lblDtRec.AutoSize = true;
            this.lblDtRec.Location = new System.Drawing.Point(532, 52);
            this.lblDtRec.Name = "lblDtRec";
            this.lblDtRec.TabIndex = 13;
            this.lblDtRec.Text = "Rescisão";
            // 
            // mskDtRec
            // 
            this.mskDtRec.Calendario = true;
            this.mskDtRec.Location = new System.Drawing.Point(532, 68);
            this.mskDtRec.Mascara = "99/99/9999";
            this.mskDtRec.mTextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.mskDtRec.Name = "mskDtRec";
            this.mskDtRec.Obrigatorio = false;
            this.mskDtRec.Property = "data_recisao";
            this.mskDtRec.Size = new System.Drawing.Size(90, 22);
            this.mskDtRec.TabIndex = 14;
            // 
            // lblRegistro
            // 
            this.lblRegistro.AutoSize = true;
            this.lblRegistro.Location = new System.Drawing.Point(8, 96);
            this.lblRegistro.Name = "lblRegistro";
            this.lblRegistro.TabIndex = 15;
            this.lblRegistro.Text = "Registro (RG)";
            // 
            // mskRegistro
            // 
            this.mskRegistro.Location = new System.Drawing.Point(8, 112);
            this.mskRegistro.Mascara = "";
            this.mskRegistro.mTextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.mskRegistro.Name = "mskRegistro";
            this.mskRegistro.Obrigatorio = false;
            this.mskRegistro.Size = new System.Drawing.Size(110, 22);
            this.mskRegistro.TabIndex = 16;
            // 
            // lblPis
            // 
            this.lblPis.AutoSize = true;
            this.lblPis.Location = new System.Drawing.Point(126, 96);
            this.lblPis.Name = "lblPis";
            this.lblPis.TabIndex = 17;
            this.lblPis.Text = "PIS";
            // 
            // mskPis
            // 
            this.mskPis.Location = new System.Drawing.Point(126, 112);
            this.mskPis.Mascara = "";
            this.mskPis.mTextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.mskPis.Name = "mskPis";
            this.mskPis.Obrigatorio = false;
            this.mskPis.Size = new System.Drawing.Size(110, 22);
            this.mskPis.TabIndex = 18;
            // 
            // lblCtps
            // 
            this.lblCtps.AutoSize = true;
            this.lblCtps.Location = new System.Drawing.Point(244, 96);
            this.lblCtps.Name = "lblCtps";
            this.lblCtps.TabIndex = 19;
            this.lblCtps.Text = "CTPS";
            // 
            // mskCtps
            // 
            this.mskCtps.Location = new System.Drawing.Point(244, 112);
            this.mskCtps.Mascara = "";
            this.mskCtps.mTextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.mskCtps.Name = "mskCtps";
            this.mskCtps.Obrigatorio = false;
            this.mskCtps.Size = new System.Drawing.Size(90, 22);
            this.mskCtps.TabIndex = 20;
            // 
            // lblSerieCTPS
            // 
            this.lblSerieCTPS.AutoSize = true;
            this.lblSerieCTPS.Location = new System.Drawing.Point(342, 96);
            this.lblSerieCTPS.Name = "lblSerieCTPS";
            this.lblSerieCTPS.TabIndex = 21;
            this.lblSerieCTPS.Text = "Série";
            // 
            // mskSerieCTPS
            // 
            this.mskSerieCTPS.Location = new System.Drawing.Point(342, 112);
            this.mskSerieCTPS.Mascara = "";
            this.mskSerieCTPS.mTextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.mskSerieCTPS.Name = "mskSerieCTPS";
            this.mskSerieCTPS.Obrigatorio = false;
            this.mskSerieCTPS.Size = new System.Drawing.Size(60, 22);
            this.mskSerieCTPS.TabIndex = 22;
            // 
            // lblCNH
            // 
            this.lblCNH.AutoSize = true;
            this.lblCNH.Location = new System.Drawing.Point(8, 140);
            this.lblCNH.Name = "lblCNH";
            this.lblCNH.TabIndex = 23;
            this.lblCNH.Text = "CNH";
            // 
            // mskCNH
            // 
            this.mskCNH.Location = new System.Drawing.Point(8, 156);
            this.mskCNH.Mascara = "";
            this.mskCNH.mTextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.mskCNH.Name = "mskCNH";
            this.mskCNH.Obrigatorio = false;
            this.mskCNH.Size = new System.Drawing.Size(110, 22);
            this.mskCNH.TabIndex = 24;
            // 
            // lblCategoria
            // 
            this.lblCategoria.AutoSize = true;
            this.lblCategoria.Location = new System.Drawing.Point(126, 140);
            this.lblCategoria.Name = "lblCategoria";
            this.lblCategoria.TabIndex = 25;
            this.lblCategoria.Text = "Categoria";
            // 
            // cmbCategoria
            // 
            this.cmbCategoria.Location = new System.Drawing.Point(126, 156);
            this.cmbCategoria.Name = "cmbCategoria";
            this.cmbCategoria.Obrigatorio = false;
            this.cmbCategoria.Size = new System.Drawing.Size(80, 23);
            this.cmbCategoria.TabIndex = 26;
            // 
            // lblCnhVencimento
            // 
            this.lblCnhVencimento.AutoSize = true;
            this.lblCnhVencimento.Location = new System.Drawing.Point(214, 140);
            this.lblCnhVencimento.Name = "lblCnhVencimento";
            this.lblCnhVencimento.TabIndex = 27;
            this.lblCnhVencimento.Text = "Vencimento CNH";
            // 
            // mskCnhVencimento
            // 
            this.mskCnhVencimento.Calendario = true;
            this.mskCnhVencimento.Location = new System.Drawing.Point(214, 156);
            this.mskCnhVencimento.Mascara = "99/99/9999";
            this.mskCnhVencimento.mTextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.mskCnhVencimento.Name = "mskCnhVencimento";
            this.mskCnhVencimento.Obrigatorio = false;
            this.mskCnhVencimento.Size = new System.Drawing.Size(90, 22);
            this.mskCnhVencimento.TabIndex = 28;
            // 
            // lblRegistroInstrutor
            // 
            this.lblRegistroInstrutor.AutoSize = true;
            this.lblRegistroInstrutor.Location = new System.Drawing.Point(312, 140);
            this.lblRegistroInstrutor.Name = "lblRegistroInstrutor";
            this.lblRegistroInstrutor.TabIndex = 29;
            this.lblRegistroInstrutor.Text = "Registro instrutor";
            // 
            // mskRegistroInstrutor
            // 
            this.mskRegistroInstrutor.Location = new System.Drawing.Point(312, 156);
            this.mskRegistroInstrutor.Mascara = "";
            this.mskRegistroInstrutor.mTextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.mskRegistroInstrutor.Name = "mskRegistroInstrutor";
            this.mskRegistroInstrutor.Obrigatorio = false;
            this.mskRegistroInstrutor.Size = new System.Drawing.Size(110, 22);
            this.mskRegistroInstrutor.TabIndex = 30;
            // 
            // lblVencimentoRegistro
            // 
            this.lblVencimentoRegistro.AutoSize = true;
            this.lblVencimentoRegistro.Location = new System.Drawing.Point(430, 140);
            this.lblVencimentoRegistro.Name = "lblVencimentoRegistro";
            this.lblVencimentoRegistro.TabIndex = 31;
            this.lblVencimentoRegistro.Text = "Vencimento registro";
            // 
            // mskVencimentoRegistro
            // 
            this.mskVencimentoRegistro.Calendario = true;
            this.mskVencimentoRegistro.Location = new System.Drawing.Point(430, 156);
            this.mskVencimentoRegistro.Mascara = "99/99/9999";
            this.mskVencimentoRegistro.mTextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.mskVencimentoRegistro.Name = "mskVencimentoRegistro";
            this.mskVencimentoRegistro.Obrigatorio = false;
            this.mskVencimentoRegistro.Property = "venc_registro";
            this.mskVencimentoRegistro.Size = new System.Drawing.Size(90, 22);
            this.mskVencimentoRegistro.TabIndex = 32;
            // 
            // lblObservacoes
            // 
            this.lblObservacoes.AutoSize = true;
            this.lblObservacoes.Location = new System.Drawing.Point(8, 184);
            this.lblObservacoes.Name = "lblObservacoes";
            this.lblObservacoes.TabIndex = 33;
            this.lblObservacoes.Text = "Observações";
            // 
            // txtObservacoes
            // 
            this.txtObservacoes.Location = new System.Drawing.Point(8, 200);
            this.txtObservacoes.MaxLength = 500;
            this.txtObservacoes.Multiline = true;
            this.txtObservacoes.Name = "txtObservacoes";
            this.txtObservacoes.Obrigatorio = false;
            this.txtObservacoes.Size = new System.Drawing.Size(414, 80);
            this.txtObservacoes.TabIndex = 34;
            // 
            // pctFoto
            // 
            this.pctFoto.Location = new System.Drawing.Point(596, 8);
            this.pctFoto.Name = "pctFoto";
            this.pctFoto.Size = new System.Drawing.Size(120, 150);
            this.pctFoto.TabIndex = 35;
            // 
            // lblBiometria
            // 
            this.lblBiometria.AutoSize = true;
            this.lblBiometria.Location = new System.Drawing.Point(596, 166);
            this.lblBiometria.Name = "lblBiometria";
            this.lblBiometria.TabIndex = 36;
            this.lblBiometria.Text = "Biometria";
            this.lblBiometria.Visible = false;
            // 
            // pctBiometria
            // 
            this.pctBiometria.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pctBiometria.Location = new System.Drawing.Point(596, 182);
            this.pctBiometria.Name = "pctBiometria";
            this.pctBiometria.Size = new System.Drawing.Size(56, 60);
            this.pctBiometria.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pctBiometria.TabStop = false;
            this.pctBiometria.Visible = false;
            // 
            // pctBiometriaScanner
            // 
            this.pctBiometriaScanner.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pctBiometriaScanner.Location = new System.Drawing.Point(660, 182);
            this.pctBiometriaScanner.Name = "pctBiometriaScanner";
            this.pctBiometriaScanner.Size = new System.Drawing.Size(56, 60);
            this.pctBiometriaScanner.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pctBiometriaScanner.TabStop = false;
            this.pctBiometriaScanner.Visible = false;
            // 
            // lblSemDigital
            // 
            this.lblSemDigital.AutoSize = true;
            this.lblSemDigital.Location = new System.Drawing.Point(596, 246);
            this.lblSemDigital.Name = "lblSemDigital";
            this.lblSemDigital.TabIndex = 37;
            this.lblSemDigital.Text = "Sem digital";
            this.lblSemDigital.Visible = false;
            // 
            // crgEndereco
            // 
            this.crgEndereco.Location = new System.Drawing.Point(4, 8);
            this.crgEndereco.Name = "crgEndereco";
            this.crgEndereco.Size = new System.Drawing.Size(766, 90);
            this.crgEndereco.TabIndex = 38;
            // 
            // btnNovoContato
            // 
            this.btnNovoContato.Location = new System.Drawing.Point(8, 8);
            this.btnNovoContato.Name = "btnNovoContato";
            this.btnNovoContato.Size = new System.Drawing.Size(75, 23);
            this.btnNovoContato.TabIndex = 39;
            this.btnNovoContato.Text = "Novo";
            // 
            // btnEditaContato
            // 
            this.btnEditaContato.Location = new System.Drawing.Point(89, 8);
            this.btnEditaContato.Name = "btnEditaContato";
            this.btnEditaContato.Size = new System.Drawing.Size(75, 23);
            this.btnEditaContato.TabIndex = 40;
            this.btnEditaContato.Text = "Editar";
            // 
            // btnDeletaContato
            // 
            this.btnDeletaContato.Location = new System.Drawing.Point(170, 8);
            this.btnDeletaContato.Name = "btnDeletaContato";
            this.btnDeletaContato.Size = new System.Drawing.Size(75, 23);
            this.btnDeletaContato.TabIndex = 41;
            this.btnDeletaContato.Text = "Excluir";
            // 
            // dgvContatos
            // 
            this.dgvContatos.AllowUserToAddRows = false;
            this.dgvContatos.AllowUserToDeleteRows = false;
            this.dgvContatos.AutoGenerateColumns = false;
            this.dgvContatos.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvContatos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {this.colTipoContato, this.colContato, this.colPrincipal});
            this.dgvContatos.Location = new System.Drawing.Point(8, 37);
            this.dgvContatos.MultiSelect = false;
            this.dgvContatos.Name = "dgvContatos";
            this.dgvContatos.ReadOnly = true;
            this.dgvContatos.RowHeadersVisible = false;
            this.dgvContatos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvContatos.Size = new System.Drawing.Size(700, 300);
            this.dgvContatos.TabIndex = 42;
            // 
            // colTipoContato
            // 
            this.colTipoContato.DataPropertyName = "Tipo";
            this.colTipoContato.HeaderText = "Tipo";
            this.colTipoContato.Name = "colTipoContato";
            this.colTipoContato.ReadOnly = true;
            // 
            // colContato
            // 
            this.colContato.DataPropertyName = "Valor";
            this.colContato.HeaderText = "Contato";
            this.colContato.Name = "colContato";
            this.colContato.ReadOnly = true;
            // 
            // colPrincipal
            // 
            this.colPrincipal.DataPropertyName = "Principal";
            this.colPrincipal.HeaderText = "Principal";
            this.colPrincipal.Name = "colPrincipal";
            this.colPrincipal.ReadOnly = true;
            // 
            // lblFrequencia
            // 
            this.lblFrequencia.AutoSize = true;
            this.lblFrequencia.Location = new System.Drawing.Point(8, 8);
            this.lblFrequencia.Name = "lblFrequencia";
            this.lblFrequencia.TabIndex = 43;
            this.lblFrequencia.Text = "Frequência";
            // 
            // cmbFrequencia
            // 
            this.cmbFrequencia.Location = new System.Drawing.Point(8, 24);
            this.cmbFrequencia.Name = "cmbFrequencia";
            this.cmbFrequencia.Obrigatorio = false;
            this.cmbFrequencia.Size = new System.Drawing.Size(150, 23);
            this.cmbFrequencia.TabIndex = 44;
            // 
            // lblInicio
            // 
            this.lblInicio.AutoSize = true;
            this.lblInicio.Location = new System.Drawing.Point(166, 8);
            this.lblInicio.Name = "lblInicio";
            this.lblInicio.TabIndex = 45;
            this.lblInicio.Text = "Início";
            // 
            // mskInicio
            // 
            this.mskInicio.Location = new System.Drawing.Point(166, 24);
            this.mskInicio.Mascara = "99:99";
            this.mskInicio.mTextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.mskInicio.Name = "mskInicio";
            this.mskInicio.Obrigatorio = false;
            this.mskInicio.Size = new System.Drawing.Size(50, 22);
            this.mskInicio.TabIndex = 46;
            // 
            // lblFinal
            // 
            this.lblFinal.AutoSize = true;
            this.lblFinal.Location = new System.Drawing.Point(224, 8);
            this.lblFinal.Name = "lblFinal";
            this.lblFinal.TabIndex = 47;
            this.lblFinal.Text = "Término";
            // 
            // mskFinal
            // 
            this.mskFinal.Location = new System.Drawing.Point(224, 24);
            this.mskFinal.Mascara = "99:99";
            this.mskFinal.mTextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.mskFinal.Name = "mskFinal";
            this.mskFinal.Obrigatorio = false;
            this.mskFinal.Size = new System.Drawing.Size(50, 22);
            this.mskFinal.TabIndex = 48;
            // 
            // btnAddCargaHoraria
            // 
            this.btnAddCargaHoraria.Location = new System.Drawing.Point(282, 23);
            this.btnAddCargaHoraria.Name = "btnAddCargaHoraria";
            this.btnAddCargaHoraria.Size = new System.Drawing.Size(75, 23);
            this.btnAddCargaHoraria.TabIndex = 49;
            this.btnAddCargaHoraria.Text = "Adicionar";
            // 
            // btnRemoveCargaHoraria
            // 
            this.btnRemoveCargaHoraria.Location = new System.Drawing.Point(363, 23);
            this.btnRemoveCargaHoraria.Name = "btnRemoveCargaHoraria";
            this.btnRemoveCargaHoraria.Size = new System.Drawing.Size(75, 23);
            this.btnRemoveCargaHoraria.TabIndex = 50;
            this.btnRemoveCargaHoraria.Text = "Remover";
            // 
            // btnInformacaoFrequencia
            // 
            this.btnInformacaoFrequencia.Location = new System.Drawing.Point(444, 23);
            this.btnInformacaoFrequencia.Name = "btnInformacaoFrequencia";
            this.btnInformacaoFrequencia.Size = new System.Drawing.Size(23, 23);
            this.btnInformacaoFrequencia.TabIndex = 51;
            this.btnInformacaoFrequencia.Text = "?";
            // 
            // dtgHorarios
            // 
            this.dtgHorarios.AllowUserToAddRows = false;
            this.dtgHorarios.AllowUserToDeleteRows = false;
            this.dtgHorarios.AutoGenerateColumns = false;
            this.dtgHorarios.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dtgHorarios.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {this.colFrequencia, this.colHoraInicio, this.colHoraFim});
            this.dtgHorarios.Location = new System.Drawing.Point(8, 56);
            this.dtgHorarios.MultiSelect = false;
            this.dtgHorarios.Name = "dtgHorarios";
            this.dtgHorarios.ReadOnly = true;
            this.dtgHorarios.RowHeadersVisible = false;
            this.dtgHorarios.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgHorarios.Size = new System.Drawing.Size(700, 280);
            this.dtgHorarios.TabIndex = 52;
            // 
            // colFrequencia
            // 
            this.colFrequencia.DataPropertyName = "Frequencia";
            this.colFrequencia.HeaderText = "Frequência";
            this.colFrequencia.Name = "colFrequencia";
            this.colFrequencia.ReadOnly = true;
            // 
            // colHoraInicio
            // 
            this.colHoraInicio.DataPropertyName = "HoraInicio";
            this.colHoraInicio.HeaderText = "Início";
            this.colHoraInicio.Name = "colHoraInicio";
            this.colHoraInicio.ReadOnly = true;
            // 
            // colHoraFim
            // 
            this.colHoraFim.DataPropertyName = "HoraFim";
            this.colHoraFim.HeaderText = "Término";
            this.colHoraFim.Name = "colHoraFim";
            this.colHoraFim.ReadOnly = true;
            // 
            // lblPlacas
            // 
            this.lblPlacas.AutoSize = true;
            this.lblPlacas.Location = new System.Drawing.Point(8, 8);
            this.lblPlacas.Name = "lblPlacas";
            this.lblPlacas.TabIndex = 53;
            this.lblPlacas.Text = "Placa";
            // 
            // cmbPlacas
            // 
            this.cmbPlacas.Location = new System.Drawing.Point(8, 24);
            this.cmbPlacas.Name = "cmbPlacas";
            this.cmbPlacas.Obrigatorio = false;
            this.cmbPlacas.Size = new System.Drawing.Size(150, 23);
            this.cmbPlacas.TabIndex = 54;
            // 
            // btnAddVeiculo
            // 
            this.btnAddVeiculo.Location = new System.Drawing.Point(166, 23);
            this.btnAddVeiculo.Name = "btnAddVeiculo";
            this.btnAddVeiculo.Size = new System.Drawing.Size(75, 23);
            this.btnAddVeiculo.TabIndex = 55;
            this.btnAddVeiculo.Text = "Adicionar";
            // 
            // btnRemoveVeiculo
            // 
            this.btnRemoveVeiculo.Location = new System.Drawing.Point(247, 23);
            this.btnRemoveVeiculo.Name = "btnRemoveVeiculo";
            this.btnRemoveVeiculo.Size = new System.Drawing.Size(75, 23);
            this.btnRemoveVeiculo.TabIndex = 56;
            this.btnRemoveVeiculo.Text = "Remover";
            // 
            // dtgVeliculos
            // 
            this.dtgVeliculos.AllowUserToAddRows = false;
            this.dtgVeliculos.AllowUserToDeleteRows = false;
            this.dtgVeliculos.AutoGenerateColumns = false;
            this.dtgVeliculos.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dtgVeliculos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {this.colPlaca, this.colModelo, this.colCategoriaVeiculo});
            this.dtgVeliculos.Location = new System.Drawing.Point(8, 56);
            this.dtgVeliculos.MultiSelect = false;
            this.dtgVeliculos.Name = "dtgVeliculos";
            this.dtgVeliculos.ReadOnly = true;
            this.dtgVeliculos.RowHeadersVisible = false;
            this.dtgVeliculos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgVeliculos.Size = new System.Drawing.Size(700, 280);
            this.dtgVeliculos.TabIndex = 57;
            // 
            // colPlaca
            // 
            this.colPlaca.DataPropertyName = "Placa";
            this.colPlaca.HeaderText = "Placa";
            this.colPlaca.Name = "colPlaca";
            this.colPlaca.ReadOnly = true;
            // 
            // colModelo
            // 
            this.colModelo.DataPropertyName = "Modelos";
            this.colModelo.HeaderText = "Modelo";
            this.colModelo.Name = "colModelo";
            this.colModelo.ReadOnly = true;
            // 
            // colCategoriaVeiculo
            // 
            this.colCategoriaVeiculo.DataPropertyName = "Categoria";
            this.colCategoriaVeiculo.HeaderText = "Categoria";
            this.colCategoriaVeiculo.Name = "colCategoriaVeiculo";
            this.colCategoriaVeiculo.ReadOnly = true;
            // 
            // frmInstrutores
            // 
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Name = "frmInstrutores";
            this.Text = "Instrutores";
            this.pnlEditor.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        internal System.Windows.Forms.TabControl tabControl1;
        internal System.Windows.Forms.TabPage tbpDados;
        internal System.Windows.Forms.TabPage tbpEndereco;
        internal System.Windows.Forms.TabPage tbpContatos;
        internal System.Windows.Forms.TabPage tbpHorarios;
        internal System.Windows.Forms.TabPage tbpVeiculos;
        internal NorviTro.CRIARLabel lblInscricao;
        internal NorviTro.CRIARMaskEdit mskInscricao;
        internal NorviTro.CRIARLabel lblNome;
        internal NorviTro.CRIARTextBox txtNome;
        internal NorviTro.CRIARLabel lblApelido;
        internal NorviTro.CRIARTextBox txtApelido;
        internal NorviTro.CRIARLabel lblFuncao;
        internal ListaPesquisas.LoaderForeignNew ldrFuncao;
        internal NorviTro.CRIARLabel lblSituacao;
        internal NorviTro.CRIARComboBox cmbSituacao;
        internal NorviTro.CRIARLabel lblDataAdm;
        internal NorviTro.CRIARMaskEdit mskDataAdm;
        internal NorviTro.CRIARLabel lblDtRec;
        internal NorviTro.CRIARMaskEdit mskDtRec;
        internal NorviTro.CRIARLabel lblRegistro;
        internal NorviTro.CRIARMaskEdit mskRegistro;
        internal NorviTro.CRIARLabel lblPis;
        internal NorviTro.CRIARMaskEdit mskPis;
        internal NorviTro.CRIARLabel lblCtps;
        internal NorviTro.CRIARMaskEdit mskCtps;
        internal NorviTro.CRIARLabel lblSerieCTPS;
        internal NorviTro.CRIARMaskEdit mskSerieCTPS;
        internal NorviTro.CRIARLabel lblCNH;
        internal NorviTro.CRIARMaskEdit mskCNH;
        internal NorviTro.CRIARLabel lblCategoria;
        internal NorviTro.CRIARComboBox cmbCategoria;
        internal NorviTro.CRIARLabel lblCnhVencimento;
        internal NorviTro.CRIARMaskEdit mskCnhVencimento;
        internal NorviTro.CRIARLabel lblRegistroInstrutor;
        internal NorviTro.CRIARMaskEdit mskRegistroInstrutor;
        internal NorviTro.CRIARLabel lblVencimentoRegistro;
        internal NorviTro.CRIARMaskEdit mskVencimentoRegistro;
        internal NorviTro.CRIARLabel lblObservacoes;
        internal NorviTro.CRIARTextBox txtObservacoes;
        internal NorviTro.pctCarregar pctFoto;
        internal NorviTro.CRIARLabel lblBiometria;
        internal System.Windows.Forms.PictureBox pctBiometria;
        internal System.Windows.Forms.PictureBox pctBiometriaScanner;
        internal NorviTro.CRIARLabel lblSemDigital;
        internal UtilCNHSystem.CarregaEndereco crgEndereco;
        internal NorviTro.CRIARButton btnNovoContato;
        internal NorviTro.CRIARButton btnEditaContato;
        internal NorviTro.CRIARButton btnDeletaContato;
        internal System.Windows.Forms.DataGridView dgvContatos;
        internal System.Windows.Forms.DataGridViewTextBoxColumn colTipoContato;
        internal System.Windows.Forms.DataGridViewTextBoxColumn colContato;
        internal System.Windows.Forms.DataGridViewTextBoxColumn colPrincipal;
        internal NorviTro.CRIARLabel lblFrequencia;
        internal NorviTro.CRIARComboBox cmbFrequencia;
        internal NorviTro.CRIARLabel lblInicio;
        internal NorviTro.CRIARMaskEdit mskInicio;
        internal NorviTro.CRIARLabel lblFinal;
        internal NorviTro.CRIARMaskEdit mskFinal;
        internal NorviTro.CRIARButton btnAddCargaHoraria;
        internal NorviTro.CRIARButton btnRemoveCargaHoraria;
        internal NorviTro.CRIARButton btnInformacaoFrequencia;
        internal System.Windows.Forms.DataGridView dtgHorarios;
        internal System.Windows.Forms.DataGridViewTextBoxColumn colFrequencia;
        internal System.Windows.Forms.DataGridViewTextBoxColumn colHoraInicio;
        internal System.Windows.Forms.DataGridViewTextBoxColumn colHoraFim;
        internal NorviTro.CRIARLabel lblPlacas;
        internal NorviTro.CRIARComboBox cmbPlacas;
        internal NorviTro.CRIARButton btnAddVeiculo;
        internal NorviTro.CRIARButton btnRemoveVeiculo;
        internal System.Windows.Forms.DataGridView dtgVeliculos;
        internal System.Windows.Forms.DataGridViewTextBoxColumn colPlaca;
        internal System.Windows.Forms.DataGridViewTextBoxColumn colModelo;
        internal System.Windows.Forms.DataGridViewTextBoxColumn colCategoriaVeiculo;
    }
}
