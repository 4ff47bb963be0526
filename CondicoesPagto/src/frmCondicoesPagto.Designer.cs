namespace CondicoesPagto
{
    partial class frmCondicoesPagto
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

        #region Código gerado pelo Designer do Windows Form

        /// <summary> 
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCondicoesPagto));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.txtDescricao = new NorviTro.CRIARTextBox();
            this.lblDescricao = new NorviTro.CRIARLabel();
            this.grpParcelas = new System.Windows.Forms.GroupBox();
            this.btnRemoverParcela = new System.Windows.Forms.Button();
            this.btnAddParcela = new System.Windows.Forms.Button();
            this.mskDiasParaPagamento = new NorviTro.CRIARMaskEdit();
            this.lblDiasParaPagamento = new NorviTro.CRIARLabel();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.clnNumeroDaParcela = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clnDias = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bsGridParcela = new System.Windows.Forms.BindingSource(this.components);
            this.txtQtdTotalParcelas = new NorviTro.CRIARTextBox();
            this.lblQtdParcelas = new NorviTro.CRIARLabel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.chkPadrao = new System.Windows.Forms.CheckBox();
            this.pnlEditor.SuspendLayout();
            this.pnlGrid.SuspendLayout();
            this.grpParcelas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsGridParcela)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlEditor
            // 
            this.pnlEditor.Controls.Add(this.chkPadrao);
            this.pnlEditor.Controls.Add(this.grpParcelas);
            this.pnlEditor.Controls.Add(this.lblDescricao);
            this.pnlEditor.Controls.Add(this.lblQtdParcelas);
            this.pnlEditor.Controls.Add(this.txtQtdTotalParcelas);
            this.pnlEditor.Controls.Add(this.txtDescricao);
            this.pnlEditor.Size = new System.Drawing.Size(565, 337);
            this.pnlEditor.Controls.SetChildIndex(this.btnNovo, 0);
            this.pnlEditor.Controls.SetChildIndex(this.txtDescricao, 0);
            this.pnlEditor.Controls.SetChildIndex(this.txtQtdTotalParcelas, 0);
            this.pnlEditor.Controls.SetChildIndex(this.lblQtdParcelas, 0);
            this.pnlEditor.Controls.SetChildIndex(this.lblDescricao, 0);
            this.pnlEditor.Controls.SetChildIndex(this.grpParcelas, 0);
            this.pnlEditor.Controls.SetChildIndex(this.btnSalvar, 0);
            this.pnlEditor.Controls.SetChildIndex(this.btnExcluir, 0);
            this.pnlEditor.Controls.SetChildIndex(this.btnFecharEditor, 0);
            this.pnlEditor.Controls.SetChildIndex(this.chkPadrao, 0);
            // 
            // pnlGrid
            // 
            this.pnlGrid.Size = new System.Drawing.Size(200, 83);
            this.pnlGrid.TabIndex = 1;
            // 
            // btnFecharEditor
            // 
            this.btnFecharEditor.Image = ((System.Drawing.Image)(resources.GetObject("btnFecharEditor.Image")));
            this.btnFecharEditor.Location = new System.Drawing.Point(479, 310);
            this.btnFecharEditor.TabIndex = 3;
            // 
            // btnExcluir
            // 
            this.btnExcluir.Image = ((System.Drawing.Image)(resources.GetObject("btnExcluir.Image")));
            this.btnExcluir.Location = new System.Drawing.Point(170, 310);
            this.btnExcluir.TabIndex = 2;
            // 
            // btnSalvar
            // 
            this.btnSalvar.Location = new System.Drawing.Point(88, 310);
            this.btnSalvar.TabIndex = 1;
            // 
            // btnNovo
            // 
            this.btnNovo.Location = new System.Drawing.Point(7, 310);
            this.btnNovo.TabIndex = 0;
            // 
            // grpagBase
            // 
            this.grpagBase.Imprimir = true;
            this.grpagBase.Size = new System.Drawing.Size(184, 33);
            this.grpagBase.UnicoFiltro = true;
            // 
            // btnAjuda
            // 
            this.btnAjuda.Image = ((System.Drawing.Image)(resources.GetObject("btnAjuda.Image")));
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
            this.txtDescricao.Location = new System.Drawing.Point(13, 60);
            this.txtDescricao.MaxLength = 50;
            this.txtDescricao.Multiline = false;
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.Obrigatorio = true;
            this.txtDescricao.PasswordChar = '\0';
            this.txtDescricao.Property = "descricao";
            this.txtDescricao.Size = new System.Drawing.Size(533, 23);
            this.txtDescricao.TabIndex = 6;
            this.txtDescricao.TamanhoPadrao = true;
            // 
            // lblDescricao
            // 
            this.lblDescricao.AutoSize = true;
            this.lblDescricao.Id = null;
            this.lblDescricao.Location = new System.Drawing.Point(13, 41);
            this.lblDescricao.Name = "lblDescricao";
            this.lblDescricao.Size = new System.Drawing.Size(55, 13);
            this.lblDescricao.TabIndex = 5;
            this.lblDescricao.Text = "Descrição";
            this.lblDescricao.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblDescricao.UseVisualThemeForBackground = false;
            // 
            // grpParcelas
            // 
            this.grpParcelas.Controls.Add(this.btnRemoverParcela);
            this.grpParcelas.Controls.Add(this.btnAddParcela);
            this.grpParcelas.Controls.Add(this.mskDiasParaPagamento);
            this.grpParcelas.Controls.Add(this.lblDiasParaPagamento);
            this.grpParcelas.Controls.Add(this.dataGridView1);
            this.grpParcelas.ForeColor = System.Drawing.Color.Black;
            this.grpParcelas.Location = new System.Drawing.Point(13, 99);
            this.grpParcelas.Name = "grpParcelas";
            this.grpParcelas.Size = new System.Drawing.Size(388, 186);
            this.grpParcelas.TabIndex = 7;
            this.grpParcelas.TabStop = false;
            this.grpParcelas.Text = "Parcelas";
            // 
            // btnRemoverParcela
            // 
            this.btnRemoverParcela.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRemoverParcela.BackgroundImage")));
            this.btnRemoverParcela.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRemoverParcela.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRemoverParcela.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnRemoverParcela.FlatAppearance.BorderSize = 0;
            this.btnRemoverParcela.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnRemoverParcela.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnRemoverParcela.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRemoverParcela.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRemoverParcela.Location = new System.Drawing.Point(143, 35);
            this.btnRemoverParcela.Name = "btnRemoverParcela";
            this.btnRemoverParcela.Size = new System.Drawing.Size(16, 16);
            this.btnRemoverParcela.TabIndex = 6;
            this.toolTip1.SetToolTip(this.btnRemoverParcela, "Remover");
            this.btnRemoverParcela.UseVisualStyleBackColor = true;
            // 
            // btnAddParcela
            // 
            this.btnAddParcela.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAddParcela.BackgroundImage")));
            this.btnAddParcela.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAddParcela.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddParcela.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnAddParcela.FlatAppearance.BorderSize = 0;
            this.btnAddParcela.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnAddParcela.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnAddParcela.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddParcela.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAddParcela.Location = new System.Drawing.Point(118, 35);
            this.btnAddParcela.Name = "btnAddParcela";
            this.btnAddParcela.Size = new System.Drawing.Size(16, 16);
            this.btnAddParcela.TabIndex = 5;
            this.toolTip1.SetToolTip(this.btnAddParcela, "Adicionar");
            this.btnAddParcela.UseVisualStyleBackColor = true;
            this.btnAddParcela.Click += new System.EventHandler(this.btnNovoContato_Click);
            // 
            // mskDiasParaPagamento
            // 
            this.mskDiasParaPagamento.AllowPromptAsInput = true;
            this.mskDiasParaPagamento.BackColor = System.Drawing.Color.White;
            this.mskDiasParaPagamento.Calendario = false;
            this.mskDiasParaPagamento.CorDaBorda = System.Drawing.Color.Black;
            this.mskDiasParaPagamento.Culture = new System.Globalization.CultureInfo("en-US");
            this.mskDiasParaPagamento.HidePromptOnLeave = false;
            this.mskDiasParaPagamento.Id = null;
            this.mskDiasParaPagamento.IsPassword = false;
            this.mskDiasParaPagamento.Location = new System.Drawing.Point(11, 33);
            this.mskDiasParaPagamento.Mascara = "999999999";
            this.mskDiasParaPagamento.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.mskDiasParaPagamento.mTextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.mskDiasParaPagamento.Name = "mskDiasParaPagamento";
            this.mskDiasParaPagamento.Obrigatorio = true;
            this.mskDiasParaPagamento.PermiteEspacos = true;
            this.mskDiasParaPagamento.PromptChar = ' ';
            this.mskDiasParaPagamento.Property = null;
            this.mskDiasParaPagamento.Size = new System.Drawing.Size(99, 22);
            this.mskDiasParaPagamento.SoNumeros = false;
            this.mskDiasParaPagamento.TabIndex = 1;
            this.mskDiasParaPagamento.TamanhoPadrao = true;
            this.mskDiasParaPagamento.UsePassowrd = false;
            // 
            // lblDiasParaPagamento
            // 
            this.lblDiasParaPagamento.AutoSize = true;
            this.lblDiasParaPagamento.Id = null;
            this.lblDiasParaPagamento.Location = new System.Drawing.Point(11, 16);
            this.lblDiasParaPagamento.Name = "lblDiasParaPagamento";
            this.lblDiasParaPagamento.Size = new System.Drawing.Size(108, 13);
            this.lblDiasParaPagamento.TabIndex = 0;
            this.lblDiasParaPagamento.Text = "Dias para pagamento";
            this.lblDiasParaPagamento.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblDiasParaPagamento.UseVisualThemeForBackground = false;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToOrderColumns = true;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clnNumeroDaParcela,
            this.clnDias});
            this.dataGridView1.DataSource = this.bsGridParcela;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.GridColor = System.Drawing.SystemColors.AppWorkspace;
            this.dataGridView1.Location = new System.Drawing.Point(11, 63);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.DarkRed;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(371, 113);
            this.dataGridView1.TabIndex = 3;
            // 
            // clnNumeroDaParcela
            // 
            this.clnNumeroDaParcela.DataPropertyName = "NumeroParcela";
            this.clnNumeroDaParcela.HeaderText = "Número";
            this.clnNumeroDaParcela.Name = "clnNumeroDaParcela";
            this.clnNumeroDaParcela.ReadOnly = true;
            // 
            // clnDias
            // 
            this.clnDias.DataPropertyName = "QuantidadeDias";
            this.clnDias.HeaderText = "Quantidade de dias";
            this.clnDias.Name = "clnDias";
            this.clnDias.ReadOnly = true;
            // 
            // txtQtdTotalParcelas
            // 
            this.txtQtdTotalParcelas.AcceptsReturn = false;
            this.txtQtdTotalParcelas.AllTextSelect = false;
            this.txtQtdTotalParcelas.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtQtdTotalParcelas.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.txtQtdTotalParcelas.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtQtdTotalParcelas.CorDaBorda = System.Drawing.Color.Black;
            this.txtQtdTotalParcelas.Enabled = false;
            this.txtQtdTotalParcelas.Id = null;
            this.txtQtdTotalParcelas.IsPassword = false;
            this.txtQtdTotalParcelas.isReadOnly = true;
            this.txtQtdTotalParcelas.Location = new System.Drawing.Point(410, 115);
            this.txtQtdTotalParcelas.MaxLength = 9;
            this.txtQtdTotalParcelas.Multiline = false;
            this.txtQtdTotalParcelas.Name = "txtQtdTotalParcelas";
            this.txtQtdTotalParcelas.Obrigatorio = false;
            this.txtQtdTotalParcelas.PasswordChar = '\0';
            this.txtQtdTotalParcelas.Property = "parcelas";
            this.txtQtdTotalParcelas.Size = new System.Drawing.Size(70, 23);
            this.txtQtdTotalParcelas.TabIndex = 9;
            this.txtQtdTotalParcelas.TamanhoPadrao = true;
            // 
            // lblQtdParcelas
            // 
            this.lblQtdParcelas.AutoSize = true;
            this.lblQtdParcelas.Id = null;
            this.lblQtdParcelas.Location = new System.Drawing.Point(410, 96);
            this.lblQtdParcelas.Name = "lblQtdParcelas";
            this.lblQtdParcelas.Size = new System.Drawing.Size(143, 13);
            this.lblQtdParcelas.TabIndex = 8;
            this.lblQtdParcelas.Text = "Quantidade total de parcelas";
            this.lblQtdParcelas.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblQtdParcelas.UseVisualThemeForBackground = false;
            // 
            // chkPadrao
            // 
            this.chkPadrao.AutoSize = true;
            this.chkPadrao.Location = new System.Drawing.Point(413, 149);
            this.chkPadrao.Name = "chkPadrao";
            this.chkPadrao.Size = new System.Drawing.Size(60, 17);
            this.chkPadrao.TabIndex = 11;
            this.chkPadrao.Text = "Padrão";
            this.toolTip1.SetToolTip(this.chkPadrao, "Será utilizado a condição de pagamento padrão em lugares como controle de veícul" +
                    "os.");
            this.chkPadrao.UseVisualStyleBackColor = true;
            // 
            // frmCondicoesPagto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(565, 362);
            this.Name = "frmCondicoesPagto";
            this.pnlEditor.ResumeLayout(false);
            this.pnlEditor.PerformLayout();
            this.pnlGrid.ResumeLayout(false);
            this.grpParcelas.ResumeLayout(false);
            this.grpParcelas.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsGridParcela)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private NorviTro.CRIARLabel lblDescricao;
        internal NorviTro.CRIARTextBox txtDescricao;
        private NorviTro.CRIARLabel lblQtdParcelas;
        private System.Windows.Forms.GroupBox grpParcelas;
        private System.Windows.Forms.DataGridView dataGridView1;
        internal System.Windows.Forms.BindingSource bsGridParcela;
        internal NorviTro.CRIARTextBox txtQtdTotalParcelas;
        internal NorviTro.CRIARMaskEdit mskDiasParaPagamento;
private NorviTro.CRIARLabel lblDiasParaPagamento;
private System.Windows.Forms.DataGridViewTextBoxColumn clnNumeroDaParcela;
private System.Windows.Forms.DataGridViewTextBoxColumn clnDias;
        internal System.Windows.Forms.Button btnRemoverParcela;
        internal System.Windows.Forms.Button btnAddParcela;
        private System.Windows.Forms.ToolTip toolTip1;
        public System.Windows.Forms.CheckBox chkPadrao;
    }
}
