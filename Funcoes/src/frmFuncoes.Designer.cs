namespace Funcoes
{
    partial class frmFuncoes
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Funcoes.frmFuncoes));
            this.lblDescricao = new NorviTro.CRIARLabel();
            this.criarTxtDescricao = new NorviTro.CRIARTextBox();
            this.lblDescReg = new NorviTro.CRIARLabel();
            this.txtDescReg = new NorviTro.CRIARTextBox();
            this.pnlEditor.SuspendLayout();
            this.pnlGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // frmBase.pnlEditor
            // 
            this.pnlEditor.Controls.Add(this.lblDescReg);
            this.pnlEditor.Controls.Add(this.txtDescReg);
            this.pnlEditor.Controls.Add(this.lblDescricao);
            this.pnlEditor.Controls.Add(this.criarTxtDescricao);
            this.pnlEditor.Size = new System.Drawing.Size(560, 246);
            this.pnlEditor.Controls.SetChildIndex(this.btnNovo, 0);
            this.pnlEditor.Controls.SetChildIndex(this.criarTxtDescricao, 0);
            this.pnlEditor.Controls.SetChildIndex(this.lblDescricao, 0);
            this.pnlEditor.Controls.SetChildIndex(this.btnSalvar, 0);
            this.pnlEditor.Controls.SetChildIndex(this.btnExcluir, 0);
            this.pnlEditor.Controls.SetChildIndex(this.btnFecharEditor, 0);
            this.pnlEditor.Controls.SetChildIndex(this.txtDescReg, 0);
            this.pnlEditor.Controls.SetChildIndex(this.lblDescReg, 0);
            // 
            // frmBase.pnlGrid
            // 
            this.pnlGrid.Location = new System.Drawing.Point(357, 24);
            // 
            // frmBase.btnFecharEditor
            // 
            this.btnFecharEditor.Location = new System.Drawing.Point(474, 219);
            this.btnFecharEditor.ScreenTip.Caption = "<Esc>";
            this.btnFecharEditor.ScreenTip.Text = "Voltar";
            this.btnFecharEditor.Image = ((System.Drawing.Image)(resources.GetObject("btnFecharEditor.SmallImages.Images")));
            // 
            // frmBase.btnExcluir
            // 
            this.btnExcluir.ScreenTip.Caption = "<F8>";
            this.btnExcluir.ScreenTip.Text = "Excluir";
            this.btnExcluir.Image = ((System.Drawing.Image)(resources.GetObject("btnExcluir.SmallImages.Images")));
            // 
            // frmBase.btnSalvar
            // 
            this.btnSalvar.ScreenTip.Caption = "<F2>";
            this.btnSalvar.ScreenTip.Text = "Salvar";
            this.btnSalvar.Image = ((System.Drawing.Image)(resources.GetObject("btnSalvar.SmallImages.Images")));
            // 
            // frmBase.btnFechar
            // 
            this.btnFechar.ScreenTip.Caption = "<Esc>";
            this.btnFechar.ScreenTip.Text = "Fechar";
            this.btnFechar.Image = ((System.Drawing.Image)(resources.GetObject("btnFechar.SmallImages.Images")));
            // 
            // frmBase.btnNovo
            // 
            this.btnNovo.ScreenTip.Caption = "<F6>";
            this.btnNovo.ScreenTip.Text = "Novo";
            this.btnNovo.Image = ((System.Drawing.Image)(resources.GetObject("btnNovo.SmallImages.Images")));
            // 
            // frmBase.btnImprimir
            // 
            this.btnImprimir.ScreenTip.Text = "Imprimir";
            this.btnImprimir.Image = ((System.Drawing.Image)(resources.GetObject("btnImprimir.SmallImages.Images")));
            // 
            // frmBase.grpagBase (PagerControl)
            // 
            this.grpagBase.Imprimir = true;
            this.grpagBase.UnicoFiltro = true;
            // 
            // frmBase.btnAjuda
            // 
            this.btnAjuda.ScreenTip.Text = "F1 Ajuda";
            // 
            // lblDescricao
            // 
            this.lblDescricao.Location = new System.Drawing.Point(8, 32);
            this.lblDescricao.Name = "lblDescricao";
            this.lblDescricao.Size = new System.Drawing.Size(71, 13);
            this.lblDescricao.TabIndex = 5;
            this.lblDescricao.Text = "Descrição";
            // 
            // criarTxtDescricao
            // 
            this.criarTxtDescricao.AcceptsReturn = false;
            this.criarTxtDescricao.AllTextSelect = false;
            this.criarTxtDescricao.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.criarTxtDescricao.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.criarTxtDescricao.CorDaBorda = System.Drawing.Color.Black;
            this.criarTxtDescricao.IsPassword = false;
            this.criarTxtDescricao.isReadOnly = false;
            this.criarTxtDescricao.Location = new System.Drawing.Point(8, 48);
            this.criarTxtDescricao.MaxLength = 50;
            this.criarTxtDescricao.Multiline = true;
            this.criarTxtDescricao.Name = "criarTxtDescricao";
            this.criarTxtDescricao.Obrigatorio = true;
            this.criarTxtDescricao.PasswordChar = '\0';
            this.criarTxtDescricao.Property = "Descricao";
            this.criarTxtDescricao.Size = new System.Drawing.Size(343, 21);
            this.criarTxtDescricao.TabIndex = 6;
            // 
            // lblDescReg
            // 
            this.lblDescReg.Location = new System.Drawing.Point(8, 72);
            this.lblDescReg.Name = "lblDescReg";
            this.lblDescReg.Size = new System.Drawing.Size(86, 13);
            this.lblDescReg.TabIndex = 8;
            this.lblDescReg.Text = "Descrição Original";
            // 
            // txtDescReg
            // 
            this.txtDescReg.AcceptsReturn = false;
            this.txtDescReg.AllTextSelect = false;
            this.txtDescReg.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtDescReg.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtDescReg.CorDaBorda = System.Drawing.Color.Black;
            this.txtDescReg.Enabled = false;
            this.txtDescReg.IsPassword = false;
            this.txtDescReg.isReadOnly = false;
            this.txtDescReg.Location = new System.Drawing.Point(8, 88);
            this.txtDescReg.MaxLength = 50;
            this.txtDescReg.Multiline = true;
            this.txtDescReg.Name = "txtDescReg";
            this.txtDescReg.Obrigatorio = false;
            this.txtDescReg.PasswordChar = '\0';
            this.txtDescReg.Property = "Descricao";
            this.txtDescReg.Size = new System.Drawing.Size(343, 21);
            this.txtDescReg.TabIndex = 9;
            // 
            // frmFuncoes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(562, 273);
            this.Name = "frmFuncoes";
            this.Controls.SetChildIndex(this.pnlEditor, 0);
            this.Controls.SetChildIndex(this.pnlGrid, 0);
            this.Controls.SetChildIndex(this.btnAjuda, 0);
            this.pnlEditor.ResumeLayout(false);
            this.pnlEditor.PerformLayout();
            this.pnlGrid.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


        internal NorviTro.CRIARLabel lblDescricao;
        internal NorviTro.CRIARTextBox criarTxtDescricao;
        internal NorviTro.CRIARLabel lblDescReg;
        internal NorviTro.CRIARTextBox txtDescReg;
    }
}
