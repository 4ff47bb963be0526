namespace Processos
{
    partial class frmProcessos
    {
        private void InitializeComponentPart4()
        {
            this.dataGridViewTextBoxColumn30.Name = "dataGridViewTextBoxColumn30";
            this.dataGridViewTextBoxColumn30.ReadOnly = true;
            // 
            // tbpCategoriaD
            // 
            this.tbpCategoriaD.Controls.Add(this.panel10);
            this.tbpCategoriaD.Controls.Add(this.dgvAulasPraticasD);
            this.tbpCategoriaD.Location = new System.Drawing.Point(4, 22);
            this.tbpCategoriaD.Name = "tbpCategoriaD";
            this.tbpCategoriaD.Padding = new System.Windows.Forms.Padding(3);
            this.tbpCategoriaD.Size = new System.Drawing.Size(888, 188);
            this.tbpCategoriaD.TabIndex = 3;
            this.tbpCategoriaD.Text = "Categoria D";
            this.tbpCategoriaD.UseVisualStyleBackColor = true;
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.panel11);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel10.Location = new System.Drawing.Point(3, 156);
            this.panel10.Name = "panel10";
            this.panel10.Padding = new System.Windows.Forms.Padding(20, 0, 20, 0);
            this.panel10.Size = new System.Drawing.Size(882, 29);
            this.panel10.TabIndex = 3;
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.label22);
            this.panel11.Controls.Add(this.txtAulaAdicionalNoturnaD);
            this.panel11.Controls.Add(this.label25);
            this.panel11.Controls.Add(this.txtAulaAdicionalDiurnaD);
            this.panel11.Controls.Add(this.label26);
            this.panel11.Controls.Add(this.lblCargaHorariaNoturnaD);
            this.panel11.Controls.Add(this.lblCargaHorariaDiurnaD);
            this.panel11.Controls.Add(this.label39);
            this.panel11.Controls.Add(this.label40);
            this.panel11.Controls.Add(this.lblCargaHorariaRealizadaD);
            this.panel11.Controls.Add(this.lblCargaHorariaRealizadaNoturnaD);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel11.Location = new System.Drawing.Point(20, 0);
            this.panel11.Name = "panel11";
            this.panel11.Padding = new System.Windows.Forms.Padding(3);
            this.panel11.Size = new System.Drawing.Size(842, 29);
            this.panel11.TabIndex = 12;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Dock = System.Windows.Forms.DockStyle.Left;
            this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.ForeColor = System.Drawing.Color.Black;
            this.label22.Id = null;
            this.label22.Location = new System.Drawing.Point(449, 3);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(50, 13);
            this.label22.TabIndex = 14;
            this.label22.Text = "noturna";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label22.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.label22.UseVisualThemeForBackground = false;
            // 
            // txtAulaAdicionalNoturnaD
            // 
            this.txtAulaAdicionalNoturnaD.AllowPromptAsInput = true;
            this.txtAulaAdicionalNoturnaD.BackColor = System.Drawing.Color.Transparent;
            this.txtAulaAdicionalNoturnaD.Calendario = false;
            this.txtAulaAdicionalNoturnaD.CorDaBorda = System.Drawing.Color.Black;
            this.txtAulaAdicionalNoturnaD.Culture = new System.Globalization.CultureInfo("en-US");
            this.txtAulaAdicionalNoturnaD.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtAulaAdicionalNoturnaD.HidePromptOnLeave = false;
            this.txtAulaAdicionalNoturnaD.Id = null;
            this.txtAulaAdicionalNoturnaD.IsPassword = false;
            this.txtAulaAdicionalNoturnaD.Location = new System.Drawing.Point(415, 3);
            this.txtAulaAdicionalNoturnaD.Mascara = "9999";
            this.txtAulaAdicionalNoturnaD.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.txtAulaAdicionalNoturnaD.mTextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.txtAulaAdicionalNoturnaD.Name = "txtAulaAdicionalNoturnaD";
            this.txtAulaAdicionalNoturnaD.Obrigatorio = false;
            this.txtAulaAdicionalNoturnaD.PermiteEspacos = true;
            this.txtAulaAdicionalNoturnaD.PromptChar = ' ';
            this.txtAulaAdicionalNoturnaD.Property = "9999";
            this.txtAulaAdicionalNoturnaD.Size = new System.Drawing.Size(34, 23);
            this.txtAulaAdicionalNoturnaD.SoNumeros = false;
            this.txtAulaAdicionalNoturnaD.TabIndex = 13;
            this.txtAulaAdicionalNoturnaD.TamanhoPadrao = true;
            this.txtAulaAdicionalNoturnaD.UsePassowrd = false;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Dock = System.Windows.Forms.DockStyle.Left;
            this.label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label25.ForeColor = System.Drawing.Color.Black;
            this.label25.Id = null;
            this.label25.Location = new System.Drawing.Point(373, 3);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(42, 13);
            this.label25.TabIndex = 6;
            this.label25.Text = "diurna";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label25.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.label25.UseVisualThemeForBackground = false;
            // 
            // txtAulaAdicionalDiurnaD
            // 
            this.txtAulaAdicionalDiurnaD.AllowPromptAsInput = true;
            this.txtAulaAdicionalDiurnaD.BackColor = System.Drawing.Color.Transparent;
            this.txtAulaAdicionalDiurnaD.Calendario = false;
            this.txtAulaAdicionalDiurnaD.CorDaBorda = System.Drawing.Color.Black;
            this.txtAulaAdicionalDiurnaD.Culture = new System.Globalization.CultureInfo("en-US");
            this.txtAulaAdicionalDiurnaD.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtAulaAdicionalDiurnaD.HidePromptOnLeave = false;
            this.txtAulaAdicionalDiurnaD.Id = null;
            this.txtAulaAdicionalDiurnaD.IsPassword = false;
            this.txtAulaAdicionalDiurnaD.Location = new System.Drawing.Point(339, 3);
            this.txtAulaAdicionalDiurnaD.Mascara = "9999";
            this.txtAulaAdicionalDiurnaD.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.txtAulaAdicionalDiurnaD.mTextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.txtAulaAdicionalDiurnaD.Name = "txtAulaAdicionalDiurnaD";
            this.txtAulaAdicionalDiurnaD.Obrigatorio = false;
            this.txtAulaAdicionalDiurnaD.PermiteEspacos = true;
            this.txtAulaAdicionalDiurnaD.PromptChar = ' ';
            this.txtAulaAdicionalDiurnaD.Property = "9999";
            this.txtAulaAdicionalDiurnaD.Size = new System.Drawing.Size(34, 23);
            this.txtAulaAdicionalDiurnaD.SoNumeros = false;
            this.txtAulaAdicionalDiurnaD.TabIndex = 1;
            this.txtAulaAdicionalDiurnaD.TamanhoPadrao = true;
            this.txtAulaAdicionalDiurnaD.UsePassowrd = false;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Dock = System.Windows.Forms.DockStyle.Left;
            this.label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label26.ForeColor = System.Drawing.Color.Black;
            this.label26.Id = null;
            this.label26.Location = new System.Drawing.Point(248, 3);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(91, 13);
            this.label26.TabIndex = 0;
            this.label26.Text = "Aula adicional:";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label26.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.label26.UseVisualThemeForBackground = false;
            // 
            // lblCargaHorariaNoturnaD
            // 
            this.lblCargaHorariaNoturnaD.AutoSize = true;
            this.lblCargaHorariaNoturnaD.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblCargaHorariaNoturnaD.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCargaHorariaNoturnaD.ForeColor = System.Drawing.Color.Red;
            this.lblCargaHorariaNoturnaD.Id = null;
            this.lblCargaHorariaNoturnaD.Location = new System.Drawing.Point(180, 3);
            this.lblCargaHorariaNoturnaD.Name = "lblCargaHorariaNoturnaD";
            this.lblCargaHorariaNoturnaD.Size = new System.Drawing.Size(68, 15);
            this.lblCargaHorariaNoturnaD.TabIndex = 10;
            this.lblCargaHorariaNoturnaD.Text = "0 noturna";
            this.lblCargaHorariaNoturnaD.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCargaHorariaNoturnaD.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCargaHorariaNoturnaD.UseVisualThemeForBackground = false;
            // 
            // lblCargaHorariaDiurnaD
            // 
            this.lblCargaHorariaDiurnaD.AutoSize = true;
            this.lblCargaHorariaDiurnaD.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblCargaHorariaDiurnaD.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCargaHorariaDiurnaD.ForeColor = System.Drawing.Color.Red;
            this.lblCargaHorariaDiurnaD.Id = null;
            this.lblCargaHorariaDiurnaD.Location = new System.Drawing.Point(120, 3);
            this.lblCargaHorariaDiurnaD.Name = "lblCargaHorariaDiurnaD";
            this.lblCargaHorariaDiurnaD.Size = new System.Drawing.Size(60, 15);
            this.lblCargaHorariaDiurnaD.TabIndex = 8;
            this.lblCargaHorariaDiurnaD.Text = "0 diurna";
            this.lblCargaHorariaDiurnaD.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCargaHorariaDiurnaD.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCargaHorariaDiurnaD.UseVisualThemeForBackground = false;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Dock = System.Windows.Forms.DockStyle.Left;
            this.label39.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label39.ForeColor = System.Drawing.Color.Black;
            this.label39.Id = null;
            this.label39.Location = new System.Drawing.Point(3, 3);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(117, 13);
            this.label39.TabIndex = 7;
            this.label39.Text = "Aulas necessárias: ";
            this.label39.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label39.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.label39.UseVisualThemeForBackground = false;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Dock = System.Windows.Forms.DockStyle.Right;
            this.label40.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label40.ForeColor = System.Drawing.Color.Black;
            this.label40.Id = null;
            this.label40.Location = new System.Drawing.Point(608, 3);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(103, 13);
            this.label40.TabIndex = 2;
            this.label40.Text = "Aulas realizadas:";
            this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label40.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.label40.UseVisualThemeForBackground = false;
            // 
            // lblCargaHorariaRealizadaD
            // 
            this.lblCargaHorariaRealizadaD.AutoSize = true;
            this.lblCargaHorariaRealizadaD.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblCargaHorariaRealizadaD.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCargaHorariaRealizadaD.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblCargaHorariaRealizadaD.Id = null;
            this.lblCargaHorariaRealizadaD.Location = new System.Drawing.Point(711, 3);
            this.lblCargaHorariaRealizadaD.Name = "lblCargaHorariaRealizadaD";
            this.lblCargaHorariaRealizadaD.Size = new System.Drawing.Size(60, 15);
            this.lblCargaHorariaRealizadaD.TabIndex = 3;
            this.lblCargaHorariaRealizadaD.Text = "0 diurna";
            this.lblCargaHorariaRealizadaD.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCargaHorariaRealizadaD.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCargaHorariaRealizadaD.UseVisualThemeForBackground = false;
            // 
            // lblCargaHorariaRealizadaNoturnaD
            // 
            this.lblCargaHorariaRealizadaNoturnaD.AutoSize = true;
            this.lblCargaHorariaRealizadaNoturnaD.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblCargaHorariaRealizadaNoturnaD.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCargaHorariaRealizadaNoturnaD.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblCargaHorariaRealizadaNoturnaD.Id = null;
            this.lblCargaHorariaRealizadaNoturnaD.Location = new System.Drawing.Point(771, 3);
            this.lblCargaHorariaRealizadaNoturnaD.Name = "lblCargaHorariaRealizadaNoturnaD";
            this.lblCargaHorariaRealizadaNoturnaD.Size = new System.Drawing.Size(68, 15);
            this.lblCargaHorariaRealizadaNoturnaD.TabIndex = 11;
            this.lblCargaHorariaRealizadaNoturnaD.Text = "0 noturna";
            this.lblCargaHorariaRealizadaNoturnaD.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCargaHorariaRealizadaNoturnaD.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCargaHorariaRealizadaNoturnaD.UseVisualThemeForBackground = false;
            // 
            // dgvAulasPraticasD
            // 
            this.dgvAulasPraticasD.AllowUserToAddRows = false;
            this.dgvAulasPraticasD.AllowUserToDeleteRows = false;
            this.dgvAulasPraticasD.AllowUserToResizeColumns = false;
            this.dgvAulasPraticasD.AllowUserToResizeRows = false;
            this.dgvAulasPraticasD.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvAulasPraticasD.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAulasPraticasD.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.IDAulasCategoriaD,
            this.dataGridViewTextBoxColumn31,
            this.dataGridViewTextBoxColumn32,
            this.clmTipoAulaD,
            this.dataGridViewTextBoxColumn33});
            this.dgvAulasPraticasD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvAulasPraticasD.Location = new System.Drawing.Point(3, 3);
            this.dgvAulasPraticasD.Name = "dgvAulasPraticasD";
            this.dgvAulasPraticasD.ReadOnly = true;
            this.dgvAulasPraticasD.RowHeadersVisible = false;
            this.dgvAulasPraticasD.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAulasPraticasD.Size = new System.Drawing.Size(882, 182);
            this.dgvAulasPraticasD.TabIndex = 2;
            // 
            // IDAulasCategoriaD
            // 
            this.IDAulasCategoriaD.DataPropertyName = "IDAulas";
            this.IDAulasCategoriaD.HeaderText = "IDAulasCategoriaD";
            this.IDAulasCategoriaD.Name = "IDAulasCategoriaD";
            this.IDAulasCategoriaD.ReadOnly = true;
            this.IDAulasCategoriaD.Visible = false;
            // 
            // dataGridViewTextBoxColumn31
            // 
            this.dataGridViewTextBoxColumn31.DataPropertyName = "DataHoraAbertura";
            this.dataGridViewTextBoxColumn31.FillWeight = 20F;
            this.dataGridViewTextBoxColumn31.HeaderText = "Data Realização";
            this.dataGridViewTextBoxColumn31.MinimumWidth = 120;
            this.dataGridViewTextBoxColumn31.Name = "dataGridViewTextBoxColumn31";
            this.dataGridViewTextBoxColumn31.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn32
            // 
            this.dataGridViewTextBoxColumn32.DataPropertyName = "Descricao";
            this.dataGridViewTextBoxColumn32.HeaderText = "Veículo";
            this.dataGridViewTextBoxColumn32.MinimumWidth = 400;
            this.dataGridViewTextBoxColumn32.Name = "dataGridViewTextBoxColumn32";
            this.dataGridViewTextBoxColumn32.ReadOnly = true;
            // 
            // clmTipoAulaD
            // 
            this.clmTipoAulaD.DataPropertyName = "PeriodoFormatado";
            this.clmTipoAulaD.HeaderText = "Período";
            this.clmTipoAulaD.MinimumWidth = 100;
            this.clmTipoAulaD.Name = "clmTipoAulaD";
            this.clmTipoAulaD.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn33
            // 
            this.dataGridViewTextBoxColumn33.DataPropertyName = "CargaHoraria";
            this.dataGridViewTextBoxColumn33.FillWeight = 20F;
            this.dataGridViewTextBoxColumn33.HeaderText = "Carga horária realizada (Horas/Aula)";
            this.dataGridViewTextBoxColumn33.MinimumWidth = 208;
            this.dataGridViewTextBoxColumn33.Name = "dataGridViewTextBoxColumn33";
            this.dataGridViewTextBoxColumn33.ReadOnly = true;
            // 
            // tbpCategoriaE
            // 
            this.tbpCategoriaE.Controls.Add(this.panel12);
            this.tbpCategoriaE.Controls.Add(this.dgvAulasPraticasE);
            this.tbpCategoriaE.Location = new System.Drawing.Point(4, 22);
            this.tbpCategoriaE.Name = "tbpCategoriaE";
            this.tbpCategoriaE.Padding = new System.Windows.Forms.Padding(3);
            this.tbpCategoriaE.Size = new System.Drawing.Size(888, 188);
            this.tbpCategoriaE.TabIndex = 4;
            this.tbpCategoriaE.Text = "Categoria E";
            this.tbpCategoriaE.UseVisualStyleBackColor = true;
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.panel13);
            this.panel12.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel12.Location = new System.Drawing.Point(3, 156);
            this.panel12.Name = "panel12";
            this.panel12.Padding = new System.Windows.Forms.Padding(20, 0, 20, 0);
            this.panel12.Size = new System.Drawing.Size(882, 29);
            this.panel12.TabIndex = 3;
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.label23);
            this.panel13.Controls.Add(this.txtAulaAdicionalNoturnaE);
            this.panel13.Controls.Add(this.label31);
            this.panel13.Controls.Add(this.txtAulaAdicionalDiurnaE);
            this.panel13.Controls.Add(this.label32);
            this.panel13.Controls.Add(this.lblCargaHorariaNoturnaE);
            this.panel13.Controls.Add(this.lblCargaHorariaDiurnaE);
            this.panel13.Controls.Add(this.label43);
            this.panel13.Controls.Add(this.label44);
            this.panel13.Controls.Add(this.lblCargaHorariaRealizadaE);
            this.panel13.Controls.Add(this.lblCargaHorariaRealizadaNoturnaE);
            this.panel13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel13.Location = new System.Drawing.Point(20, 0);
            this.panel13.Name = "panel13";
            this.panel13.Padding = new System.Windows.Forms.Padding(3);
            this.panel13.Size = new System.Drawing.Size(842, 29);
            this.panel13.TabIndex = 12;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Dock = System.Windows.Forms.DockStyle.Left;
            this.label23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label23.ForeColor = System.Drawing.Color.Black;
            this.label23.Id = null;
            this.label23.Location = new System.Drawing.Point(449, 3);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(50, 13);
            this.label23.TabIndex = 14;
            this.label23.Text = "noturna";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label23.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.label23.UseVisualThemeForBackground = false;
            // 
            // txtAulaAdicionalNoturnaE
            // 
            this.txtAulaAdicionalNoturnaE.AllowPromptAsInput = true;
            this.txtAulaAdicionalNoturnaE.BackColor = System.Drawing.Color.Transparent;
            this.txtAulaAdicionalNoturnaE.Calendario = false;
            this.txtAulaAdicionalNoturnaE.CorDaBorda = System.Drawing.Color.Black;
            this.txtAulaAdicionalNoturnaE.Culture = new System.Globalization.CultureInfo("en-US");
            this.txtAulaAdicionalNoturnaE.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtAulaAdicionalNoturnaE.HidePromptOnLeave = false;
            this.txtAulaAdicionalNoturnaE.Id = null;
            this.txtAulaAdicionalNoturnaE.IsPassword = false;
            this.txtAulaAdicionalNoturnaE.Location = new System.Drawing.Point(415, 3);
            this.txtAulaAdicionalNoturnaE.Mascara = "9999";
            this.txtAulaAdicionalNoturnaE.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.txtAulaAdicionalNoturnaE.mTextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.txtAulaAdicionalNoturnaE.Name = "txtAulaAdicionalNoturnaE";
            this.txtAulaAdicionalNoturnaE.Obrigatorio = false;
            this.txtAulaAdicionalNoturnaE.PermiteEspacos = true;
            this.txtAulaAdicionalNoturnaE.PromptChar = ' ';
            this.txtAulaAdicionalNoturnaE.Property = "9999";
            this.txtAulaAdicionalNoturnaE.Size = new System.Drawing.Size(34, 23);
            this.txtAulaAdicionalNoturnaE.SoNumeros = false;
            this.txtAulaAdicionalNoturnaE.TabIndex = 13;
            this.txtAulaAdicionalNoturnaE.TamanhoPadrao = true;
            this.txtAulaAdicionalNoturnaE.UsePassowrd = false;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Dock = System.Windows.Forms.DockStyle.Left;
            this.label31.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label31.ForeColor = System.Drawing.Color.Black;
            this.label31.Id = null;
            this.label31.Location = new System.Drawing.Point(373, 3);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(42, 13);
            this.label31.TabIndex = 6;
            this.label31.Text = "diurna";
            this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label31.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.label31.UseVisualThemeForBackground = false;
            // 
            // txtAulaAdicionalDiurnaE
            // 
            this.txtAulaAdicionalDiurnaE.AllowPromptAsInput = true;
            this.txtAulaAdicionalDiurnaE.BackColor = System.Drawing.Color.Transparent;
            this.txtAulaAdicionalDiurnaE.Calendario = false;
            this.txtAulaAdicionalDiurnaE.CorDaBorda = System.Drawing.Color.Black;
            this.txtAulaAdicionalDiurnaE.Culture = new System.Globalization.CultureInfo("en-US");
            this.txtAulaAdicionalDiurnaE.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtAulaAdicionalDiurnaE.HidePromptOnLeave = false;
            this.txtAulaAdicionalDiurnaE.Id = null;
            this.txtAulaAdicionalDiurnaE.IsPassword = false;
            this.txtAulaAdicionalDiurnaE.Location = new System.Drawing.Point(339, 3);
            this.txtAulaAdicionalDiurnaE.Mascara = "9999";
            this.txtAulaAdicionalDiurnaE.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.txtAulaAdicionalDiurnaE.mTextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.txtAulaAdicionalDiurnaE.Name = "txtAulaAdicionalDiurnaE";
            this.txtAulaAdicionalDiurnaE.Obrigatorio = false;
            this.txtAulaAdicionalDiurnaE.PermiteEspacos = true;
            this.txtAulaAdicionalDiurnaE.PromptChar = ' ';
            this.txtAulaAdicionalDiurnaE.Property = "9999";
            this.txtAulaAdicionalDiurnaE.Size = new System.Drawing.Size(34, 23);
            this.txtAulaAdicionalDiurnaE.SoNumeros = false;
            this.txtAulaAdicionalDiurnaE.TabIndex = 1;
            this.txtAulaAdicionalDiurnaE.TamanhoPadrao = true;
            this.txtAulaAdicionalDiurnaE.UsePassowrd = false;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Dock = System.Windows.Forms.DockStyle.Left;
            this.label32.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label32.ForeColor = System.Drawing.Color.Black;
            this.label32.Id = null;
            this.label32.Location = new System.Drawing.Point(248, 3);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(91, 13);
            this.label32.TabIndex = 0;
            this.label32.Text = "Aula adicional:";
            this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label32.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.label32.UseVisualThemeForBackground = false;
            // 
            // lblCargaHorariaNoturnaE
            // 
            this.lblCargaHorariaNoturnaE.AutoSize = true;
            this.lblCargaHorariaNoturnaE.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblCargaHorariaNoturnaE.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCargaHorariaNoturnaE.ForeColor = System.Drawing.Color.Red;
            this.lblCargaHorariaNoturnaE.Id = null;
            this.lblCargaHorariaNoturnaE.Location = new System.Drawing.Point(180, 3);
            this.lblCargaHorariaNoturnaE.Name = "lblCargaHorariaNoturnaE";
            this.lblCargaHorariaNoturnaE.Size = new System.Drawing.Size(68, 15);
            this.lblCargaHorariaNoturnaE.TabIndex = 10;
            this.lblCargaHorariaNoturnaE.Text = "0 noturna";
            this.lblCargaHorariaNoturnaE.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCargaHorariaNoturnaE.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCargaHorariaNoturnaE.UseVisualThemeForBackground = false;
            // 
            // lblCargaHorariaDiurnaE
            // 
            this.lblCargaHorariaDiurnaE.AutoSize = true;
            this.lblCargaHorariaDiurnaE.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblCargaHorariaDiurnaE.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCargaHorariaDiurnaE.ForeColor = System.Drawing.Color.Red;
            this.lblCargaHorariaDiurnaE.Id = null;
            this.lblCargaHorariaDiurnaE.Location = new System.Drawing.Point(120, 3);
            this.lblCargaHorariaDiurnaE.Name = "lblCargaHorariaDiurnaE";
            this.lblCargaHorariaDiurnaE.Size = new System.Drawing.Size(60, 15);
            this.lblCargaHorariaDiurnaE.TabIndex = 8;
            this.lblCargaHorariaDiurnaE.Text = "0 diurna";
            this.lblCargaHorariaDiurnaE.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCargaHorariaDiurnaE.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCargaHorariaDiurnaE.UseVisualThemeForBackground = false;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Dock = System.Windows.Forms.DockStyle.Left;
            this.label43.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label43.ForeColor = System.Drawing.Color.Black;
            this.label43.Id = null;
            this.label43.Location = new System.Drawing.Point(3, 3);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(117, 13);
            this.label43.TabIndex = 7;
            this.label43.Text = "Aulas necessárias: ";
            this.label43.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label43.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.label43.UseVisualThemeForBackground = false;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Dock = System.Windows.Forms.DockStyle.Right;
            this.label44.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label44.ForeColor = System.Drawing.Color.Black;
            this.label44.Id = null;
            this.label44.Location = new System.Drawing.Point(608, 3);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(103, 13);
            this.label44.TabIndex = 2;
            this.label44.Text = "Aulas realizadas:";
            this.label44.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label44.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.label44.UseVisualThemeForBackground = false;
            // 
            // lblCargaHorariaRealizadaE
            // 
            this.lblCargaHorariaRealizadaE.AutoSize = true;
            this.lblCargaHorariaRealizadaE.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblCargaHorariaRealizadaE.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCargaHorariaRealizadaE.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblCargaHorariaRealizadaE.Id = null;
            this.lblCargaHorariaRealizadaE.Location = new System.Drawing.Point(711, 3);
            this.lblCargaHorariaRealizadaE.Name = "lblCargaHorariaRealizadaE";
            this.lblCargaHorariaRealizadaE.Size = new System.Drawing.Size(60, 15);
            this.lblCargaHorariaRealizadaE.TabIndex = 3;
            this.lblCargaHorariaRealizadaE.Text = "0 diurna";
            this.lblCargaHorariaRealizadaE.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCargaHorariaRealizadaE.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCargaHorariaRealizadaE.UseVisualThemeForBackground = false;
            // 
            // lblCargaHorariaRealizadaNoturnaE
            // 
            this.lblCargaHorariaRealizadaNoturnaE.AutoSize = true;
            this.lblCargaHorariaRealizadaNoturnaE.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblCargaHorariaRealizadaNoturnaE.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCargaHorariaRealizadaNoturnaE.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblCargaHorariaRealizadaNoturnaE.Id = null;
            this.lblCargaHorariaRealizadaNoturnaE.Location = new System.Drawing.Point(771, 3);
            this.lblCargaHorariaRealizadaNoturnaE.Name = "lblCargaHorariaRealizadaNoturnaE";
            this.lblCargaHorariaRealizadaNoturnaE.Size = new System.Drawing.Size(68, 15);
            this.lblCargaHorariaRealizadaNoturnaE.TabIndex = 11;
            this.lblCargaHorariaRealizadaNoturnaE.Text = "0 noturna";
            this.lblCargaHorariaRealizadaNoturnaE.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCargaHorariaRealizadaNoturnaE.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCargaHorariaRealizadaNoturnaE.UseVisualThemeForBackground = false;
            // 
            // dgvAulasPraticasE
            // 
            this.dgvAulasPraticasE.AllowUserToAddRows = false;
            this.dgvAulasPraticasE.AllowUserToDeleteRows = false;
            this.dgvAulasPraticasE.AllowUserToResizeColumns = false;
            this.dgvAulasPraticasE.AllowUserToResizeRows = false;
            this.dgvAulasPraticasE.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvAulasPraticasE.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAulasPraticasE.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.IDAulasCategoriaE,
            this.dataGridViewTextBoxColumn34,
            this.dataGridViewTextBoxColumn35,
            this.clmTipoAulaE,
            this.dataGridViewTextBoxColumn36});
            this.dgvAulasPraticasE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvAulasPraticasE.Location = new System.Drawing.Point(3, 3);
            this.dgvAulasPraticasE.Name = "dgvAulasPraticasE";
            this.dgvAulasPraticasE.ReadOnly = true;
            this.dgvAulasPraticasE.RowHeadersVisible = false;
            this.dgvAulasPraticasE.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAulasPraticasE.Size = new System.Drawing.Size(882, 182);
            this.dgvAulasPraticasE.TabIndex = 2;
            // 
            // IDAulasCategoriaE
            // 
            this.IDAulasCategoriaE.DataPropertyName = "IDAulas";
            this.IDAulasCategoriaE.HeaderText = "IDAulasCategoriaE";
            this.IDAulasCategoriaE.Name = "IDAulasCategoriaE";
            this.IDAulasCategoriaE.ReadOnly = true;
            this.IDAulasCategoriaE.Visible = false;
            // 
            // dataGridViewTextBoxColumn34
            // 
            this.dataGridViewTextBoxColumn34.DataPropertyName = "DataHoraAbertura";
            this.dataGridViewTextBoxColumn34.FillWeight = 20F;
            this.dataGridViewTextBoxColumn34.HeaderText = "Data Realização";
            this.dataGridViewTextBoxColumn34.MinimumWidth = 120;
            this.dataGridViewTextBoxColumn34.Name = "dataGridViewTextBoxColumn34";
            this.dataGridViewTextBoxColumn34.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn35
            // 
            this.dataGridViewTextBoxColumn35.DataPropertyName = "Descricao";
            this.dataGridViewTextBoxColumn35.HeaderText = "Veículo";
            this.dataGridViewTextBoxColumn35.MinimumWidth = 400;
            this.dataGridViewTextBoxColumn35.Name = "dataGridViewTextBoxColumn35";
            this.dataGridViewTextBoxColumn35.ReadOnly = true;
            // 
            // clmTipoAulaE
            // 
            this.clmTipoAulaE.DataPropertyName = "PeriodoFormatado";
            this.clmTipoAulaE.HeaderText = "Período";
            this.clmTipoAulaE.MinimumWidth = 100;
            this.clmTipoAulaE.Name = "clmTipoAulaE";
            this.clmTipoAulaE.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn36
            // 
            this.dataGridViewTextBoxColumn36.DataPropertyName = "CargaHoraria";
            this.dataGridViewTextBoxColumn36.FillWeight = 20F;
            this.dataGridViewTextBoxColumn36.HeaderText = "Carga horária realizada (Horas/Aula)";
            this.dataGridViewTextBoxColumn36.MinimumWidth = 208;
            this.dataGridViewTextBoxColumn36.Name = "dataGridViewTextBoxColumn36";
            this.dataGridViewTextBoxColumn36.ReadOnly = true;
            // 
            // tbSimulador
            // 
            this.tbSimulador.Controls.Add(this.dgvSimulador);
            this.tbSimulador.Controls.Add(this.panel14);
            this.tbSimulador.Location = new System.Drawing.Point(4, 22);
            this.tbSimulador.Name = "tbSimulador";
            this.tbSimulador.Padding = new System.Windows.Forms.Padding(3);
            this.tbSimulador.Size = new System.Drawing.Size(888, 188);
            this.tbSimulador.TabIndex = 5;
            this.tbSimulador.Text = "Simulador";
            this.tbSimulador.UseVisualStyleBackColor = true;
            // 
            // dgvSimulador
            // 
            this.dgvSimulador.AllowUserToAddRows = false;
            this.dgvSimulador.AllowUserToDeleteRows = false;
            this.dgvSimulador.AllowUserToResizeColumns = false;
            this.dgvSimulador.AllowUserToResizeRows = false;
            this.dgvSimulador.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvSimulador.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSimulador.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn25,
            this.dataGridViewTextBoxColumn38,
            this.dataGridViewTextBoxColumn39,
            this.dataGridViewTextBoxColumn40,
            this.dataGridViewTextBoxColumn41});
            this.dgvSimulador.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSimulador.Location = new System.Drawing.Point(3, 3);
            this.dgvSimulador.Name = "dgvSimulador";
            this.dgvSimulador.ReadOnly = true;
            this.dgvSimulador.RowHeadersVisible = false;
            this.dgvSimulador.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSimulador.Size = new System.Drawing.Size(882, 153);
            this.dgvSimulador.TabIndex = 1;
            // 
            // dataGridViewTextBoxColumn25
            // 
            this.dataGridViewTextBoxColumn25.DataPropertyName = "IDAulas";
            this.dataGridViewTextBoxColumn25.HeaderText = "IDAulasSimulador";
            this.dataGridViewTextBoxColumn25.Name = "dataGridViewTextBoxColumn25";
            this.dataGridViewTextBoxColumn25.ReadOnly = true;
            this.dataGridViewTextBoxColumn25.Visible = false;
            // 
            // dataGridViewTextBoxColumn38
            // 
            this.dataGridViewTextBoxColumn38.DataPropertyName = "DataHoraAbertura";
            this.dataGridViewTextBoxColumn38.FillWeight = 20F;
            this.dataGridViewTextBoxColumn38.HeaderText = "Data Realização";
            this.dataGridViewTextBoxColumn38.MinimumWidth = 120;
            this.dataGridViewTextBoxColumn38.Name = "dataGridViewTextBoxColumn38";
            this.dataGridViewTextBoxColumn38.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn39
            // 
            this.dataGridViewTextBoxColumn39.DataPropertyName = "Descricao";
            this.dataGridViewTextBoxColumn39.HeaderText = "Veículo";
            this.dataGridViewTextBoxColumn39.MinimumWidth = 400;
            this.dataGridViewTextBoxColumn39.Name = "dataGridViewTextBoxColumn39";
            this.dataGridViewTextBoxColumn39.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn40
            // 
            this.dataGridViewTextBoxColumn40.DataPropertyName = "PeriodoFormatado";
            this.dataGridViewTextBoxColumn40.HeaderText = "Período";
            this.dataGridViewTextBoxColumn40.Name = "dataGridViewTextBoxColumn40";
            this.dataGridViewTextBoxColumn40.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn41
            // 
            this.dataGridViewTextBoxColumn41.DataPropertyName = "CargaHoraria";
            this.dataGridViewTextBoxColumn41.FillWeight = 20F;
            this.dataGridViewTextBoxColumn41.HeaderText = "Carga horária realizada (Horas/Aula)";
            this.dataGridViewTextBoxColumn41.MinimumWidth = 208;
            this.dataGridViewTextBoxColumn41.Name = "dataGridViewTextBoxColumn41";
            this.dataGridViewTextBoxColumn41.ReadOnly = true;
            // 
            // panel14
            // 
            this.panel14.Controls.Add(this.panel15);
            this.panel14.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel14.Location = new System.Drawing.Point(3, 156);
            this.panel14.Name = "panel14";
            this.panel14.Padding = new System.Windows.Forms.Padding(20, 0, 20, 0);
            this.panel14.Size = new System.Drawing.Size(882, 29);
            this.panel14.TabIndex = 0;
            // 
            // panel15
            // 
            this.panel15.Controls.Add(this.criarLabel1);
            this.panel15.Controls.Add(this.txtAulaAdicionalNoturnaSimulador);
            this.panel15.Controls.Add(this.criarLabel2);
            this.panel15.Controls.Add(this.txtAulaAdicionalDiurnaSimulador);
            this.panel15.Controls.Add(this.criarLabel3);
            this.panel15.Controls.Add(this.lblCargaHorariaNoturnaSimulador);
            this.panel15.Controls.Add(this.lblCargaHorariaDiurnaSimulador);
            this.panel15.Controls.Add(this.criarLabel6);
            this.panel15.Controls.Add(this.criarLabel7);
            this.panel15.Controls.Add(this.lblCargaHorariaRealizadaSimuladorDiurna);
            this.panel15.Controls.Add(this.lblCargaHorariaRealizadaSimuladorNoturna);
            this.panel15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel15.Location = new System.Drawing.Point(20, 0);
            this.panel15.Name = "panel15";
            this.panel15.Padding = new System.Windows.Forms.Padding(3);
            this.panel15.Size = new System.Drawing.Size(842, 29);
            this.panel15.TabIndex = 12;
            // 
            // criarLabel1
            // 
            this.criarLabel1.AutoSize = true;
            this.criarLabel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.criarLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.criarLabel1.ForeColor = System.Drawing.Color.Black;
            this.criarLabel1.Id = null;
            this.criarLabel1.Location = new System.Drawing.Point(453, 3);
            this.criarLabel1.Name = "criarLabel1";
            this.criarLabel1.Size = new System.Drawing.Size(50, 13);
            this.criarLabel1.TabIndex = 14;
            this.criarLabel1.Text = "noturna";
            this.criarLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.criarLabel1.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.criarLabel1.UseVisualThemeForBackground = false;
            // 
            // txtAulaAdicionalNoturnaSimulador
            // 
            this.txtAulaAdicionalNoturnaSimulador.AllowPromptAsInput = true;
            this.txtAulaAdicionalNoturnaSimulador.BackColor = System.Drawing.Color.Transparent;
            this.txtAulaAdicionalNoturnaSimulador.Calendario = false;
            this.txtAulaAdicionalNoturnaSimulador.CorDaBorda = System.Drawing.Color.Black;
            this.txtAulaAdicionalNoturnaSimulador.Culture = new System.Globalization.CultureInfo("en-US");
            this.txtAulaAdicionalNoturnaSimulador.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtAulaAdicionalNoturnaSimulador.HidePromptOnLeave = false;
            this.txtAulaAdicionalNoturnaSimulador.Id = null;
            this.txtAulaAdicionalNoturnaSimulador.IsPassword = false;
            this.txtAulaAdicionalNoturnaSimulador.Location = new System.Drawing.Point(419, 3);
            this.txtAulaAdicionalNoturnaSimulador.Mascara = "9999";
            this.txtAulaAdicionalNoturnaSimulador.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.txtAulaAdicionalNoturnaSimulador.mTextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.txtAulaAdicionalNoturnaSimulador.Name = "txtAulaAdicionalNoturnaSimulador";
            this.txtAulaAdicionalNoturnaSimulador.Obrigatorio = false;
            this.txtAulaAdicionalNoturnaSimulador.PermiteEspacos = true;
            this.txtAulaAdicionalNoturnaSimulador.PromptChar = ' ';
            this.txtAulaAdicionalNoturnaSimulador.Property = "9999";
            this.txtAulaAdicionalNoturnaSimulador.Size = new System.Drawing.Size(34, 23);
            this.txtAulaAdicionalNoturnaSimulador.SoNumeros = false;
            this.txtAulaAdicionalNoturnaSimulador.TabIndex = 13;
            this.txtAulaAdicionalNoturnaSimulador.TamanhoPadrao = true;
            this.txtAulaAdicionalNoturnaSimulador.UsePassowrd = false;
            // 
            // criarLabel2
            // 
            this.criarLabel2.AutoSize = true;
            this.criarLabel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.criarLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.criarLabel2.ForeColor = System.Drawing.Color.Black;
            this.criarLabel2.Id = null;
            this.criarLabel2.Location = new System.Drawing.Point(377, 3);
            this.criarLabel2.Name = "criarLabel2";
            this.criarLabel2.Size = new System.Drawing.Size(42, 13);
            this.criarLabel2.TabIndex = 6;
            this.criarLabel2.Text = "diurna";
            this.criarLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.criarLabel2.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.criarLabel2.UseVisualThemeForBackground = false;
            // 
            // txtAulaAdicionalDiurnaSimulador
            // 
            this.txtAulaAdicionalDiurnaSimulador.AllowPromptAsInput = true;
            this.txtAulaAdicionalDiurnaSimulador.BackColor = System.Drawing.Color.Transparent;
            this.txtAulaAdicionalDiurnaSimulador.Calendario = false;
            this.txtAulaAdicionalDiurnaSimulador.CorDaBorda = System.Drawing.Color.Black;
            this.txtAulaAdicionalDiurnaSimulador.Culture = new System.Globalization.CultureInfo("en-US");
            this.txtAulaAdicionalDiurnaSimulador.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtAulaAdicionalDiurnaSimulador.HidePromptOnLeave = false;
            this.txtAulaAdicionalDiurnaSimulador.Id = null;
            this.txtAulaAdicionalDiurnaSimulador.IsPassword = false;
            this.txtAulaAdicionalDiurnaSimulador.Location = new System.Drawing.Point(343, 3);
            this.txtAulaAdicionalDiurnaSimulador.Mascara = "9999";
            this.txtAulaAdicionalDiurnaSimulador.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.txtAulaAdicionalDiurnaSimulador.mTextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.txtAulaAdicionalDiurnaSimulador.Name = "txtAulaAdicionalDiurnaSimulador";
            this.txtAulaAdicionalDiurnaSimulador.Obrigatorio = false;
            this.txtAulaAdicionalDiurnaSimulador.PermiteEspacos = true;
            this.txtAulaAdicionalDiurnaSimulador.PromptChar = ' ';
            this.txtAulaAdicionalDiurnaSimulador.Property = "9999";
            this.txtAulaAdicionalDiurnaSimulador.Size = new System.Drawing.Size(34, 23);
            this.txtAulaAdicionalDiurnaSimulador.SoNumeros = false;
            this.txtAulaAdicionalDiurnaSimulador.TabIndex = 1;
            this.txtAulaAdicionalDiurnaSimulador.TamanhoPadrao = true;
            this.txtAulaAdicionalDiurnaSimulador.UsePassowrd = false;
            // 
            // criarLabel3
            // 
            this.criarLabel3.AutoSize = true;
            this.criarLabel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.criarLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.criarLabel3.ForeColor = System.Drawing.Color.Black;
            this.criarLabel3.Id = null;
            this.criarLabel3.Location = new System.Drawing.Point(248, 3);
            this.criarLabel3.Name = "criarLabel3";
            this.criarLabel3.Size = new System.Drawing.Size(95, 13);
            this.criarLabel3.TabIndex = 0;
            this.criarLabel3.Text = "Aula adicional: ";
            this.criarLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.criarLabel3.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.criarLabel3.UseVisualThemeForBackground = false;
            // 
            // lblCargaHorariaNoturnaSimulador
            // 
            this.lblCargaHorariaNoturnaSimulador.AutoSize = true;
            this.lblCargaHorariaNoturnaSimulador.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblCargaHorariaNoturnaSimulador.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCargaHorariaNoturnaSimulador.ForeColor = System.Drawing.Color.Red;
            this.lblCargaHorariaNoturnaSimulador.Id = null;
            this.lblCargaHorariaNoturnaSimulador.Location = new System.Drawing.Point(180, 3);
            this.lblCargaHorariaNoturnaSimulador.Name = "lblCargaHorariaNoturnaSimulador";
            this.lblCargaHorariaNoturnaSimulador.Size = new System.Drawing.Size(68, 15);
            this.lblCargaHorariaNoturnaSimulador.TabIndex = 10;
            this.lblCargaHorariaNoturnaSimulador.Text = "0 noturna";
            this.lblCargaHorariaNoturnaSimulador.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCargaHorariaNoturnaSimulador.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCargaHorariaNoturnaSimulador.UseVisualThemeForBackground = false;
            // 
            // lblCargaHorariaDiurnaSimulador
            // 
            this.lblCargaHorariaDiurnaSimulador.AutoSize = true;
            this.lblCargaHorariaDiurnaSimulador.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblCargaHorariaDiurnaSimulador.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCargaHorariaDiurnaSimulador.ForeColor = System.Drawing.Color.Red;
            this.lblCargaHorariaDiurnaSimulador.Id = null;
            this.lblCargaHorariaDiurnaSimulador.Location = new System.Drawing.Point(120, 3);
            this.lblCargaHorariaDiurnaSimulador.Name = "lblCargaHorariaDiurnaSimulador";
            this.lblCargaHorariaDiurnaSimulador.Size = new System.Drawing.Size(60, 15);
            this.lblCargaHorariaDiurnaSimulador.TabIndex = 8;
            this.lblCargaHorariaDiurnaSimulador.Text = "0 diurna";
            this.lblCargaHorariaDiurnaSimulador.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCargaHorariaDiurnaSimulador.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCargaHorariaDiurnaSimulador.UseVisualThemeForBackground = false;
            // 
            // criarLabel6
            // 
            this.criarLabel6.AutoSize = true;
            this.criarLabel6.Dock = System.Windows.Forms.DockStyle.Left;
            this.criarLabel6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.criarLabel6.ForeColor = System.Drawing.Color.Black;
            this.criarLabel6.Id = null;
            this.criarLabel6.Location = new System.Drawing.Point(3, 3);
            this.criarLabel6.Name = "criarLabel6";
            this.criarLabel6.Size = new System.Drawing.Size(117, 13);
            this.criarLabel6.TabIndex = 7;
            this.criarLabel6.Text = "Aulas necessárias: ";
            this.criarLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.criarLabel6.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.criarLabel6.UseVisualThemeForBackground = false;
            // 
            // criarLabel7
            // 
            this.criarLabel7.AutoSize = true;
            this.criarLabel7.Dock = System.Windows.Forms.DockStyle.Right;
            this.criarLabel7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.criarLabel7.ForeColor = System.Drawing.Color.Black;
            this.criarLabel7.Id = null;
            this.criarLabel7.Location = new System.Drawing.Point(608, 3);
            this.criarLabel7.Name = "criarLabel7";
            this.criarLabel7.Size = new System.Drawing.Size(103, 13);
            this.criarLabel7.TabIndex = 2;
            this.criarLabel7.Text = "Aulas realizadas:";
            this.criarLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.criarLabel7.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.criarLabel7.UseVisualThemeForBackground = false;
            // 
            // lblCargaHorariaRealizadaSimuladorDiurna
            // 
            this.lblCargaHorariaRealizadaSimuladorDiurna.AutoSize = true;
            this.lblCargaHorariaRealizadaSimuladorDiurna.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblCargaHorariaRealizadaSimuladorDiurna.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCargaHorariaRealizadaSimuladorDiurna.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblCargaHorariaRealizadaSimuladorDiurna.Id = null;
            this.lblCargaHorariaRealizadaSimuladorDiurna.Location = new System.Drawing.Point(711, 3);
            this.lblCargaHorariaRealizadaSimuladorDiurna.Name = "lblCargaHorariaRealizadaSimuladorDiurna";
            this.lblCargaHorariaRealizadaSimuladorDiurna.Size = new System.Drawing.Size(60, 15);
            this.lblCargaHorariaRealizadaSimuladorDiurna.TabIndex = 3;
            this.lblCargaHorariaRealizadaSimuladorDiurna.Text = "0 diurna";
            this.lblCargaHorariaRealizadaSimuladorDiurna.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCargaHorariaRealizadaSimuladorDiurna.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCargaHorariaRealizadaSimuladorDiurna.UseVisualThemeForBackground = false;
            // 
            // lblCargaHorariaRealizadaSimuladorNoturna
            // 
            this.lblCargaHorariaRealizadaSimuladorNoturna.AutoSize = true;
            this.lblCargaHorariaRealizadaSimuladorNoturna.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblCargaHorariaRealizadaSimuladorNoturna.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCargaHorariaRealizadaSimuladorNoturna.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblCargaHorariaRealizadaSimuladorNoturna.Id = null;
            this.lblCargaHorariaRealizadaSimuladorNoturna.Location = new System.Drawing.Point(771, 3);
            this.lblCargaHorariaRealizadaSimuladorNoturna.Name = "lblCargaHorariaRealizadaSimuladorNoturna";
            this.lblCargaHorariaRealizadaSimuladorNoturna.Size = new System.Drawing.Size(68, 15);
            this.lblCargaHorariaRealizadaSimuladorNoturna.TabIndex = 11;
            this.lblCargaHorariaRealizadaSimuladorNoturna.Text = "0 noturna";
            this.lblCargaHorariaRealizadaSimuladorNoturna.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCargaHorariaRealizadaSimuladorNoturna.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCargaHorariaRealizadaSimuladorNoturna.UseVisualThemeForBackground = false;
            // 
            // tabCertificado
            // 
            this.tabCertificado.Controls.Add(this.flwCertificados);
            this.tabCertificado.Controls.Add(this.pnlCertRight);
            this.tabCertificado.Location = new System.Drawing.Point(4, 22);
            this.tabCertificado.Name = "tabCertificado";
        }
    }
}
