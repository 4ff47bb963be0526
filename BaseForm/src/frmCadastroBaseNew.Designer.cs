using System;
using System.Drawing;
using System.Collections.Generic;

namespace BaseForm
{
    partial class frmCadastroBaseNew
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCadastroBaseNew));
            this.menu = new System.Windows.Forms.MenuStrip();
            this.novoTs = new System.Windows.Forms.ToolStripMenuItem();
            this.editarts = new System.Windows.Forms.ToolStripMenuItem();
            this.excluirts = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlEditor = new System.Windows.Forms.Panel();
            this.pnlLine = new System.Windows.Forms.Panel();
            this.btnNovo = new Elegant.Ui.Button();
            this.pnlAcao = new System.Windows.Forms.Panel();
            this.lblAcao = new Elegant.Ui.Label();
            this.btnFecharEditor = new Elegant.Ui.Button();
            this.btnExcluir = new Elegant.Ui.Button();
            this.btnSalvar = new Elegant.Ui.Button();
            this.pnlGrid = new System.Windows.Forms.Panel();
            this.grpagBase = new NorviTro.GridPaginacao();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnFechar = new Elegant.Ui.Button();
            this.btnImprimir = new Elegant.Ui.Button();
            this.ffs = new Elegant.Ui.FormFrameSkinner();
            this.menu.SuspendLayout();
            this.pnlEditor.SuspendLayout();
            this.pnlAcao.SuspendLayout();
            this.pnlGrid.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnAjuda
            // 
            this.btnAjuda.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAjuda.Location = new System.Drawing.Point(586, 1);
            this.btnAjuda.ScreenTip.Text = "F1 Ajuda";
            this.btnAjuda.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnAjuda.SmallImages.Images")))),
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnAjuda.SmallImages.Images1")))),
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnAjuda.SmallImages.Images2")))),
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnAjuda.SmallImages.Images3")))),
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnAjuda.SmallImages.Images4")))),
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnAjuda.SmallImages.Images5")))),
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnAjuda.SmallImages.Images6")))),
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnAjuda.SmallImages.Images7")))),
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnAjuda.SmallImages.Images8")))),
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnAjuda.SmallImages.Images9")))),
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnAjuda.SmallImages.Images10")))),
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnAjuda.SmallImages.Images11")))),
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnAjuda.SmallImages.Images12")))),
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnAjuda.SmallImages.Images13")))),
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnAjuda.SmallImages.Images14")))),
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnAjuda.SmallImages.Images15")))),
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnAjuda.SmallImages.Images16")))),
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnAjuda.SmallImages.Images17")))),
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnAjuda.SmallImages.Images18")))),
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnAjuda.SmallImages.Images19")))),
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnAjuda.SmallImages.Images20")))),
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnAjuda.SmallImages.Images21"))))});
            this.btnAjuda.TabIndex = 1;
            // 
            // menu
            // 
            this.menu.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.novoTs,
            this.editarts,
            this.excluirts});
            this.menu.Location = new System.Drawing.Point(0, 0);
            this.menu.Name = "menu";
            this.menu.ShowItemToolTips = true;
            this.menu.Size = new System.Drawing.Size(611, 24);
            this.menu.TabIndex = 0;
            this.menu.Text = "menuStrip1";
            // 
            // novoTs
            // 
            this.novoTs.AutoToolTip = true;
            this.novoTs.Name = "novoTs";
            this.novoTs.Size = new System.Drawing.Size(49, 20);
            this.novoTs.Text = "Novo";
            this.novoTs.ToolTipText = "<F6> Novo";
            // 
            // editarts
            // 
            this.editarts.Name = "editarts";
            this.editarts.Size = new System.Drawing.Size(51, 20);
            this.editarts.Text = "Editar";
            this.editarts.ToolTipText = "<F3> Editar";
            // 
            // excluirts
            // 
            this.excluirts.AutoToolTip = true;
            this.excluirts.Name = "excluirts";
            this.excluirts.Size = new System.Drawing.Size(56, 20);
            this.excluirts.Text = "Excluir";
            this.excluirts.ToolTipText = "<F8> Excluir";
            // 
            // pnlEditor
            // 
            this.pnlEditor.Controls.Add(this.pnlLine);
            this.pnlEditor.Controls.Add(this.btnNovo);
            this.pnlEditor.Controls.Add(this.pnlAcao);
            this.pnlEditor.Controls.Add(this.btnFecharEditor);
            this.pnlEditor.Controls.Add(this.btnExcluir);
            this.pnlEditor.Controls.Add(this.btnSalvar);
            this.pnlEditor.Location = new System.Drawing.Point(0, 24);
            this.pnlEditor.Name = "pnlEditor";
            this.pnlEditor.Size = new System.Drawing.Size(393, 246);
            this.pnlEditor.TabIndex = 1;
            this.pnlEditor.Visible = false;
            // 
            // pnlLine
            // 
            this.pnlLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlLine.BackColor = System.Drawing.Color.DimGray;
            this.pnlLine.Location = new System.Drawing.Point(7, 244);
            this.pnlLine.Name = "pnlLine";
            this.pnlLine.Size = new System.Drawing.Size(375, 1);
            this.pnlLine.TabIndex = 5;
            // 
            // btnNovo
            // 
            this.btnNovo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnNovo.Id = "bfa54667-5417-4197-8c83-932700630dd5";
            this.btnNovo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNovo.Location = new System.Drawing.Point(7, 219);
            this.btnNovo.Name = "btnNovo";
            this.btnNovo.ScreenTip.Caption = "<F6>";
            this.btnNovo.ScreenTip.Text = "Novo";
            this.btnNovo.Size = new System.Drawing.Size(75, 23);
            this.btnNovo.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnNovo.SmallImages.Images"))))});
            this.btnNovo.TabIndex = 1;
            this.btnNovo.Text = "Novo";
            // 
            // pnlAcao
            // 
            this.pnlAcao.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(207)))), ((int)(((byte)(207)))));
            this.pnlAcao.Controls.Add(this.lblAcao);
            this.pnlAcao.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlAcao.Location = new System.Drawing.Point(0, 0);
            this.pnlAcao.Name = "pnlAcao";
            this.pnlAcao.Size = new System.Drawing.Size(393, 25);
            this.pnlAcao.TabIndex = 0;
            // 
            // lblAcao
            // 
            this.lblAcao.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAcao.ForeColor = System.Drawing.Color.Black;
            this.lblAcao.Id = "1ddc93bc-e5da-4d2f-9eb4-a6cc1f09aa5d";
            this.lblAcao.Location = new System.Drawing.Point(13, 6);
            this.lblAcao.Name = "lblAcao";
            this.lblAcao.Size = new System.Drawing.Size(42, 13);
            this.lblAcao.TabIndex = 0;
            this.lblAcao.Text = "lblAcao";
            this.lblAcao.UseVisualThemeForForeground = false;
            // 
            // btnFecharEditor
            // 
            this.btnFecharEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFecharEditor.Id = "fff6d9e6-3c22-4963-a457-3ca4ac943add";
            this.btnFecharEditor.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFecharEditor.Location = new System.Drawing.Point(307, 219);
            this.btnFecharEditor.Name = "btnFecharEditor";
            this.btnFecharEditor.ScreenTip.Caption = "<Esc>";
            this.btnFecharEditor.ScreenTip.Text = "Voltar";
            this.btnFecharEditor.Size = new System.Drawing.Size(75, 23);
            this.btnFecharEditor.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnFecharEditor.SmallImages.Images"))))});
            this.btnFecharEditor.TabIndex = 4;
            this.btnFecharEditor.Text = "Voltar";
            // 
            // btnExcluir
            // 
            this.btnExcluir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnExcluir.Id = "0c66d017-6bc2-40f2-8d7b-00ba76f60688";
            this.btnExcluir.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExcluir.Location = new System.Drawing.Point(171, 219);
            this.btnExcluir.Name = "btnExcluir";
            this.btnExcluir.ScreenTip.Caption = "<F8>";
            this.btnExcluir.ScreenTip.Text = "Excluir";
            this.btnExcluir.Size = new System.Drawing.Size(75, 23);
            this.btnExcluir.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnExcluir.SmallImages.Images"))))});
            this.btnExcluir.TabIndex = 3;
            this.btnExcluir.Text = "Excluir";
            // 
            // btnSalvar
            // 
            this.btnSalvar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSalvar.Id = "6dac2086-3c16-4f0b-b173-1159090e1459";
            this.btnSalvar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSalvar.Location = new System.Drawing.Point(89, 219);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.ScreenTip.Caption = "<F2>";
            this.btnSalvar.ScreenTip.Text = "Salvar";
            this.btnSalvar.Size = new System.Drawing.Size(75, 23);
            this.btnSalvar.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnSalvar.SmallImages.Images"))))});
            this.btnSalvar.TabIndex = 2;
            this.btnSalvar.Text = "Salvar";
            // 
            // pnlGrid
            // 
            this.pnlGrid.Controls.Add(this.grpagBase);
            this.pnlGrid.Controls.Add(this.panel1);
            this.pnlGrid.Location = new System.Drawing.Point(399, 24);
            this.pnlGrid.Name = "pnlGrid";
            this.pnlGrid.Padding = new System.Windows.Forms.Padding(8, 15, 8, 8);
            this.pnlGrid.Size = new System.Drawing.Size(200, 246);
            this.pnlGrid.TabIndex = 0;
            this.pnlGrid.Visible = false;
            // 
            // grpagBase
            // 
            this.grpagBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpagBase.FieldInativacao = null;
            this.grpagBase.FieldPk = null;
            this.grpagBase.id_programa = 0;
            this.grpagBase.id_usuario = 0;
            this.grpagBase.Imprimir = false;
            this.grpagBase.IncluiInativos = false;
            this.grpagBase.IndiceColunaInicial = 0;
            this.grpagBase.Location = new System.Drawing.Point(8, 15);
            this.grpagBase.MQuery = null;
            this.grpagBase.Name = "grpagBase";
            this.grpagBase.RegistrosPorPagina = 0;
            this.grpagBase.Size = new System.Drawing.Size(184, 196);
            this.grpagBase.TabIndex = 0;
            this.grpagBase.Table = null;
            this.grpagBase.TipoRestricaoAdicional = default(BLBase.TiposCompQuery);
            this.grpagBase.UnicoFiltro = true;
            this.grpagBase.Zebrar = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnFechar);
            this.panel1.Controls.Add(this.btnImprimir);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(8, 211);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.panel1.Size = new System.Drawing.Size(184, 27);
            this.panel1.TabIndex = 1;
            // 
            // btnFechar
            // 
            this.btnFechar.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnFechar.Id = "745326d7-9f44-4c1b-9fa2-a553c71f4ddf";
            this.btnFechar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFechar.Location = new System.Drawing.Point(109, 6);
            this.btnFechar.Name = "btnFechar";
            this.btnFechar.ScreenTip.Caption = "<Esc>";
            this.btnFechar.ScreenTip.Text = "Fechar";
            this.btnFechar.Size = new System.Drawing.Size(75, 21);
            this.btnFechar.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnFechar.SmallImages.Images"))))});
            this.btnFechar.TabIndex = 0;
            this.btnFechar.Text = "Fechar";
            // 
            // btnImprimir
            // 
            // The screens set its image and tip; the grid's own button prints the listing.
            this.btnImprimir.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new System.Drawing.Size(75, 21);
            this.btnImprimir.Text = "Imprimir";
            this.btnImprimir.Visible = false;
            // 
            // ffs
            // 
            this.ffs.Form = this;
            // 
            // frmCadastroBaseNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(611, 270);
            this.Controls.Add(this.pnlGrid);
            this.Controls.Add(this.pnlEditor);
            this.Controls.Add(this.menu);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MainMenuStrip = this.menu;
            this.MinimizeBox = false;
            this.Name = "frmCadastroBaseNew";
            this.ShowIcon = false;
            this.Load += new System.EventHandler(this.frmCadastroBaseNew_Load);
            this.Controls.SetChildIndex(this.menu, 0);
            this.Controls.SetChildIndex(this.pnlEditor, 0);
            this.Controls.SetChildIndex(this.pnlGrid, 0);
            this.Controls.SetChildIndex(this.btnAjuda, 0);
            this.menu.ResumeLayout(false);
            this.menu.PerformLayout();
            this.pnlEditor.ResumeLayout(false);
            this.pnlAcao.ResumeLayout(false);
            this.pnlAcao.PerformLayout();
            this.pnlGrid.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.Panel pnlEditor;
        public System.Windows.Forms.Panel pnlGrid;
        public Elegant.Ui.Button btnFecharEditor;
        public Elegant.Ui.Button btnExcluir;
        public Elegant.Ui.Button btnSalvar;
        public Elegant.Ui.Button btnFechar;
        public Elegant.Ui.Button btnImprimir;
        internal System.Windows.Forms.ToolStripMenuItem novoTs;
        internal System.Windows.Forms.ToolStripMenuItem editarts;
        internal System.Windows.Forms.ToolStripMenuItem excluirts;
        internal System.Windows.Forms.MenuStrip menu;
        private System.Windows.Forms.Panel panel1;
        internal System.Windows.Forms.Panel pnlAcao;
        internal Elegant.Ui.Label lblAcao;
        private Elegant.Ui.FormFrameSkinner ffs;
        public Elegant.Ui.Button btnNovo;
        public NorviTro.GridPaginacao grpagBase;
        internal System.Windows.Forms.Panel pnlLine;
    }
}
