namespace MapaAulasNovo
{
    public partial class dlgAddContent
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

        private void InitializeComponent()
        {
            lblHoraInicio = new System.Windows.Forms.Label();
            lblHoraFim = new System.Windows.Forms.Label();
            cmbInstrutor = new NorviTro.CRIARComboBox();
            cmbDataInicial = new NorviTro.CRIARComboBox();
            cmbDataFinal = new NorviTro.CRIARComboBox();
            lblDataInicial = new NorviTro.CRIARLabel();
            lblDataFinal = new NorviTro.CRIARLabel();
            mskDataInício = new NorviTro.CRIARMaskEdit();
            criarMaskEdit1 = new NorviTro.CRIARMaskEdit();
            chkAulaDupla = new System.Windows.Forms.CheckBox();
            lblInstrutor = new NorviTro.CRIARLabel();
            btnAdcionar = new NorviTro.CRIARButton();
            btnCancelar = new NorviTro.CRIARButton();
            SuspendLayout();
            // 
            // lblHoraInicio
            // 
            lblHoraInicio.AutoSize = true;
            lblHoraInicio.Location = new System.Drawing.Point(134, 49);
            lblHoraInicio.Name = "lblHoraInicio";
            lblHoraInicio.Size = new System.Drawing.Size(60, 13);
            lblHoraInicio.TabIndex = 2;
            lblHoraInicio.Text = "Hora Início";
            // 
            // lblHoraFim
            // 
            lblHoraFim.AutoSize = true;
            lblHoraFim.Location = new System.Drawing.Point(206, 49);
            lblHoraFim.Name = "lblHoraFim";
            lblHoraFim.Size = new System.Drawing.Size(49, 13);
            lblHoraFim.TabIndex = 4;
            lblHoraFim.Text = "Hora Fim";
            // 
            // cmbInstrutor
            // 
            cmbInstrutor.Location = new System.Drawing.Point(10, 116);
            cmbInstrutor.Name = "cmbInstrutor";
            cmbInstrutor.Obrigatorio = true;
            cmbInstrutor.Property = null;
            cmbInstrutor.Size = new System.Drawing.Size(174, 21);
            cmbInstrutor.TabIndex = 10;
            // 
            // cmbDataInicial
            // 
            cmbDataInicial.Location = new System.Drawing.Point(10, 25);
            cmbDataInicial.Name = "cmbDataInicial";
            cmbDataInicial.Obrigatorio = true;
            cmbDataInicial.Property = null;
            cmbDataInicial.Size = new System.Drawing.Size(112, 21);
            cmbDataInicial.TabIndex = 14;
            // 
            // cmbDataFinal
            // 
            cmbDataFinal.Location = new System.Drawing.Point(137, 25);
            cmbDataFinal.Name = "cmbDataFinal";
            cmbDataFinal.Obrigatorio = true;
            cmbDataFinal.Property = null;
            cmbDataFinal.Size = new System.Drawing.Size(112, 21);
            cmbDataFinal.TabIndex = 15;
            // 
            // lblDataInicial
            // 
            lblDataInicial.Location = new System.Drawing.Point(9, 9);
            lblDataInicial.Name = "lblDataInicial";
            lblDataInicial.Size = new System.Drawing.Size(53, 13);
            lblDataInicial.TabIndex = 16;
            lblDataInicial.Text = "Data Inicial";
            // 
            // lblDataFinal
            // 
            lblDataFinal.Location = new System.Drawing.Point(137, 9);
            lblDataFinal.Name = "lblDataFinal";
            lblDataFinal.Size = new System.Drawing.Size(53, 13);
            lblDataFinal.TabIndex = 17;
            lblDataFinal.Text = "Data Final";
            // 
            // mskDataInício
            // 
            mskDataInício.AllowPromptAsInput = true;
            mskDataInício.Calendario = false;
            mskDataInício.CorDaBorda = System.Drawing.Color.Black;
            mskDataInício.Culture = new System.Globalization.CultureInfo("en-US");
            mskDataInício.HidePromptOnLeave = false;
            mskDataInício.IsPassword = false;
            mskDataInício.Location = new System.Drawing.Point(137, 65);
            mskDataInício.Mascara = "99:99";
            mskDataInício.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            mskDataInício.mTextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            mskDataInício.Name = "mskDataInício";
            mskDataInício.Obrigatorio = true;
            mskDataInício.PromptChar = '_';
            mskDataInício.Property = null;
            mskDataInício.Size = new System.Drawing.Size(40, 21);
            mskDataInício.SoNumeros = false;
            mskDataInício.TabIndex = 18;
            mskDataInício.UsePassowrd = false;
            // 
            // criarMaskEdit1
            // 
            criarMaskEdit1.AllowPromptAsInput = true;
            criarMaskEdit1.Calendario = false;
            criarMaskEdit1.CorDaBorda = System.Drawing.Color.Black;
            criarMaskEdit1.Culture = new System.Globalization.CultureInfo("en-US");
            criarMaskEdit1.HidePromptOnLeave = false;
            criarMaskEdit1.IsPassword = false;
            criarMaskEdit1.Location = new System.Drawing.Point(209, 65);
            criarMaskEdit1.Mascara = "99:99";
            criarMaskEdit1.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            criarMaskEdit1.mTextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            criarMaskEdit1.Name = "criarMaskEdit1";
            criarMaskEdit1.Obrigatorio = true;
            criarMaskEdit1.PromptChar = '_';
            criarMaskEdit1.Property = null;
            criarMaskEdit1.Size = new System.Drawing.Size(40, 21);
            criarMaskEdit1.SoNumeros = false;
            criarMaskEdit1.TabIndex = 19;
            criarMaskEdit1.UsePassowrd = false;
            // 
            // chkAulaDupla
            // 
            chkAulaDupla.Location = new System.Drawing.Point(10, 62);
            chkAulaDupla.Name = "chkAulaDupla";
            chkAulaDupla.Size = new System.Drawing.Size(76, 24);
            chkAulaDupla.TabIndex = 20;
            chkAulaDupla.Text = "Aula Dupla";
            // 
            // lblInstrutor
            // 
            lblInstrutor.Location = new System.Drawing.Point(10, 97);
            lblInstrutor.Name = "lblInstrutor";
            lblInstrutor.Size = new System.Drawing.Size(38, 13);
            lblInstrutor.TabIndex = 21;
            lblInstrutor.Text = "Instrutor";
            // 
            // btnAdcionar
            // 
            btnAdcionar.Id = "7d909a44-fc2b-4a2c-b744-433fb1e44d70";
            btnAdcionar.Location = new System.Drawing.Point(9, 241);
            btnAdcionar.Name = "btnAdcionar";
            btnAdcionar.Size = new System.Drawing.Size(75, 23);
            btnAdcionar.TabIndex = 22;
            btnAdcionar.Text = "Adicionar";
            // 
            // btnCancelar
            // 
            btnCancelar.Id = "328493d5-1514-422f-9130-8779aea8bc1f";
            btnCancelar.Location = new System.Drawing.Point(174, 241);
            btnCancelar.Name = "btnCancelar";
            btnCancelar.Size = new System.Drawing.Size(75, 23);
            btnCancelar.TabIndex = 23;
            btnCancelar.Text = "Cancelar";
            // 
            // dlgAddContent
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(267, 272);
            Controls.Add(btnCancelar);
            Controls.Add(btnAdcionar);
            Controls.Add(lblInstrutor);
            Controls.Add(chkAulaDupla);
            Controls.Add(criarMaskEdit1);
            Controls.Add(mskDataInício);
            Controls.Add(lblDataFinal);
            Controls.Add(lblDataInicial);
            Controls.Add(cmbDataFinal);
            Controls.Add(cmbDataInicial);
            Controls.Add(cmbInstrutor);
            Controls.Add(lblHoraFim);
            Controls.Add(lblHoraInicio);
            Name = "dlgAddContent";
            ShowIcon = false;
            Text = "Adicionar Horário";
            ResumeLayout(false);
            PerformLayout();
        }

        private System.Windows.Forms.Label lblHoraInicio;
        private System.Windows.Forms.Label lblHoraFim;
        private NorviTro.CRIARComboBox cmbInstrutor;
        private NorviTro.CRIARComboBox cmbDataInicial;
        private NorviTro.CRIARComboBox cmbDataFinal;
        private NorviTro.CRIARLabel lblDataInicial;
        private NorviTro.CRIARLabel lblDataFinal;
        private NorviTro.CRIARMaskEdit mskDataInício;
        private NorviTro.CRIARMaskEdit criarMaskEdit1;
        private System.Windows.Forms.CheckBox chkAulaDupla;
        private NorviTro.CRIARLabel lblInstrutor;
        private NorviTro.CRIARButton btnAdcionar;
        private NorviTro.CRIARButton btnCancelar;
    }
}
