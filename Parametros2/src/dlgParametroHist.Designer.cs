using System.Windows.Forms;

namespace Parametros2
{
    partial class dlgParametroHist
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
            this.lblValor = new NorviTro.CRIARLabel();
            this.txtValor = new NorviTro.CRIARTextBox();
            this.mskDataBase = new NorviTro.CRIARMaskEdit();
            this.lblDataBase = new NorviTro.CRIARLabel();
            this.lblIncluindo = new System.Windows.Forms.Label();
            this.pnlTopo.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnConcluido
            // 
            this.btnConcluido.Location = new System.Drawing.Point(9, 137);
            this.btnConcluido.TabIndex = 4;
            this.btnConcluido.Click += new System.EventHandler(this.btnConcluido_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(213, 139);
            this.btnCancelar.TabIndex = 5;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // pnlTopo
            // 
            this.pnlTopo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(207)))), ((int)(((byte)(207)))));
            this.pnlTopo.Controls.Add(this.lblIncluindo);
            this.pnlTopo.Size = new System.Drawing.Size(297, 23);
            this.pnlTopo.Controls.SetChildIndex(this.lblAcao, 0);
            this.pnlTopo.Controls.SetChildIndex(this.lblIncluindo, 0);
            // 
            // lblValor
            // 
            this.lblValor.AutoSize = true;
            this.lblValor.Id = "156bcde6-aaa8-4cb1-b926-2be17c828fe8";
            this.lblValor.Location = new System.Drawing.Point(10, 26);
            this.lblValor.Name = "lblValor";
            this.lblValor.Size = new System.Drawing.Size(31, 13);
            this.lblValor.TabIndex = 0;
            this.lblValor.Text = "Valor";
            this.lblValor.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblValor.UseVisualThemeForBackground = false;
            // 
            // txtValor
            // 
            this.txtValor.AcceptsReturn = false;
            this.txtValor.AllTextSelect = false;
            this.txtValor.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtValor.BackColor = System.Drawing.Color.Transparent;
            this.txtValor.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtValor.CorDaBorda = System.Drawing.Color.Black;
            this.txtValor.Id = null;
            this.txtValor.IsPassword = false;
            this.txtValor.isReadOnly = false;
            this.txtValor.Location = new System.Drawing.Point(10, 42);
            this.txtValor.MaxLength = 40;
            this.txtValor.Multiline = true;
            this.txtValor.Name = "txtValor";
            this.txtValor.Obrigatorio = true;
            this.txtValor.PasswordChar = '\0';
            this.txtValor.Property = "Valor";
            this.txtValor.Size = new System.Drawing.Size(278, 23);
            this.txtValor.TabIndex = 1;
            this.txtValor.TamanhoPadrao = true;
            // 
            // mskDataBase
            // 
            this.mskDataBase.AllowPromptAsInput = true;
            this.mskDataBase.BackColor = System.Drawing.Color.Transparent;
            this.mskDataBase.Calendario = false;
            this.mskDataBase.CorDaBorda = System.Drawing.Color.Black;
            this.mskDataBase.Culture = new System.Globalization.CultureInfo("en-US");
            this.mskDataBase.HidePromptOnLeave = false;
            this.mskDataBase.Id = null;
            this.mskDataBase.IsPassword = false;
            this.mskDataBase.Location = new System.Drawing.Point(9, 88);
            this.mskDataBase.Mascara = "99/99/9999";
            this.mskDataBase.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.mskDataBase.mTextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.mskDataBase.Name = "mskDataBase";
            this.mskDataBase.Obrigatorio = true;
            this.mskDataBase.PermiteEspacos = true;
            this.mskDataBase.PromptChar = '_';
            this.mskDataBase.Property = "data";
            this.mskDataBase.Size = new System.Drawing.Size(67, 22);
            this.mskDataBase.SoNumeros = false;
            this.mskDataBase.TabIndex = 3;
            this.mskDataBase.TamanhoPadrao = true;
            this.mskDataBase.UsePassowrd = false;
            // 
            // lblDataBase
            // 
            this.lblDataBase.AutoSize = true;
            this.lblDataBase.Id = "cbfc1e40-2ac9-4efb-aafb-6207b3d12808";
            this.lblDataBase.Location = new System.Drawing.Point(10, 72);
            this.lblDataBase.Name = "lblDataBase";
            this.lblDataBase.Size = new System.Drawing.Size(56, 13);
            this.lblDataBase.TabIndex = 2;
            this.lblDataBase.Text = "Data base";
            this.lblDataBase.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblDataBase.UseVisualThemeForBackground = false;
            // 
            // lblIncluindo
            // 
            this.lblIncluindo.AutoSize = true;
            this.lblIncluindo.Location = new System.Drawing.Point(14, 5);
            this.lblIncluindo.Name = "lblIncluindo";
            this.lblIncluindo.Size = new System.Drawing.Size(76, 13);
            this.lblIncluindo.TabIndex = 1;
            this.lblIncluindo.Text = "Incluindo valor";
            // 
            // dlgParametroHist
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(297, 169);
            this.Controls.Add(this.lblValor);
            this.Controls.Add(this.txtValor);
            this.Controls.Add(this.mskDataBase);
            this.Controls.Add(this.lblDataBase);
            this.Name = "dlgParametroHist";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Histórico de valores";
            this.Controls.SetChildIndex(this.btnConcluido, 0);
            this.Controls.SetChildIndex(this.btnCancelar, 0);
            this.Controls.SetChildIndex(this.pnlTopo, 0);
            this.Controls.SetChildIndex(this.lblDataBase, 0);
            this.Controls.SetChildIndex(this.mskDataBase, 0);
            this.Controls.SetChildIndex(this.txtValor, 0);
            this.Controls.SetChildIndex(this.lblValor, 0);
            this.pnlTopo.ResumeLayout(false);
            this.pnlTopo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private NorviTro.CRIARLabel lblValor;
        internal NorviTro.CRIARTextBox txtValor;
        internal NorviTro.CRIARMaskEdit mskDataBase;
        private NorviTro.CRIARLabel lblDataBase;
        private Label lblIncluindo;

        
    }
}
