namespace OrdemServicos
{
    [global::Util.Annotations.ExtendedProperties("OSERV")]
    partial class frmOrdemServicos
    {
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOrdemServicos));
            this.txtDescricao = new NorviTro.CRIARTextBox();
            this.lblInstrutorPreferencial = new NorviTro.CRIARLabel();
            this.ldrInstrutor = new ListaPesquisas.LoaderForeignNew();
            this.label1 = new NorviTro.CRIARLabel();
            this.lblVeiculoPreferencial = new NorviTro.CRIARLabel();
            this.ldrVeiculo = new ListaPesquisas.LoaderForeignNew();
            this.mskDtAbertura = new NorviTro.CRIARMaskEdit();
            this.lblDtInicioMarcacao = new NorviTro.CRIARLabel();
            this.lblFrequencia = new NorviTro.CRIARLabel();
            this.cmbSituacao = new NorviTro.CRIARComboBox();
            this.grpUrgencia = new System.Windows.Forms.GroupBox();
            this.flwTp = new System.Windows.Forms.FlowLayoutPanel();
            this.rdbAlta = new System.Windows.Forms.RadioButton();
            this.rdbMedia = new System.Windows.Forms.RadioButton();
            this.rdbBaixa = new System.Windows.Forms.RadioButton();
            this.txtOperador = new NorviTro.CRIARTextBox();
            this.label2 = new NorviTro.CRIARLabel();
            this.label3 = new NorviTro.CRIARLabel();
            this.ldrFornecedor = new ListaPesquisas.LoaderForeignNew();
            this.btnImprimirOS = new NorviTro.CRIARButton();
            this.pnlEditor.SuspendLayout();
            this.pnlGrid.SuspendLayout();
            this.grpUrgencia.SuspendLayout();
            this.flwTp.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlEditor
            // 
            this.pnlEditor.Controls.Add(this.btnImprimirOS);
            this.pnlEditor.Controls.Add(this.label3);
            this.pnlEditor.Controls.Add(this.ldrFornecedor);
            this.pnlEditor.Controls.Add(this.txtOperador);
            this.pnlEditor.Controls.Add(this.grpUrgencia);
            this.pnlEditor.Controls.Add(this.label2);
            this.pnlEditor.Controls.Add(this.lblFrequencia);
            this.pnlEditor.Controls.Add(this.cmbSituacao);
            this.pnlEditor.Controls.Add(this.mskDtAbertura);
            this.pnlEditor.Controls.Add(this.lblDtInicioMarcacao);
            this.pnlEditor.Controls.Add(this.lblVeiculoPreferencial);
            this.pnlEditor.Controls.Add(this.ldrVeiculo);
            this.pnlEditor.Controls.Add(this.ldrInstrutor);
            this.pnlEditor.Controls.Add(this.label1);
            this.pnlEditor.Controls.Add(this.lblInstrutorPreferencial);
            this.pnlEditor.Controls.Add(this.txtDescricao);
            this.pnlEditor.Size = new System.Drawing.Size(608, 369);
            this.pnlEditor.Controls.SetChildIndex(this.txtDescricao, 0);
            this.pnlEditor.Controls.SetChildIndex(this.lblInstrutorPreferencial, 0);
            this.pnlEditor.Controls.SetChildIndex(this.label1, 0);
            this.pnlEditor.Controls.SetChildIndex(this.ldrInstrutor, 0);
            this.pnlEditor.Controls.SetChildIndex(this.ldrVeiculo, 0);
            this.pnlEditor.Controls.SetChildIndex(this.lblVeiculoPreferencial, 0);
            this.pnlEditor.Controls.SetChildIndex(this.lblDtInicioMarcacao, 0);
            this.pnlEditor.Controls.SetChildIndex(this.mskDtAbertura, 0);
            this.pnlEditor.Controls.SetChildIndex(this.cmbSituacao, 0);
            this.pnlEditor.Controls.SetChildIndex(this.lblFrequencia, 0);
            this.pnlEditor.Controls.SetChildIndex(this.label2, 0);
            this.pnlEditor.Controls.SetChildIndex(this.grpUrgencia, 0);
            this.pnlEditor.Controls.SetChildIndex(this.txtOperador, 0);
            this.pnlEditor.Controls.SetChildIndex(this.ldrFornecedor, 0);
            this.pnlEditor.Controls.SetChildIndex(this.label3, 0);
            this.pnlEditor.Controls.SetChildIndex(this.btnSalvar, 0);
            this.pnlEditor.Controls.SetChildIndex(this.btnExcluir, 0);
            this.pnlEditor.Controls.SetChildIndex(this.btnFecharEditor, 0);
            this.pnlEditor.Controls.SetChildIndex(this.btnNovo, 0);
            this.pnlEditor.Controls.SetChildIndex(this.btnImprimirOS, 0);
            // 
            // btnFecharEditor
            // 
            this.btnFecharEditor.Image = ((System.Drawing.Image)(resources.GetObject("btnFecharEditor.Image")));
            this.btnFecharEditor.Location = new System.Drawing.Point(522, 342);
            this.btnFecharEditor.TabIndex = 20;
            // 
            // btnExcluir
            // 
            this.btnExcluir.Image = ((System.Drawing.Image)(resources.GetObject("btnExcluir.Image")));
            this.btnExcluir.Location = new System.Drawing.Point(171, 342);
            this.btnExcluir.TabIndex = 18;
            // 
            // btnSalvar
            // 
            this.btnSalvar.Image = ((System.Drawing.Image)(resources.GetObject("btnSalvar.Image")));
            this.btnSalvar.Location = new System.Drawing.Point(89, 342);
            this.btnSalvar.TabIndex = 17;
            // 
            // btnFechar
            // 
            this.btnFechar.Image = ((System.Drawing.Image)(resources.GetObject("btnFechar.Image")));
            // 
            // btnNovo
            // 
            this.btnNovo.Image = ((System.Drawing.Image)(resources.GetObject("btnNovo.Image")));
            this.btnNovo.Location = new System.Drawing.Point(7, 342);
            this.btnNovo.TabIndex = 16;
            // 
            // btnImprimir
            // 
            this.btnImprimir.Image = ((System.Drawing.Image)(resources.GetObject("btnImprimir.Image")));
            this.grpagBase.Imprimir = true;
            this.grpagBase.UnicoFiltro = true;
            // 
            // txtDescricao
            // 
            this.txtDescricao.AcceptsReturn = false;
            this.txtDescricao.AllTextSelect = false;
            this.txtDescricao.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtDescricao.BackColor = System.Drawing.Color.Transparent;
            this.txtDescricao.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtDescricao.CorDaBorda = System.Drawing.Color.Black;
            this.txtDescricao.Id = null;
            this.txtDescricao.IsPassword = false;
            this.txtDescricao.isReadOnly = false;
            this.txtDescricao.Location = new System.Drawing.Point(13, 111);
            this.txtDescricao.MaxLength = 500;
            this.txtDescricao.Multiline = true;
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.Obrigatorio = true;
            this.txtDescricao.PasswordChar = '\0';
            this.txtDescricao.Property = "Descricao";
            this.txtDescricao.Size = new System.Drawing.Size(578, 23);
            this.txtDescricao.TabIndex = 6;
            this.txtDescricao.TamanhoPadrao = true;
            // 
            // lblInstrutorPreferencial
            // 
            this.lblInstrutorPreferencial.AutoSize = true;
            this.lblInstrutorPreferencial.Id = null;
            this.lblInstrutorPreferencial.Location = new System.Drawing.Point(269, 46);
            this.lblInstrutorPreferencial.Name = "lblInstrutorPreferencial";
            this.lblInstrutorPreferencial.Size = new System.Drawing.Size(45, 13);
            this.lblInstrutorPreferencial.TabIndex = 3;
            this.lblInstrutorPreferencial.Text = "Instrutor";
            this.lblInstrutorPreferencial.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblInstrutorPreferencial.UseVisualThemeForBackground = false;
            // 
            // ldrInstrutor
            // 
            this.ldrInstrutor.ConfigPesquisa = null;
            this.ldrInstrutor.frmAdicionar = "Instrutores.frmInstrutores,Instrutores";
            this.ldrInstrutor.Location = new System.Drawing.Point(269, 62);
            this.ldrInstrutor.Name = "ldrInstrutor";
            this.ldrInstrutor.Obrigatorio = false;
            this.ldrInstrutor.Property = "Instrutor";
            this.ldrInstrutor.Size = new System.Drawing.Size(322, 21);
            this.ldrInstrutor.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Id = null;
            this.label1.Location = new System.Drawing.Point(13, 95);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Descrição";
            this.label1.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.label1.UseVisualThemeForBackground = false;
            // 
            // lblVeiculoPreferencial
            // 
            this.lblVeiculoPreferencial.AutoSize = true;
            this.lblVeiculoPreferencial.Id = null;
            this.lblVeiculoPreferencial.Location = new System.Drawing.Point(13, 46);
            this.lblVeiculoPreferencial.Name = "lblVeiculoPreferencial";
            this.lblVeiculoPreferencial.Size = new System.Drawing.Size(44, 13);
            this.lblVeiculoPreferencial.TabIndex = 1;
            this.lblVeiculoPreferencial.Text = "Veículo";
            this.lblVeiculoPreferencial.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblVeiculoPreferencial.UseVisualThemeForBackground = false;
            // 
            // ldrVeiculo
            // 
            this.ldrVeiculo.ConfigPesquisa = null;
            this.ldrVeiculo.frmAdicionar = "ControleVeiculos.frmControleVeiculos,ControleVeiculos";
            this.ldrVeiculo.Location = new System.Drawing.Point(13, 62);
            this.ldrVeiculo.Name = "ldrVeiculo";
            this.ldrVeiculo.Obrigatorio = true;
            this.ldrVeiculo.Property = "Veiculo";
            this.ldrVeiculo.Size = new System.Drawing.Size(248, 21);
            this.ldrVeiculo.TabIndex = 2;
            // 
            // mskDtAbertura
            // 
            this.mskDtAbertura.AllowPromptAsInput = true;
            this.mskDtAbertura.BackColor = System.Drawing.Color.Transparent;
            this.mskDtAbertura.Calendario = false;
            this.mskDtAbertura.CorDaBorda = System.Drawing.Color.Black;
            this.mskDtAbertura.Culture = new System.Globalization.CultureInfo("en-US");
            this.mskDtAbertura.Enabled = false;
            this.mskDtAbertura.HidePromptOnLeave = false;
            this.mskDtAbertura.Id = null;
            this.mskDtAbertura.IsPassword = false;
            this.mskDtAbertura.Location = new System.Drawing.Point(13, 193);
            this.mskDtAbertura.Mascara = "99/99/9999";
            this.mskDtAbertura.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.mskDtAbertura.mTextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.mskDtAbertura.Name = "mskDtAbertura";
            this.mskDtAbertura.Obrigatorio = true;
            this.mskDtAbertura.PermiteEspacos = true;
            this.mskDtAbertura.PromptChar = '_';
            this.mskDtAbertura.Property = "DtInicio";
            this.mskDtAbertura.Size = new System.Drawing.Size(70, 22);
            this.mskDtAbertura.SoNumeros = false;
            this.mskDtAbertura.TabIndex = 8;
            this.mskDtAbertura.TamanhoPadrao = true;
            this.mskDtAbertura.UsePassowrd = false;
            // 
            // lblDtInicioMarcacao
            // 
            this.lblDtInicioMarcacao.AutoSize = true;
            this.lblDtInicioMarcacao.Id = null;
            this.lblDtInicioMarcacao.Location = new System.Drawing.Point(13, 177);
            this.lblDtInicioMarcacao.Name = "lblDtInicioMarcacao";
            this.lblDtInicioMarcacao.Size = new System.Drawing.Size(72, 13);
            this.lblDtInicioMarcacao.TabIndex = 7;
            this.lblDtInicioMarcacao.Text = "Data abertura";
            this.lblDtInicioMarcacao.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblDtInicioMarcacao.UseVisualThemeForBackground = false;
            // 
            // lblFrequencia
            // 
            this.lblFrequencia.AutoSize = true;
            this.lblFrequencia.Id = null;
            this.lblFrequencia.Location = new System.Drawing.Point(95, 177);
            this.lblFrequencia.Name = "lblFrequencia";
            this.lblFrequencia.Size = new System.Drawing.Size(49, 13);
            this.lblFrequencia.TabIndex = 9;
            this.lblFrequencia.Text = "Situação";
            this.lblFrequencia.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblFrequencia.UseVisualThemeForBackground = false;
            // 
            // cmbSituacao
            // 
            this.cmbSituacao.BackColor = System.Drawing.Color.Transparent;
            this.cmbSituacao.Enabled = false;
            this.cmbSituacao.Id = null;
            this.cmbSituacao.Location = new System.Drawing.Point(95, 193);
            this.cmbSituacao.Name = "cmbSituacao";
            this.cmbSituacao.Obrigatorio = true;
            this.cmbSituacao.Property = "Situacao";
            this.cmbSituacao.Size = new System.Drawing.Size(113, 23);
            this.cmbSituacao.TabIndex = 10;
            this.cmbSituacao.TamanhoPadrao = true;
            // 
            // grpUrgencia
            // 
            this.grpUrgencia.Controls.Add(this.flwTp);
            this.grpUrgencia.Location = new System.Drawing.Point(227, 177);
            this.grpUrgencia.Name = "grpUrgencia";
            this.grpUrgencia.Padding = new System.Windows.Forms.Padding(5);
            this.grpUrgencia.Size = new System.Drawing.Size(203, 46);
            this.grpUrgencia.TabIndex = 11;
            this.grpUrgencia.TabStop = false;
            this.grpUrgencia.Text = "Urgência";
            // 
            // flwTp
            // 
            this.flwTp.Controls.Add(this.rdbAlta);
            this.flwTp.Controls.Add(this.rdbMedia);
            this.flwTp.Controls.Add(this.rdbBaixa);
            this.flwTp.Location = new System.Drawing.Point(5, 18);
            this.flwTp.Name = "flwTp";
            this.flwTp.Size = new System.Drawing.Size(193, 23);
            this.flwTp.TabIndex = 10;
            // 
            // rdbAlta
            // 
            this.rdbAlta.Checked = true;
            this.rdbAlta.Location = new System.Drawing.Point(3, 3);
            this.rdbAlta.Name = "rdbAlta";
            this.rdbAlta.Size = new System.Drawing.Size(56, 23);
            this.rdbAlta.TabIndex = 0;
            this.rdbAlta.TabStop = true;
            this.rdbAlta.Text = "Alta";
            // 
            // rdbMedia
            // 
            this.rdbMedia.Location = new System.Drawing.Point(65, 3);
            this.rdbMedia.Name = "rdbMedia";
            this.rdbMedia.Size = new System.Drawing.Size(64, 23);
            this.rdbMedia.TabIndex = 1;
            this.rdbMedia.Text = "Média";
            // 
            // rdbBaixa
            // 
            this.rdbBaixa.Location = new System.Drawing.Point(3, 32);
            this.rdbBaixa.Name = "rdbBaixa";
            this.rdbBaixa.Size = new System.Drawing.Size(55, 23);
            this.rdbBaixa.TabIndex = 2;
            this.rdbBaixa.Text = "Baixa";
            // 
            // txtOperador
            // 
            this.txtOperador.AcceptsReturn = false;
            this.txtOperador.AllTextSelect = false;
            this.txtOperador.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtOperador.BackColor = System.Drawing.Color.Transparent;
            this.txtOperador.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtOperador.CorDaBorda = System.Drawing.Color.Black;
            this.txtOperador.Enabled = false;
            this.txtOperador.Id = null;
            this.txtOperador.IsPassword = false;
            this.txtOperador.isReadOnly = false;
            this.txtOperador.Location = new System.Drawing.Point(13, 284);
            this.txtOperador.MaxLength = 32767;
            this.txtOperador.Multiline = true;
            this.txtOperador.Name = "txtOperador";
            this.txtOperador.Obrigatorio = true;
            this.txtOperador.PasswordChar = '\0';
            this.txtOperador.Property = "Operador";
            this.txtOperador.Size = new System.Drawing.Size(300, 23);
            this.txtOperador.TabIndex = 15;
            this.txtOperador.TamanhoPadrao = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Id = null;
            this.label2.Location = new System.Drawing.Point(13, 268);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(51, 13);
            this.label2.TabIndex = 14;
            this.label2.Text = "Operador";
            this.label2.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.label2.UseVisualThemeForBackground = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Id = null;
            this.label3.Location = new System.Drawing.Point(13, 223);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(61, 13);
            this.label3.TabIndex = 12;
            this.label3.Text = "Fornecedor";
            this.label3.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.label3.UseVisualThemeForBackground = false;
            // 
            // ldrFornecedor
            // 
            this.ldrFornecedor.ConfigPesquisa = null;
            this.ldrFornecedor.frmAdicionar = "Agentes.frmAgentes,Agentes";
            this.ldrFornecedor.Location = new System.Drawing.Point(13, 239);
            this.ldrFornecedor.Name = "ldrFornecedor";
            this.ldrFornecedor.Obrigatorio = true;
            this.ldrFornecedor.Property = "Fornecedor";
            this.ldrFornecedor.Size = new System.Drawing.Size(248, 21);
            this.ldrFornecedor.TabIndex = 13;
            // 
            // btnImprimirOS
            // 
            this.btnImprimirOS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnImprimirOS.BackColor = System.Drawing.Color.Transparent;
            this.btnImprimirOS.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnImprimirOS.Enabled = false;
            this.btnImprimirOS.Id = "2702474a-bd57-4e96-a616-4d1cd6ec04b7";
            this.btnImprimirOS.Image = global::OrdemServicos.Properties.Resources.print2;
            this.btnImprimirOS.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImprimirOS.Location = new System.Drawing.Point(253, 342);
            this.btnImprimirOS.Name = "btnImprimirOS";
            this.btnImprimirOS.OPEN = false;
            this.btnImprimirOS.ScreenTipCaption = "";
            this.btnImprimirOS.ScreenTipText = "";
            this.btnImprimirOS.Size = new System.Drawing.Size(75, 23);
            this.btnImprimirOS.TabIndex = 19;
            this.btnImprimirOS.TextBtn = "Imprimir";
            // 
            // frmOrdemServicos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(609, 396);
            this.Name = "frmOrdemServicos";
            this.pnlEditor.ResumeLayout(false);
            this.pnlEditor.PerformLayout();
            this.pnlGrid.ResumeLayout(false);
            this.grpUrgencia.ResumeLayout(false);
            this.flwTp.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private global::NorviTro.CRIARLabel lblInstrutorPreferencial;
        private global::NorviTro.CRIARLabel label1;
        private global::NorviTro.CRIARLabel lblVeiculoPreferencial;
        private global::NorviTro.CRIARLabel lblDtInicioMarcacao;
        private global::NorviTro.CRIARLabel lblFrequencia;
        internal System.Windows.Forms.GroupBox grpUrgencia;
        internal System.Windows.Forms.FlowLayoutPanel flwTp;
        internal System.Windows.Forms.RadioButton rdbAlta;
        internal System.Windows.Forms.RadioButton rdbMedia;
        internal System.Windows.Forms.RadioButton rdbBaixa;
        private NorviTro.CRIARLabel label2;
        private NorviTro.CRIARLabel label3;
        public ListaPesquisas.LoaderForeignNew ldrFornecedor;
        public NorviTro.CRIARTextBox txtDescricao;
        public ListaPesquisas.LoaderForeignNew ldrInstrutor;
        public ListaPesquisas.LoaderForeignNew ldrVeiculo;
        public NorviTro.CRIARMaskEdit mskDtAbertura;
        public NorviTro.CRIARComboBox cmbSituacao;
        public NorviTro.CRIARTextBox txtOperador;
        internal global::NorviTro.CRIARButton btnImprimirOS;
    }
}
