namespace Processos
{
    public class dlgComplemento1200 : BaseForm.dlgBase
    {
        private System.ComponentModel.IContainer components;
        private NorviTro.CRIARLabel lblTpPagamento;
        internal NorviTro.CRIARTextBox txtNumDAE;
        internal NorviTro.CRIARComboBox cmbTpPag;
        internal NorviTro.CRIARLabel lblNumeroDAE;
        internal NorviTro.CRIARComboBox cmbCategoria;
        internal NorviTro.CRIARLabel lblCategoria;

        #region Métodos

        public dlgComplemento1200()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(dlgComplemento1200));
            this.txtNumDAE = new NorviTro.CRIARTextBox();
            this.lblNumeroDAE = new NorviTro.CRIARLabel();
            this.cmbTpPag = new NorviTro.CRIARComboBox();
            this.lblTpPagamento = new NorviTro.CRIARLabel();
            this.cmbCategoria = new NorviTro.CRIARComboBox();
            this.lblCategoria = new NorviTro.CRIARLabel();
            this.pnlTopo.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnConcluido
            // 
            this.btnConcluido.Image = ((System.Drawing.Image)(resources.GetObject("btnConcluido.Image")));
            this.btnConcluido.Location = new System.Drawing.Point(9, 143);
            this.btnConcluido.TabIndex = 7;
            // 
            // btnCancelar
            // 
            this.btnCancelar.Image = ((System.Drawing.Image)(resources.GetObject("btnCancelar.Image")));
            this.btnCancelar.Location = new System.Drawing.Point(317, 145);
            this.btnCancelar.TabIndex = 8;
            // 
            // pnlTopo
            // 
            this.pnlTopo.Size = new System.Drawing.Size(401, 23);
            this.pnlTopo.TabIndex = 0;
            // 
            // txtNumDAE
            // 
            this.txtNumDAE.AcceptsReturn = false;
            this.txtNumDAE.AllTextSelect = false;
            this.txtNumDAE.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtNumDAE.BackColor = System.Drawing.Color.Transparent;
            this.txtNumDAE.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtNumDAE.CorDaBorda = System.Drawing.Color.Black;
            this.txtNumDAE.Id = null;
            this.txtNumDAE.IsPassword = false;
            this.txtNumDAE.isReadOnly = false;
            this.txtNumDAE.Location = new System.Drawing.Point(156, 55);
            this.txtNumDAE.MaxLength = 32767;
            this.txtNumDAE.Multiline = true;
            this.txtNumDAE.Name = "txtNumDAE";
            this.txtNumDAE.Obrigatorio = true;
            this.txtNumDAE.PasswordChar = '\0';
            this.txtNumDAE.Property = "NumeroDAE";
            this.txtNumDAE.Size = new System.Drawing.Size(236, 23);
            this.txtNumDAE.TabIndex = 4;
            this.txtNumDAE.TamanhoPadrao = true;
            // 
            // lblNumeroDAE
            // 
            this.lblNumeroDAE.AutoSize = true;
            this.lblNumeroDAE.Id = "10184061-9eda-4102-a004-581ba67ea9fd";
            this.lblNumeroDAE.Location = new System.Drawing.Point(156, 39);
            this.lblNumeroDAE.Name = "lblNumeroDAE";
            this.lblNumeroDAE.Size = new System.Drawing.Size(69, 13);
            this.lblNumeroDAE.TabIndex = 3;
            this.lblNumeroDAE.Text = "Número DAE";
            this.lblNumeroDAE.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblNumeroDAE.UseVisualThemeForBackground = false;
            // 
            // cmbTpPag
            // 
            this.cmbTpPag.BackColor = System.Drawing.Color.Transparent;
            this.cmbTpPag.Id = null;
            this.cmbTpPag.Location = new System.Drawing.Point(9, 55);
            this.cmbTpPag.Name = "cmbTpPag";
            this.cmbTpPag.Obrigatorio = true;
            this.cmbTpPag.Property = "TpPag";
            this.cmbTpPag.Size = new System.Drawing.Size(123, 23);
            this.cmbTpPag.TabIndex = 2;
            this.cmbTpPag.TamanhoPadrao = true;
            // 
            // lblTpPagamento
            // 
            this.lblTpPagamento.AutoSize = true;
            this.lblTpPagamento.Id = "c17e77a4-5aa4-4eec-987d-00a7fefd052f";
            this.lblTpPagamento.Location = new System.Drawing.Point(9, 39);
            this.lblTpPagamento.Name = "lblTpPagamento";
            this.lblTpPagamento.Size = new System.Drawing.Size(84, 13);
            this.lblTpPagamento.TabIndex = 1;
            this.lblTpPagamento.Text = "Tipo pagamento";
            this.lblTpPagamento.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblTpPagamento.UseVisualThemeForBackground = false;
            // 
            // cmbCategoria
            // 
            this.cmbCategoria.BackColor = System.Drawing.Color.Transparent;
            this.cmbCategoria.Id = null;
            this.cmbCategoria.Location = new System.Drawing.Point(9, 101);
            this.cmbCategoria.Name = "cmbCategoria";
            this.cmbCategoria.Obrigatorio = true;
            this.cmbCategoria.Property = "Cat";
            this.cmbCategoria.Size = new System.Drawing.Size(123, 23);
            this.cmbCategoria.TabIndex = 6;
            this.cmbCategoria.TamanhoPadrao = true;
            this.cmbCategoria.Visible = false;
            // 
            // lblCategoria
            // 
            this.lblCategoria.AutoSize = true;
            this.lblCategoria.Id = "0532aa5b-ef44-406f-8ba2-3e6f78889898";
            this.lblCategoria.Location = new System.Drawing.Point(10, 85);
            this.lblCategoria.Name = "lblCategoria";
            this.lblCategoria.Size = new System.Drawing.Size(52, 13);
            this.lblCategoria.TabIndex = 5;
            this.lblCategoria.Text = "Categoria";
            this.lblCategoria.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblCategoria.UseVisualThemeForBackground = false;
            this.lblCategoria.Visible = false;
            // 
            // dlgComplemento1200
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(401, 175);
            this.Controls.Add(this.lblCategoria);
            this.Controls.Add(this.cmbCategoria);
            this.Controls.Add(this.lblTpPagamento);
            this.Controls.Add(this.txtNumDAE);
            this.Controls.Add(this.lblNumeroDAE);
            this.Controls.Add(this.cmbTpPag);
            this.Name = "dlgComplemento1200";
            this.Text = "Informações complementares da consulta 1200";
            this.Controls.SetChildIndex(this.cmbTpPag, 0);
            this.Controls.SetChildIndex(this.lblNumeroDAE, 0);
            this.Controls.SetChildIndex(this.txtNumDAE, 0);
            this.Controls.SetChildIndex(this.btnConcluido, 0);
            this.Controls.SetChildIndex(this.btnCancelar, 0);
            this.Controls.SetChildIndex(this.pnlTopo, 0);
            this.Controls.SetChildIndex(this.lblTpPagamento, 0);
            this.Controls.SetChildIndex(this.cmbCategoria, 0);
            this.Controls.SetChildIndex(this.lblCategoria, 0);
            this.pnlTopo.ResumeLayout(false);
            this.pnlTopo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }


        #endregion
    }
}
