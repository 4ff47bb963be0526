#pragma warning disable 1591

namespace AgendaExames
{
    partial class frmAgendaExames
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAgendaExames));
            this.mskDataExame = new NorviTro.CRIARMaskEdit();
            this.lblDataExame = new NorviTro.CRIARLabel();
            this.cboCategoria = new NorviTro.CRIARComboBox();
            this.lblCategoria = new NorviTro.CRIARLabel();
            this.lblMunicipio = new NorviTro.CRIARLabel();
            this.loaderForeignNewMunicipios = new ListaPesquisas.LoaderForeignNew();
            this.lblLocalExame = new NorviTro.CRIARLabel();
            this.cboLocalExame = new NorviTro.CRIARComboBoxNew();
            this.lblHorario = new NorviTro.CRIARLabel();
            this.mskHorarioExame = new NorviTro.CRIARMaskEdit();
            this.pnlTipoExame = new System.Windows.Forms.Panel();
            this.rdbPratico = new System.Windows.Forms.RadioButton();
            this.rdbTeorico = new System.Windows.Forms.RadioButton();
            this.lblTipoExame = new NorviTro.CRIARLabel();
            this.dtgHorarios = new System.Windows.Forms.DataGridView();
            this.colId_exames = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colId_exames_horarios = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHoraExame = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCategoria = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colExamesMarcados = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnRemoveHorario = new System.Windows.Forms.Button();
            this.btnNovoHorario = new System.Windows.Forms.Button();
            this.bsHorarios = new System.Windows.Forms.BindingSource(this.components);
            this.pnlEditor.SuspendLayout();
            this.pnlGrid.SuspendLayout();
            this.pnlTipoExame.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgHorarios)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsHorarios)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlEditor
            // 
            this.pnlEditor.Controls.Add(this.btnRemoveHorario);
            this.pnlEditor.Controls.Add(this.btnNovoHorario);
            this.pnlEditor.Controls.Add(this.dtgHorarios);
            this.pnlEditor.Controls.Add(this.lblMunicipio);
            this.pnlEditor.Controls.Add(this.loaderForeignNewMunicipios);
            this.pnlEditor.Controls.Add(this.mskDataExame);
            this.pnlEditor.Controls.Add(this.mskHorarioExame);
            this.pnlEditor.Controls.Add(this.lblHorario);
            this.pnlEditor.Controls.Add(this.lblDataExame);
            this.pnlEditor.Controls.Add(this.cboCategoria);
            this.pnlEditor.Controls.Add(this.cboLocalExame);
            this.pnlEditor.Controls.Add(this.pnlTipoExame);
            this.pnlEditor.Controls.Add(this.lblLocalExame);
            this.pnlEditor.Controls.Add(this.lblCategoria);
            this.pnlEditor.Controls.Add(this.lblTipoExame);
            this.pnlEditor.Size = new System.Drawing.Size(538, 323);
            this.pnlEditor.Controls.SetChildIndex(this.lblTipoExame, 0);
            this.pnlEditor.Controls.SetChildIndex(this.lblCategoria, 0);
            this.pnlEditor.Controls.SetChildIndex(this.lblLocalExame, 0);
            this.pnlEditor.Controls.SetChildIndex(this.pnlTipoExame, 0);
            this.pnlEditor.Controls.SetChildIndex(this.cboLocalExame, 0);
            this.pnlEditor.Controls.SetChildIndex(this.cboCategoria, 0);
            this.pnlEditor.Controls.SetChildIndex(this.lblDataExame, 0);
            this.pnlEditor.Controls.SetChildIndex(this.lblHorario, 0);
            this.pnlEditor.Controls.SetChildIndex(this.mskHorarioExame, 0);
            this.pnlEditor.Controls.SetChildIndex(this.mskDataExame, 0);
            this.pnlEditor.Controls.SetChildIndex(this.loaderForeignNewMunicipios, 0);
            this.pnlEditor.Controls.SetChildIndex(this.lblMunicipio, 0);
            this.pnlEditor.Controls.SetChildIndex(this.btnSalvar, 0);
            this.pnlEditor.Controls.SetChildIndex(this.btnExcluir, 0);
            this.pnlEditor.Controls.SetChildIndex(this.btnFecharEditor, 0);
            this.pnlEditor.Controls.SetChildIndex(this.btnNovo, 0);
            this.pnlEditor.Controls.SetChildIndex(this.dtgHorarios, 0);
            this.pnlEditor.Controls.SetChildIndex(this.btnNovoHorario, 0);
            this.pnlEditor.Controls.SetChildIndex(this.btnRemoveHorario, 0);
            // 
            // pnlGrid
            // 
            this.pnlGrid.Location = new System.Drawing.Point(399, 30);
            this.pnlGrid.Size = new System.Drawing.Size(200, 240);
            // 
            // btnFecharEditor
            // 
            this.btnFecharEditor.Image = ((System.Drawing.Image)(resources.GetObject("btnFecharEditor.Image")));
            this.btnFecharEditor.Location = new System.Drawing.Point(452, 296);
            // 
            // btnExcluir
            // 
            this.btnExcluir.Image = ((System.Drawing.Image)(resources.GetObject("btnExcluir.Image")));
            this.btnExcluir.Location = new System.Drawing.Point(171, 296);
            // 
            // btnSalvar
            // 
            this.btnSalvar.Image = ((System.Drawing.Image)(resources.GetObject("btnSalvar.Image")));
            this.btnSalvar.Location = new System.Drawing.Point(89, 296);
            // 
            // btnFechar
            // 
            this.btnFechar.Image = ((System.Drawing.Image)(resources.GetObject("btnFechar.Image")));
            // 
            // btnNovo
            // 
            this.btnNovo.Image = ((System.Drawing.Image)(resources.GetObject("btnNovo.Image")));
            this.btnNovo.Location = new System.Drawing.Point(7, 296);
            // 
            // btnImprimir
            // 
            this.btnImprimir.Image = ((System.Drawing.Image)(resources.GetObject("btnImprimir.Image")));
            // 
            // grpagBase
            // 
            this.grpagBase.Imprimir = true;
            this.grpagBase.Size = new System.Drawing.Size(184, 190);
            this.grpagBase.UnicoFiltro = true;
            // 
            // mskDataExame
            // 
            this.mskDataExame.AllowPromptAsInput = true;
            this.mskDataExame.BackColor = System.Drawing.Color.Transparent;
            this.mskDataExame.Calendario = true;
            this.mskDataExame.CorDaBorda = System.Drawing.Color.Black;
            this.mskDataExame.Culture = new System.Globalization.CultureInfo("en-US");
            this.mskDataExame.HidePromptOnLeave = false;
            this.mskDataExame.Id = null;
            this.mskDataExame.IsPassword = false;
            this.mskDataExame.Location = new System.Drawing.Point(10, 45);
            this.mskDataExame.Mascara = "99/99/9999";
            this.mskDataExame.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.mskDataExame.mTextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.mskDataExame.Name = "mskDataExame";
            this.mskDataExame.Obrigatorio = true;
            this.mskDataExame.PermiteEspacos = true;
            this.mskDataExame.PromptChar = '_';
            this.mskDataExame.Property = "Data_Exame";
            this.mskDataExame.Size = new System.Drawing.Size(93, 22);
            this.mskDataExame.SoNumeros = false;
            this.mskDataExame.TabIndex = 6;
            this.mskDataExame.TamanhoPadrao = true;
            this.mskDataExame.UsePassowrd = false;
            // 
            // lblDataExame
            // 
            this.lblDataExame.AutoSize = true;
            this.lblDataExame.ForeColor = System.Drawing.Color.Black;
            this.lblDataExame.Id = null;
            this.lblDataExame.Location = new System.Drawing.Point(10, 28);
            this.lblDataExame.Name = "lblDataExame";
            this.lblDataExame.Size = new System.Drawing.Size(65, 13);
            this.lblDataExame.TabIndex = 5;
            this.lblDataExame.Text = "Data Exame";
            this.lblDataExame.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblDataExame.UseVisualThemeForBackground = false;
            // 
            // cboCategoria
            // 
            this.cboCategoria.BackColor = System.Drawing.Color.Transparent;
            this.cboCategoria.Id = null;
            this.cboCategoria.Location = new System.Drawing.Point(442, 45);
            this.cboCategoria.Name = "cboCategoria";
            this.cboCategoria.Obrigatorio = true;
            this.cboCategoria.Property = "Categoria";
            this.cboCategoria.Size = new System.Drawing.Size(78, 23);
            this.cboCategoria.TabIndex = 10;
            this.cboCategoria.TamanhoPadrao = true;
            // 
            // lblCategoria
            // 
            this.lblCategoria.AutoSize = true;
            this.lblCategoria.ForeColor = System.Drawing.Color.Black;
            this.lblCategoria.Id = null;
            this.lblCategoria.Location = new System.Drawing.Point(442, 28);
            this.lblCategoria.Name = "lblCategoria";
            this.lblCategoria.Size = new System.Drawing.Size(52, 13);
            this.lblCategoria.TabIndex = 9;
            this.lblCategoria.Text = "Categoria";
            this.lblCategoria.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblCategoria.UseVisualThemeForBackground = false;
            // 
            // lblMunicipio
            // 
            this.lblMunicipio.AutoSize = true;
            this.lblMunicipio.ForeColor = System.Drawing.Color.Black;
            this.lblMunicipio.Id = null;
            this.lblMunicipio.Location = new System.Drawing.Point(10, 71);
            this.lblMunicipio.Name = "lblMunicipio";
            this.lblMunicipio.Size = new System.Drawing.Size(54, 13);
            this.lblMunicipio.TabIndex = 11;
            this.lblMunicipio.Text = "Município";
            this.lblMunicipio.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblMunicipio.UseVisualThemeForBackground = false;
            // 
            // loaderForeignNewMunicipios
            // 
            this.loaderForeignNewMunicipios.ConfigPesquisa = null;
            this.loaderForeignNewMunicipios.frmAdicionar = "";
            this.loaderForeignNewMunicipios.Location = new System.Drawing.Point(9, 88);
            this.loaderForeignNewMunicipios.Name = "loaderForeignNewMunicipios";
            this.loaderForeignNewMunicipios.Obrigatorio = true;
            this.loaderForeignNewMunicipios.Property = "Municipio";
            this.loaderForeignNewMunicipios.Size = new System.Drawing.Size(270, 21);
            this.loaderForeignNewMunicipios.TabIndex = 12;
            // 
            // lblLocalExame
            // 
            this.lblLocalExame.AutoSize = true;
            this.lblLocalExame.ForeColor = System.Drawing.Color.Black;
            this.lblLocalExame.Id = null;
            this.lblLocalExame.Location = new System.Drawing.Point(347, 72);
            this.lblLocalExame.Name = "lblLocalExame";
            this.lblLocalExame.Size = new System.Drawing.Size(68, 13);
            this.lblLocalExame.TabIndex = 13;
            this.lblLocalExame.Text = "Local Exame";
            this.lblLocalExame.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblLocalExame.UseVisualThemeForBackground = false;
            // 
            // cboLocalExame
            // 
            this.cboLocalExame.Enabled = false;
            this.cboLocalExame.frmAdicionar = "LocaisExames.frmLocaisExames,LocaisExames";
            this.cboLocalExame.Location = new System.Drawing.Point(347, 88);
            this.cboLocalExame.Name = "cboLocalExame";
            this.cboLocalExame.Obrigatorio = true;
            this.cboLocalExame.Property = "Local_Exame";
            this.cboLocalExame.Size = new System.Drawing.Size(173, 23);
            this.cboLocalExame.TabIndex = 14;
            this.cboLocalExame.TamanhoPadrao = true;
            // 
            // lblHorario
            // 
            this.lblHorario.AutoSize = true;
            this.lblHorario.ForeColor = System.Drawing.Color.Black;
            this.lblHorario.Id = null;
            this.lblHorario.Location = new System.Drawing.Point(10, 114);
            this.lblHorario.Name = "lblHorario";
            this.lblHorario.Size = new System.Drawing.Size(41, 13);
            this.lblHorario.TabIndex = 15;
            this.lblHorario.Text = "Horário";
            this.lblHorario.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblHorario.UseVisualThemeForBackground = false;
            // 
            // mskHorarioExame
            // 
            this.mskHorarioExame.AllowPromptAsInput = true;
            this.mskHorarioExame.BackColor = System.Drawing.Color.Transparent;
            this.mskHorarioExame.Calendario = false;
            this.mskHorarioExame.CorDaBorda = System.Drawing.Color.Black;
            this.mskHorarioExame.Culture = new System.Globalization.CultureInfo("en-US");
            this.mskHorarioExame.HidePromptOnLeave = false;
            this.mskHorarioExame.Id = null;
            this.mskHorarioExame.IsPassword = false;
            this.mskHorarioExame.Location = new System.Drawing.Point(10, 131);
            this.mskHorarioExame.Mascara = "99:99";
            this.mskHorarioExame.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.mskHorarioExame.mTextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.mskHorarioExame.Name = "mskHorarioExame";
            this.mskHorarioExame.Obrigatorio = false;
            this.mskHorarioExame.PermiteEspacos = true;
            this.mskHorarioExame.PromptChar = '_';
            this.mskHorarioExame.Property = "hora";
            this.mskHorarioExame.Size = new System.Drawing.Size(42, 22);
            this.mskHorarioExame.SoNumeros = false;
            this.mskHorarioExame.TabIndex = 16;
            this.mskHorarioExame.TamanhoPadrao = true;
            this.mskHorarioExame.UsePassowrd = false;
            // 
            // pnlTipoExame
            // 
            this.pnlTipoExame.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlTipoExame.Controls.Add(this.rdbPratico);
            this.pnlTipoExame.Controls.Add(this.rdbTeorico);
            this.pnlTipoExame.Location = new System.Drawing.Point(145, 43);
            this.pnlTipoExame.Name = "pnlTipoExame";
            this.pnlTipoExame.Size = new System.Drawing.Size(226, 25);
            this.pnlTipoExame.TabIndex = 8;
            // 
            // rdbPratico
            // 
            this.rdbPratico.Location = new System.Drawing.Point(134, 1);
            this.rdbPratico.Name = "rdbPratico";
            this.rdbPratico.Size = new System.Drawing.Size(59, 21);
            this.rdbPratico.TabIndex = 1;
            this.rdbPratico.Text = "Prático";
            // 
            // rdbTeorico
            // 
            this.rdbTeorico.Checked = true;
            this.rdbTeorico.Location = new System.Drawing.Point(34, 1);
            this.rdbTeorico.Name = "rdbTeorico";
            this.rdbTeorico.Size = new System.Drawing.Size(61, 21);
            this.rdbTeorico.TabIndex = 0;
            this.rdbTeorico.TabStop = true;
            this.rdbTeorico.Text = "Teórico";
            // 
            // lblTipoExame
            // 
            this.lblTipoExame.AutoSize = true;
            this.lblTipoExame.ForeColor = System.Drawing.Color.Black;
            this.lblTipoExame.Id = null;
            this.lblTipoExame.Location = new System.Drawing.Point(145, 27);
            this.lblTipoExame.Name = "lblTipoExame";
            this.lblTipoExame.Size = new System.Drawing.Size(63, 13);
            this.lblTipoExame.TabIndex = 7;
            this.lblTipoExame.Text = "Tipo Exame";
            this.lblTipoExame.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblTipoExame.UseVisualThemeForBackground = false;
            // 
            // dtgHorarios
            // 
            this.dtgHorarios.AllowUserToAddRows = false;
            this.dtgHorarios.AllowUserToDeleteRows = false;
            this.dtgHorarios.AllowUserToResizeColumns = false;
            this.dtgHorarios.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtgHorarios.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dtgHorarios.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dtgHorarios.ColumnHeadersHeight = 20;
            this.dtgHorarios.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dtgHorarios.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colId_exames,
            this.colId_exames_horarios,
            this.colHoraExame,
            this.colCategoria,
            this.colExamesMarcados});
            this.dtgHorarios.Location = new System.Drawing.Point(10, 158);
            this.dtgHorarios.MultiSelect = false;
            this.dtgHorarios.Name = "dtgHorarios";
            this.dtgHorarios.ReadOnly = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtgHorarios.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dtgHorarios.RowHeadersVisible = false;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtgHorarios.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dtgHorarios.RowTemplate.Height = 20;
            this.dtgHorarios.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dtgHorarios.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgHorarios.Size = new System.Drawing.Size(490, 139);
            this.dtgHorarios.TabIndex = 18;
            // 
            // colId_exames
            // 
            this.colId_exames.DataPropertyName = "id_exames";
            this.colId_exames.HeaderText = "Column1";
            this.colId_exames.Name = "colId_exames";
            this.colId_exames.ReadOnly = true;
            this.colId_exames.Visible = false;
            // 
            // colId_exames_horarios
            // 
            this.colId_exames_horarios.DataPropertyName = "id_exames_horarios";
            this.colId_exames_horarios.HeaderText = "Column1";
            this.colId_exames_horarios.Name = "colId_exames_horarios";
            this.colId_exames_horarios.ReadOnly = true;
            this.colId_exames_horarios.Visible = false;
            // 
            // colHoraExame
            // 
            this.colHoraExame.DataPropertyName = "hora_exame";
            this.colHoraExame.HeaderText = "Hora Exame";
            this.colHoraExame.Name = "colHoraExame";
            this.colHoraExame.ReadOnly = true;
            // 
            // colCategoria
            // 
            this.colCategoria.DataPropertyName = "categoria";
            this.colCategoria.HeaderText = "Categoria";
            this.colCategoria.Name = "colCategoria";
            this.colCategoria.ReadOnly = true;
            this.colCategoria.Visible = false;
            // 
            // colExamesMarcados
            // 
            this.colExamesMarcados.DataPropertyName = "exames_marcados";
            this.colExamesMarcados.HeaderText = "Exames Marcados";
            this.colExamesMarcados.Name = "colExamesMarcados";
            this.colExamesMarcados.ReadOnly = true;
            // 
            // btnRemoveHorario
            // 
            this.btnRemoveHorario.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRemoveHorario.BackgroundImage")));
            this.btnRemoveHorario.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRemoveHorario.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRemoveHorario.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnRemoveHorario.FlatAppearance.BorderSize = 0;
            this.btnRemoveHorario.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnRemoveHorario.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnRemoveHorario.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRemoveHorario.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRemoveHorario.Location = new System.Drawing.Point(504, 162);
            this.btnRemoveHorario.Name = "btnRemoveHorario";
            this.btnRemoveHorario.Size = new System.Drawing.Size(16, 16);
            this.btnRemoveHorario.TabIndex = 19;
            this.btnRemoveHorario.UseVisualStyleBackColor = true;
            // 
            // btnNovoHorario
            // 
            this.btnNovoHorario.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnNovoHorario.BackgroundImage")));
            this.btnNovoHorario.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnNovoHorario.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNovoHorario.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnNovoHorario.FlatAppearance.BorderSize = 0;
            this.btnNovoHorario.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnNovoHorario.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnNovoHorario.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNovoHorario.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNovoHorario.Location = new System.Drawing.Point(58, 134);
            this.btnNovoHorario.Name = "btnNovoHorario";
            this.btnNovoHorario.Size = new System.Drawing.Size(16, 16);
            this.btnNovoHorario.TabIndex = 17;
            this.btnNovoHorario.UseVisualStyleBackColor = true;
            // 
            // frmAgendaExames
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(552, 360);
            this.Name = "frmAgendaExames";
            this.pnlEditor.ResumeLayout(false);
            this.pnlEditor.PerformLayout();
            this.pnlGrid.ResumeLayout(false);
            this.pnlTipoExame.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgHorarios)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsHorarios)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        internal NorviTro.CRIARMaskEdit mskDataExame;
        internal NorviTro.CRIARLabel lblDataExame;
        internal NorviTro.CRIARComboBox cboCategoria;
        internal NorviTro.CRIARLabel lblCategoria;
        internal NorviTro.CRIARLabel lblMunicipio;
        internal ListaPesquisas.LoaderForeignNew loaderForeignNewMunicipios;
        internal NorviTro.CRIARComboBoxNew cboLocalExame;
        internal NorviTro.CRIARLabel lblLocalExame;
        internal NorviTro.CRIARMaskEdit mskHorarioExame;
        internal NorviTro.CRIARLabel lblHorario;
        internal System.Windows.Forms.Panel pnlTipoExame;
        internal System.Windows.Forms.RadioButton rdbPratico;
        internal System.Windows.Forms.RadioButton rdbTeorico;
        internal NorviTro.CRIARLabel lblTipoExame;
        internal System.Windows.Forms.DataGridView dtgHorarios;
        private System.Windows.Forms.DataGridViewTextBoxColumn colId_exames;
        private System.Windows.Forms.DataGridViewTextBoxColumn colId_exames_horarios;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHoraExame;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCategoria;
        private System.Windows.Forms.DataGridViewTextBoxColumn colExamesMarcados;
        internal System.Windows.Forms.Button btnRemoveHorario;
        internal System.Windows.Forms.Button btnNovoHorario;
        internal System.Windows.Forms.BindingSource bsHorarios;
    }
}

#pragma warning restore 1591
