namespace UtilCNHSystem
{
    partial class dlgHorarioAula
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private NorviTro.CRIARLabel label2;
        private NorviTro.CRIARLabel label1;
        public NorviTro.CRIARMaskEdit hrAbertura;
        public NorviTro.CRIARMaskEdit hrFechamento;
        public NorviTro.CRIARButton btnGravar;
        private NorviTro.CRIARLabel label3;
        public System.Windows.Forms.NumericUpDown numQtdadeAulas;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(dlgHorarioAula));
            this.hrAbertura = new NorviTro.CRIARMaskEdit();
            this.label2 = new NorviTro.CRIARLabel();
            this.hrFechamento = new NorviTro.CRIARMaskEdit();
            this.label1 = new NorviTro.CRIARLabel();
            this.btnGravar = new NorviTro.CRIARButton();
            this.label3 = new NorviTro.CRIARLabel();
            this.numQtdadeAulas = new System.Windows.Forms.NumericUpDown();
            this.pnlTopo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numQtdadeAulas)).BeginInit();
            this.SuspendLayout();
           
            //
            // btnConcluido
            // 
            this.btnConcluido.Image = ((System.Drawing.Image)(resources.GetObject("btnConcluido.Image")));
            this.btnConcluido.Location = new System.Drawing.Point(9, 156);
            //
            // btnCancelar
            // 
            this.btnCancelar.Image = ((System.Drawing.Image)(resources.GetObject("btnCancelar.Image")));
            this.btnCancelar.Location = new System.Drawing.Point(240, 158);
            //
            // pnlTopo
            // 
            this.pnlTopo.Size = new System.Drawing.Size(155, 23);
            this.pnlTopo.TabIndex = 0;
            this.pnlTopo.Visible = false;
           
            //
            // hrAbertura
            //
            this.hrAbertura.AllowPromptAsInput = true;
            this.hrAbertura.BackColor = System.Drawing.Color.Transparent;
            this.hrAbertura.Calendario = false;
            this.hrAbertura.CorDaBorda = System.Drawing.Color.Black;
            this.hrAbertura.Culture = new System.Globalization.CultureInfo("en-US");
            this.hrAbertura.HidePromptOnLeave = false;
            this.hrAbertura.Id = null;
            this.hrAbertura.IsPassword = false;
            this.hrAbertura.Location = new System.Drawing.Point(100, 30);
            this.hrAbertura.Mascara = "99:99";
            this.hrAbertura.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.hrAbertura.mTextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.hrAbertura.Name = "hrAbertura";
            this.hrAbertura.Obrigatorio = true;
            this.hrAbertura.PermiteEspacos = true;
            this.hrAbertura.PromptChar = '_';
            this.hrAbertura.Property = "";
            this.hrAbertura.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.hrAbertura.Size = new System.Drawing.Size(48, 22);
            this.hrAbertura.SoNumeros = false;
            this.hrAbertura.TabIndex = 0;
            this.hrAbertura.TamanhoPadrao = true;
            this.hrAbertura.UsePassowrd = false;
            this.hrAbertura.Leave += new System.EventHandler(this.hrAbertura_Leave);
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Id = null;
            this.label2.Location = new System.Drawing.Point(35, 35);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(62, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Hora início:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label2.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.label2.UseVisualThemeForBackground = false;
            this.label2.Click += new System.EventHandler(this.label2_Click);
            //
            // hrFechamento
            //
            this.hrFechamento.AllowPromptAsInput = true;
            this.hrFechamento.BackColor = System.Drawing.Color.Transparent;
            this.hrFechamento.Calendario = false;
            this.hrFechamento.CorDaBorda = System.Drawing.Color.Black;
            this.hrFechamento.Culture = new System.Globalization.CultureInfo("en-US");
            this.hrFechamento.Enabled = false;
            this.hrFechamento.HidePromptOnLeave = false;
            this.hrFechamento.Id = null;
            this.hrFechamento.IsPassword = false;
            this.hrFechamento.Location = new System.Drawing.Point(100, 87);
            this.hrFechamento.Mascara = "99:99";
            this.hrFechamento.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.hrFechamento.mTextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.hrFechamento.Name = "hrFechamento";
            this.hrFechamento.Obrigatorio = false;
            this.hrFechamento.PermiteEspacos = true;
            this.hrFechamento.PromptChar = '_';
            this.hrFechamento.Property = "";
            this.hrFechamento.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.hrFechamento.Size = new System.Drawing.Size(48, 22);
            this.hrFechamento.SoNumeros = false;
            this.hrFechamento.TabIndex = 6;
            this.hrFechamento.TamanhoPadrao = true;
            this.hrFechamento.UsePassowrd = false;
            this.hrFechamento.Enter += new System.EventHandler(this.hrFechamento_Enter);
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Id = null;
            this.label1.Location = new System.Drawing.Point(49, 92);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Hora fim:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label1.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.label1.UseVisualThemeForBackground = false;
            //
            // btnGravar
            //
            this.btnGravar.BackColor = System.Drawing.Color.Transparent;
            this.btnGravar.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnGravar.Id = "e3d72709-bb4f-4793-ac6c-dd9e1f4ff826";
            this.btnGravar.Image = null;
            this.btnGravar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGravar.Location = new System.Drawing.Point(85, 113);
            this.btnGravar.Name = "btnGravar";
            this.btnGravar.OPEN = false;
            this.btnGravar.ScreenTipCaption = "";
            this.btnGravar.ScreenTipText = "";
            this.btnGravar.Size = new System.Drawing.Size(65, 21);
            this.btnGravar.TabIndex = 7;
            this.btnGravar.TextBtn = "Gravar";
            this.btnGravar.Click += new System.EventHandler(this.btnGravar_Click);
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Id = null;
            this.label3.Location = new System.Drawing.Point(25, 62);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Qtdade Aulas: ";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label3.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.label3.UseVisualThemeForBackground = false;
            //
            // numQtdadeAulas
            //
            this.numQtdadeAulas.Location = new System.Drawing.Point(100, 58);
            this.numQtdadeAulas.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numQtdadeAulas.Name = "numQtdadeAulas";
            this.numQtdadeAulas.Size = new System.Drawing.Size(48, 20);
            this.numQtdadeAulas.TabIndex = 4;
            this.numQtdadeAulas.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numQtdadeAulas.TextChanged += new System.EventHandler(this.numQtdadeAulas_TextChanged);
            this.numQtdadeAulas.ValueChanged += new System.EventHandler(this.numQtdadeAulas_ValueChanged);
            this.numQtdadeAulas.Leave += new System.EventHandler(this.numQtdadeAulas_Leave);
          
            //
            // dlgHorarioAula
            //
            this.AcceptButton = this.btnGravar;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(207)))), ((int)(((byte)(207)))));
            this.ClientSize = new System.Drawing.Size(155, 140);
            this.Controls.Add(this.numQtdadeAulas);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnGravar);
            this.Controls.Add(this.hrFechamento);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.hrAbertura);
            this.Controls.Add(this.label2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Name = "dlgHorarioAula";
            this.Text = "Marcação de Aula";
            this.Load += new System.EventHandler(this.dlgHorarioAula_Load);
            this.Controls.SetChildIndex(this.pnlTopo, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.hrAbertura, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.hrFechamento, 0);
            this.Controls.SetChildIndex(this.btnGravar, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.numQtdadeAulas, 0);
            this.Controls.SetChildIndex(this.btnConcluido, 0);
            this.Controls.SetChildIndex(this.btnCancelar, 0);
            this.pnlTopo.ResumeLayout(false);
            this.pnlTopo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numQtdadeAulas)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        
        #endregion
        }
}
