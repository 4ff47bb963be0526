namespace VeiculosModelos
{
    partial class frmVeiculosModelos
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmVeiculosModelos));
            this.lblDescricao = new NorviTro.CRIARLabel();
            this.txtDescricao = new NorviTro.CRIARTextBox();
            this.cmbMarca = new NorviTro.CRIARComboBoxNew();
            this.lblMarca = new NorviTro.CRIARLabel();
            this.cmbSegmento = new NorviTro.CRIARComboBoxNew();
            this.lblSegmento = new NorviTro.CRIARLabel();
            this.pnlEditor.SuspendLayout();
            this.pnlGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlEditor
            // 
            this.pnlEditor.Controls.Add(this.lblDescricao);
            this.pnlEditor.Controls.Add(this.cmbSegmento);
            this.pnlEditor.Controls.Add(this.lblSegmento);
            this.pnlEditor.Controls.Add(this.cmbMarca);
            this.pnlEditor.Controls.Add(this.lblMarca);
            this.pnlEditor.Controls.Add(this.txtDescricao);
            this.pnlEditor.Size = new System.Drawing.Size(540, 246);
            this.pnlEditor.Controls.SetChildIndex(this.btnNovo, 0);
            this.pnlEditor.Controls.SetChildIndex(this.btnSalvar, 0);
            this.pnlEditor.Controls.SetChildIndex(this.txtDescricao, 0);
            this.pnlEditor.Controls.SetChildIndex(this.btnExcluir, 0);
            this.pnlEditor.Controls.SetChildIndex(this.lblMarca, 0);
            this.pnlEditor.Controls.SetChildIndex(this.cmbMarca, 0);
            this.pnlEditor.Controls.SetChildIndex(this.lblSegmento, 0);
            this.pnlEditor.Controls.SetChildIndex(this.cmbSegmento, 0);
            this.pnlEditor.Controls.SetChildIndex(this.btnFecharEditor, 0);
            this.pnlEditor.Controls.SetChildIndex(this.lblDescricao, 0);
            // 
            // btnFecharEditor
            // 
            this.btnFecharEditor.Image = ((System.Drawing.Image)(resources.GetObject("btnFecharEditor.Image")));
            this.btnFecharEditor.Location = new System.Drawing.Point(454, 219);
            // 
            // btnExcluir
            // 
            this.btnExcluir.Image = ((System.Drawing.Image)(resources.GetObject("btnExcluir.Image")));
            this.btnExcluir.Location = new System.Drawing.Point(175, 219);
            // 
            // btnSalvar
            // 
            this.btnSalvar.Image = ((System.Drawing.Image)(resources.GetObject("btnSalvar.Image")));
            this.btnSalvar.Location = new System.Drawing.Point(93, 219);
            // 
            // btnFechar
            // 
            this.btnFechar.Image = ((System.Drawing.Image)(resources.GetObject("btnFechar.Image")));
            // 
            // btnNovo
            // 
            this.btnNovo.Location = new System.Drawing.Point(10, 219);
            // 
            // btnImprimir
            // 
            this.btnImprimir.Image = ((System.Drawing.Image)(resources.GetObject("btnImprimir.Image")));
            // 
            // grpagBase
            // 
            this.grpagBase.Imprimir = true;
            this.grpagBase.UnicoFiltro = true;
            // 
            // lblDescricao
            // 
            this.lblDescricao.AutoSize = true;
            this.lblDescricao.Id = null;
            this.lblDescricao.Location = new System.Drawing.Point(10, 28);
            this.lblDescricao.Name = "lblDescricao";
            this.lblDescricao.Size = new System.Drawing.Size(55, 13);
            this.lblDescricao.TabIndex = 7;
            this.lblDescricao.Text = "Descrição";
            this.lblDescricao.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblDescricao.UseVisualThemeForBackground = false;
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
            this.txtDescricao.Location = new System.Drawing.Point(10, 44);
            this.txtDescricao.MaxLength = 30;
            this.txtDescricao.Multiline = false;
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.Obrigatorio = true;
            this.txtDescricao.PasswordChar = '\0';
            this.txtDescricao.Property = "Descricao";
            this.txtDescricao.Size = new System.Drawing.Size(424, 23);
            this.txtDescricao.TabIndex = 8;
            this.txtDescricao.TamanhoPadrao = true;
            // 
            // cmbMarca
            // 
            this.cmbMarca.frmAdicionar = "VeiculosFabricantes.frmVeiculosFabricantes,VeiculosFabricantes";
            this.cmbMarca.Location = new System.Drawing.Point(11, 99);
            this.cmbMarca.Name = "cmbMarca";
            this.cmbMarca.Obrigatorio = true;
            this.cmbMarca.Property = "fabricante";
            this.cmbMarca.Size = new System.Drawing.Size(423, 23);
            this.cmbMarca.TabIndex = 47;
            this.cmbMarca.TamanhoPadrao = true;
            // 
            // lblMarca
            // 
            this.lblMarca.AutoSize = true;
            this.lblMarca.Id = null;
            this.lblMarca.Location = new System.Drawing.Point(11, 83);
            this.lblMarca.Name = "lblMarca";
            this.lblMarca.Size = new System.Drawing.Size(57, 13);
            this.lblMarca.TabIndex = 46;
            this.lblMarca.Text = "Fabricante";
            this.lblMarca.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblMarca.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.lblMarca.UseVisualThemeForBackground = false;
            // 
            // cmbSegmento
            // 
            this.cmbSegmento.frmAdicionar = "VeiculosSegmentos.frmVeiculosSegmentos,VeiculosSegmentos";
            this.cmbSegmento.Location = new System.Drawing.Point(11, 153);
            this.cmbSegmento.Name = "cmbSegmento";
            this.cmbSegmento.Obrigatorio = true;
            this.cmbSegmento.Property = "segmento";
            this.cmbSegmento.Size = new System.Drawing.Size(423, 23);
            this.cmbSegmento.TabIndex = 49;
            this.cmbSegmento.TamanhoPadrao = true;
            // 
            // lblSegmento
            // 
            this.lblSegmento.AutoSize = true;
            this.lblSegmento.Id = null;
            this.lblSegmento.Location = new System.Drawing.Point(11, 137);
            this.lblSegmento.Name = "lblSegmento";
            this.lblSegmento.Size = new System.Drawing.Size(55, 13);
            this.lblSegmento.TabIndex = 48;
            this.lblSegmento.Text = "Segmento";
            this.lblSegmento.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblSegmento.UseVisualThemeForBackground = false;
            // 
            // frmVeiculosModelos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(541, 276);
            this.Name = "frmVeiculosModelos";
            this.pnlEditor.ResumeLayout(false);
            this.pnlEditor.PerformLayout();
            this.pnlGrid.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private NorviTro.CRIARLabel lblDescricao;
        internal NorviTro.CRIARTextBox txtDescricao;
        internal NorviTro.CRIARComboBoxNew cmbSegmento;
        private NorviTro.CRIARLabel lblSegmento;
        internal NorviTro.CRIARComboBoxNew cmbMarca;
        private NorviTro.CRIARLabel lblMarca;
    }
}
