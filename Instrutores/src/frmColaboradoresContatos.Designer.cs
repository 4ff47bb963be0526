namespace Instrutores
{
    partial class frmColaboradoresContato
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmColaboradoresContato));
            this.label1 = new NorviTro.CRIARLabel();
            this.label2 = new NorviTro.CRIARLabel();
            this.btnSalvar = new NorviTro.CRIARButton();
            this.btnExcluir = new NorviTro.CRIARButton();
            this.cmbTipo = new NorviTro.CRIARComboBox();
            this.txtContato = new NorviTro.CRIARMaskEdit();
            this.cmbValorAdicional = new NorviTro.CRIARComboBox();
            this.lblCmbValorAdicional = new NorviTro.CRIARLabel();
            this.chkPrincipal = new System.Windows.Forms.CheckBox();
            this.btnFechar = new NorviTro.CRIARButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblAcao = new NorviTro.CRIARLabel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Id = "270af79b-f628-4b4a-beb9-6cdb1515d1b5";
            this.label1.Location = new System.Drawing.Point(9, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(28, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Tipo";
            // 
            // label2
            // 
            this.label2.Id = "7c612eae-50e2-4658-8295-1b4f6d641fe3";
            this.label2.Location = new System.Drawing.Point(9, 78);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(37, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Contato";
            // 
            // btnSalvar
            // 
            this.btnSalvar.Id = "176b995a-164c-44fd-b81f-e72adc01b4a6";
            this.btnSalvar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSalvar.Image = ((System.Drawing.Image)(resources.GetObject("btnSalvar.SmallImages.Images")));
            this.btnSalvar.Location = new System.Drawing.Point(9, 170);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new System.Drawing.Size(75, 23);
            this.btnSalvar.TabIndex = 7;
            this.btnSalvar.Text = "Salvar";
            this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            // 
            // btnExcluir
            // 
            this.btnExcluir.Id = "3d1470fe-fadc-472e-b675-e20f534916bd";
            this.btnExcluir.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExcluir.Image = ((System.Drawing.Image)(resources.GetObject("btnExcluir.SmallImages.Images")));
            this.btnExcluir.Location = new System.Drawing.Point(96, 170);
            this.btnExcluir.Name = "btnExcluir";
            this.btnExcluir.Size = new System.Drawing.Size(75, 23);
            this.btnExcluir.TabIndex = 8;
            this.btnExcluir.Text = "Excluir";
            this.btnExcluir.Visible = false;
            this.btnExcluir.Click += new System.EventHandler(this.btnExcluir_Click);
            // 
            // cmbTipo
            // 
            this.cmbTipo.Location = new System.Drawing.Point(9, 50);
            this.cmbTipo.Name = "cmbTipo";
            this.cmbTipo.Obrigatorio = true;
            this.cmbTipo.Property = null;
            this.cmbTipo.Size = new System.Drawing.Size(277, 21);
            this.cmbTipo.TabIndex = 1;
            // 
            // txtContato
            // 
            this.txtContato.AllowPromptAsInput = true;
            this.txtContato.CorDaBorda = System.Drawing.Color.Black;
            this.txtContato.Culture = new System.Globalization.CultureInfo("en-US");
            this.txtContato.HidePromptOnLeave = false;
            this.txtContato.IsPassword = false;
            this.txtContato.Location = new System.Drawing.Point(9, 94);
            this.txtContato.Mascara = "";
            this.txtContato.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.txtContato.mTextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.txtContato.Name = "txtContato";
            this.txtContato.Obrigatorio = true;
            this.txtContato.PromptChar = ' ';
            this.txtContato.Property = null;
            this.txtContato.Size = new System.Drawing.Size(277, 21);
            this.txtContato.SoNumeros = false;
            this.txtContato.TabIndex = 3;
            // 
            // cmbValorAdicional
            // 
            this.cmbValorAdicional.Location = new System.Drawing.Point(9, 134);
            this.cmbValorAdicional.Name = "cmbValorAdicional";
            this.cmbValorAdicional.Obrigatorio = true;
            this.cmbValorAdicional.Property = null;
            this.cmbValorAdicional.Size = new System.Drawing.Size(138, 21);
            this.cmbValorAdicional.TabIndex = 5;
            this.cmbValorAdicional.Visible = false;
            // 
            // lblCmbValorAdicional
            // 
            this.lblCmbValorAdicional.Id = "931a1a46-fb1d-479d-b1b5-ea6ec18f7027";
            this.lblCmbValorAdicional.Location = new System.Drawing.Point(9, 118);
            this.lblCmbValorAdicional.Name = "lblCmbValorAdicional";
            this.lblCmbValorAdicional.Size = new System.Drawing.Size(70, 13);
            this.lblCmbValorAdicional.TabIndex = 4;
            this.lblCmbValorAdicional.Text = "Valor adicional";
            this.lblCmbValorAdicional.Visible = false;
            // 
            // chkPrincipal
            // 
            this.chkPrincipal.Location = new System.Drawing.Point(180, 134);
            this.chkPrincipal.Name = "chkPrincipal";
            this.chkPrincipal.Size = new System.Drawing.Size(106, 23);
            this.chkPrincipal.TabIndex = 6;
            this.chkPrincipal.Text = "Telefone principal";
            this.chkPrincipal.Visible = false;
            // 
            // btnFechar
            // 
            this.btnFechar.Id = "43349f02-8ef7-40e8-93e7-87205bed5a3e";
            this.btnFechar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFechar.Image = ((System.Drawing.Image)(resources.GetObject("btnFechar.SmallImages.Images")));
            this.btnFechar.Location = new System.Drawing.Point(211, 169);
            this.btnFechar.Name = "btnFechar";
            this.btnFechar.Size = new System.Drawing.Size(75, 23);
            this.btnFechar.TabIndex = 9;
            this.btnFechar.Text = "Fechar";
            this.btnFechar.Click += new System.EventHandler(this.btnFechar_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(207)))), ((int)(((byte)(207)))));
            this.panel1.Controls.Add(this.lblAcao);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(296, 23);
            this.panel1.TabIndex = 10;
            // 
            // lblAcao
            // 
            this.lblAcao.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAcao.ForeColor = System.Drawing.Color.Black;
            this.lblAcao.Location = new System.Drawing.Point(8, 0);
            this.lblAcao.Name = "lblAcao";
            this.lblAcao.Size = new System.Drawing.Size(45, 23);
            this.lblAcao.TabIndex = 11;
            // 
            // frmColaboradoresContato
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(296, 198);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnFechar);
            this.Controls.Add(this.chkPrincipal);
            this.Controls.Add(this.lblCmbValorAdicional);
            this.Controls.Add(this.cmbValorAdicional);
            this.Controls.Add(this.txtContato);
            this.Controls.Add(this.cmbTipo);
            this.Controls.Add(this.btnExcluir);
            this.Controls.Add(this.btnSalvar);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmColaboradoresContato";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Contato";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmColaboradoresContato_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private NorviTro.CRIARLabel label1;
        private NorviTro.CRIARLabel label2;
        private NorviTro.CRIARButton btnSalvar;
        private NorviTro.CRIARButton btnExcluir;
        private NorviTro.CRIARComboBox cmbTipo;
        private NorviTro.CRIARMaskEdit txtContato;
        private NorviTro.CRIARLabel lblCmbValorAdicional;
        private NorviTro.CRIARComboBox cmbValorAdicional;
        private System.Windows.Forms.CheckBox chkPrincipal;
        private NorviTro.CRIARButton btnFechar;
        private System.Windows.Forms.Panel panel1;
        internal NorviTro.CRIARLabel lblAcao;

    }
}
