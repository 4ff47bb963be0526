namespace GeradorDocumentos
{
    partial class frmGeradorDocumentos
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
            this.txtCaminho = new NorviTro.CRIARTextBox();
            this.btnPesquisarDir = new NorviTro.CRIARButton();
            this.btnGerar = new NorviTro.CRIARButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rdbImprimir = new System.Windows.Forms.RadioButton();
            this.rdbPDF = new System.Windows.Forms.RadioButton();
            this.rdbWord = new System.Windows.Forms.RadioButton();
            this.lblCaminho = new System.Windows.Forms.Label();
            this.lblModelo = new System.Windows.Forms.Label();
            this.cmbModelo = new NorviTro.CRIARComboBoxNew();
            this.label1 = new NorviTro.CRIARLabel();
            this.ldrAluno = new ListaPesquisas.LoaderForeignNew();
            this.ldrProcesso = new ListaPesquisas.LoaderForeignNew();
            this.lblProcesso = new NorviTro.CRIARLabel();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblProcesso);
            this.groupBox1.Controls.Add(this.ldrProcesso);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.ldrAluno);
            this.groupBox1.Controls.Add(this.cmbModelo);
            this.groupBox1.Controls.Add(this.lblModelo);
            this.groupBox1.Controls.Add(this.lblCaminho);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.btnGerar);
            this.groupBox1.Controls.Add(this.btnPesquisarDir);
            this.groupBox1.Controls.Add(this.txtCaminho);
            this.groupBox1.Size = new System.Drawing.Size(557, 203);
            // 
            // btnAjuda
            // 
            this.btnAjuda.Location = new System.Drawing.Point(559, -43);
            // 
            // txtCaminho
            // 
            this.txtCaminho.AcceptsReturn = false;
            this.txtCaminho.AllTextSelect = false;
            this.txtCaminho.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtCaminho.BackColor = System.Drawing.Color.Transparent;
            this.txtCaminho.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtCaminho.CorDaBorda = System.Drawing.Color.Black;
            this.txtCaminho.Id = null;
            this.txtCaminho.IsPassword = false;
            this.txtCaminho.isReadOnly = true;
            this.txtCaminho.Location = new System.Drawing.Point(8, 73);
            this.txtCaminho.MaxLength = 50;
            this.txtCaminho.Multiline = false;
            this.txtCaminho.Name = "txtCaminho";
            this.txtCaminho.Obrigatorio = true;
            this.txtCaminho.PasswordChar = '\0';
            this.txtCaminho.Property = "Descricao";
            this.txtCaminho.Size = new System.Drawing.Size(502, 23);
            this.txtCaminho.TabIndex = 20;
            this.txtCaminho.TamanhoPadrao = true;
            // 
            // btnPesquisarDir
            // 
            this.btnPesquisarDir.BackColor = System.Drawing.Color.Transparent;
            this.btnPesquisarDir.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnPesquisarDir.Id = "15f161a4-b712-4596-997d-15ede8ec009c";
            this.btnPesquisarDir.Image = null;
            this.btnPesquisarDir.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPesquisarDir.Location = new System.Drawing.Point(516, 75);
            this.btnPesquisarDir.Name = "btnPesquisarDir";
            this.btnPesquisarDir.OPEN = false;
            this.btnPesquisarDir.ScreenTipCaption = "";
            this.btnPesquisarDir.ScreenTipText = "";
            this.btnPesquisarDir.Size = new System.Drawing.Size(24, 21);
            this.btnPesquisarDir.TabIndex = 21;
            this.btnPesquisarDir.TextBtn = "...";
            // 
            // btnGerar
            // 
            this.btnGerar.BackColor = System.Drawing.Color.Transparent;
            this.btnGerar.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnGerar.Id = "15f161a4-b712-4596-997d-15ede8ec009c";
            this.btnGerar.Image = null;
            this.btnGerar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGerar.Location = new System.Drawing.Point(10, 168);
            this.btnGerar.Name = "btnGerar";
            this.btnGerar.OPEN = false;
            this.btnGerar.ScreenTipCaption = "";
            this.btnGerar.ScreenTipText = "";
            this.btnGerar.Size = new System.Drawing.Size(105, 21);
            this.btnGerar.TabIndex = 21;
            this.btnGerar.TextBtn = "Gerar";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rdbImprimir);
            this.groupBox2.Controls.Add(this.rdbPDF);
            this.groupBox2.Controls.Add(this.rdbWord);
            this.groupBox2.Location = new System.Drawing.Point(332, 18);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(208, 46);
            this.groupBox2.TabIndex = 22;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Tipo de geração";
            // 
            // rdbImprimir
            // 
            this.rdbImprimir.AutoSize = true;
            this.rdbImprimir.Location = new System.Drawing.Point(137, 19);
            this.rdbImprimir.Name = "rdbImprimir";
            this.rdbImprimir.Size = new System.Drawing.Size(60, 17);
            this.rdbImprimir.TabIndex = 0;
            this.rdbImprimir.Text = "Imprimir";
            this.rdbImprimir.UseVisualStyleBackColor = true;
            // 
            // rdbPDF
            // 
            this.rdbPDF.AutoSize = true;
            this.rdbPDF.Location = new System.Drawing.Point(85, 19);
            this.rdbPDF.Name = "rdbPDF";
            this.rdbPDF.Size = new System.Drawing.Size(46, 17);
            this.rdbPDF.TabIndex = 0;
            this.rdbPDF.Text = "PDF";
            this.rdbPDF.UseVisualStyleBackColor = true;
            // 
            // rdbWord
            // 
            this.rdbWord.AutoSize = true;
            this.rdbWord.Checked = true;
            this.rdbWord.Location = new System.Drawing.Point(28, 19);
            this.rdbWord.Name = "rdbWord";
            this.rdbWord.Size = new System.Drawing.Size(51, 17);
            this.rdbWord.TabIndex = 0;
            this.rdbWord.TabStop = true;
            this.rdbWord.Text = "Word";
            this.rdbWord.UseVisualStyleBackColor = true;
            // 
            // lblCaminho
            // 
            this.lblCaminho.AutoSize = true;
            this.lblCaminho.Location = new System.Drawing.Point(6, 57);
            this.lblCaminho.Name = "lblCaminho";
            this.lblCaminho.Size = new System.Drawing.Size(48, 13);
            this.lblCaminho.TabIndex = 23;
            this.lblCaminho.Text = "Caminho";
            // 
            // lblModelo
            // 
            this.lblModelo.AutoSize = true;
            this.lblModelo.Location = new System.Drawing.Point(7, 15);
            this.lblModelo.Name = "lblModelo";
            this.lblModelo.Size = new System.Drawing.Size(42, 13);
            this.lblModelo.TabIndex = 23;
            this.lblModelo.Text = "Modelo";
            // 
            // cmbModelo
            // 
            this.cmbModelo.BackColor = System.Drawing.Color.White;
            this.cmbModelo.frmAdicionar = "Modelos.frmModelos,Modelos";
            this.cmbModelo.Location = new System.Drawing.Point(9, 31);
            this.cmbModelo.Name = "cmbModelo";
            this.cmbModelo.Obrigatorio = true;
            this.cmbModelo.Property = "Modelos";
            this.cmbModelo.Size = new System.Drawing.Size(314, 23);
            this.cmbModelo.TabIndex = 25;
            this.cmbModelo.TabStop = false;
            this.cmbModelo.Tag = "";
            this.cmbModelo.TamanhoPadrao = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Id = null;
            this.label1.Location = new System.Drawing.Point(7, 105);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(34, 13);
            this.label1.TabIndex = 27;
            this.label1.Text = "Aluno";
            this.label1.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.label1.UseVisualThemeForBackground = false;
            // 
            // ldrAluno
            // 
            this.ldrAluno.ConfigPesquisa = null;
            this.ldrAluno.frmAdicionar = "Clientes.frmClientes,Clientes";
            this.ldrAluno.Location = new System.Drawing.Point(9, 121);
            this.ldrAluno.Name = "ldrAluno";
            this.ldrAluno.Obrigatorio = false;
            this.ldrAluno.Property = "Cliente";
            this.ldrAluno.Size = new System.Drawing.Size(348, 23);
            this.ldrAluno.TabIndex = 26;
            // 
            // ldrProcesso
            // 
            this.ldrProcesso.ConfigPesquisa = null;
            this.ldrProcesso.frmAdicionar = "Processos.frmProcessos,Processos";
            this.ldrProcesso.Location = new System.Drawing.Point(360, 121);
            this.ldrProcesso.Name = "ldrProcesso";
            this.ldrProcesso.Obrigatorio = false;
            this.ldrProcesso.Property = "Processo";
            this.ldrProcesso.Size = new System.Drawing.Size(180, 23);
            this.ldrProcesso.TabIndex = 28;
            // 
            // lblProcesso
            // 
            this.lblProcesso.AutoSize = true;
            this.lblProcesso.Id = null;
            this.lblProcesso.Location = new System.Drawing.Point(357, 105);
            this.lblProcesso.Name = "lblProcesso";
            this.lblProcesso.Size = new System.Drawing.Size(51, 13);
            this.lblProcesso.TabIndex = 29;
            this.lblProcesso.Text = "Processo";
            this.lblProcesso.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblProcesso.UseVisualThemeForBackground = false;
            // 
            // frmGeradorDocumentos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(566, 212);
            this.Name = "frmGeradorDocumentos";
            this.Text = "Gerador de documentos";
            this.Load += new System.EventHandler(this.frmGeradorDocumentos_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        internal NorviTro.CRIARTextBox txtCaminho;
        internal NorviTro.CRIARButton btnPesquisarDir;
        private System.Windows.Forms.Label lblModelo;
        private System.Windows.Forms.Label lblCaminho;
        private System.Windows.Forms.GroupBox groupBox2;
        internal NorviTro.CRIARButton btnGerar;
        internal System.Windows.Forms.RadioButton rdbImprimir;
        internal System.Windows.Forms.RadioButton rdbPDF;
        internal System.Windows.Forms.RadioButton rdbWord;
        internal NorviTro.CRIARComboBoxNew cmbModelo;
        private NorviTro.CRIARLabel label1;
        internal ListaPesquisas.LoaderForeignNew ldrAluno;
        internal ListaPesquisas.LoaderForeignNew ldrProcesso;
        private NorviTro.CRIARLabel lblProcesso;
    }
}
