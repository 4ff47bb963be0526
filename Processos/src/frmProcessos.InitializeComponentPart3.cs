/*
 * Builds the practical-lesson tabs for categories A to C: a read-only grid bound to lesson fields,
 * plus a row of required and completed day and night counts and additional-lesson inputs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Net.NetworkInformation;

using ListaPesquisas;
using UtilCNHSystem;
using Util;
using blCnhSystem;
using BlModuloFinanceiro;
using BaseForm;
using NorviTro;

using Certificados;
using ProjectControlsCnhSystem;
using MenuDinamico;
using Mensagens;
using Elegant.Ui;
using ManutTitulos;


namespace Processos
{
    public partial class frmProcessos : frmCadastroBaseNew
    {
        /// <summary>
        /// Controls.Add order sets the docking order: later-added left-docked controls sit further
        /// left, so reordering the calls rearranges each row.
        /// </summary>
        private void InitializeComponentPart3()
        {
            this.groupBox6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox6.ForeColor = System.Drawing.Color.Black;
            this.groupBox6.Location = new System.Drawing.Point(3, 3);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(902, 233);
            this.groupBox6.TabIndex = 0;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Aulas práticas";
            // 
            // tbAulasPraticas
            // 
            this.tbAulasPraticas.Controls.Add(this.tbCategoriaA);
            this.tbAulasPraticas.Controls.Add(this.tbpCategoriaB);
            this.tbAulasPraticas.Controls.Add(this.tbpCategoriaC);
            this.tbAulasPraticas.Controls.Add(this.tbpCategoriaD);
            this.tbAulasPraticas.Controls.Add(this.tbpCategoriaE);
            this.tbAulasPraticas.Controls.Add(this.tbSimulador);
            this.tbAulasPraticas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbAulasPraticas.Location = new System.Drawing.Point(3, 16);
            this.tbAulasPraticas.Name = "tbAulasPraticas";
            this.tbAulasPraticas.SelectedIndex = 0;
            this.tbAulasPraticas.Size = new System.Drawing.Size(896, 214);
            this.tbAulasPraticas.TabIndex = 2;
            // 
            // tbCategoriaA
            // 
            this.tbCategoriaA.Controls.Add(this.dgvAulasPraticasA);
            this.tbCategoriaA.Controls.Add(this.pblBot);
            this.tbCategoriaA.Location = new System.Drawing.Point(4, 22);
            this.tbCategoriaA.Name = "tbCategoriaA";
            this.tbCategoriaA.Padding = new System.Windows.Forms.Padding(3);
            this.tbCategoriaA.Size = new System.Drawing.Size(888, 188);
            this.tbCategoriaA.TabIndex = 0;
            this.tbCategoriaA.Text = "Categoria A";
            this.tbCategoriaA.UseVisualStyleBackColor = true;
            // 
            // dgvAulasPraticasA
            // 
            this.dgvAulasPraticasA.AllowUserToAddRows = false;
            this.dgvAulasPraticasA.AllowUserToDeleteRows = false;
            this.dgvAulasPraticasA.AllowUserToResizeColumns = false;
            this.dgvAulasPraticasA.AllowUserToResizeRows = false;
            this.dgvAulasPraticasA.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvAulasPraticasA.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAulasPraticasA.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.IDAulasCategoriaA,
            this.dataGridViewTextBoxColumn5,
            this.dataGridViewTextBoxColumn3,
            this.clmTipoAula,
            this.dataGridViewTextBoxColumn4});
            this.dgvAulasPraticasA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvAulasPraticasA.Location = new System.Drawing.Point(3, 3);
            this.dgvAulasPraticasA.Name = "dgvAulasPraticasA";
            this.dgvAulasPraticasA.ReadOnly = true;
            this.dgvAulasPraticasA.RowHeadersVisible = false;
            this.dgvAulasPraticasA.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAulasPraticasA.Size = new System.Drawing.Size(882, 153);
            this.dgvAulasPraticasA.TabIndex = 1;
            // 
            // IDAulasCategoriaA
            // 
            this.IDAulasCategoriaA.DataPropertyName = "IDAulas";
            this.IDAulasCategoriaA.HeaderText = "IDAulasCategoriaA";
            this.IDAulasCategoriaA.Name = "IDAulasCategoriaA";
            this.IDAulasCategoriaA.ReadOnly = true;
            this.IDAulasCategoriaA.Visible = false;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.DataPropertyName = "DataHoraAbertura";
            this.dataGridViewTextBoxColumn5.FillWeight = 20F;
            this.dataGridViewTextBoxColumn5.HeaderText = "Data Realização";
            this.dataGridViewTextBoxColumn5.MinimumWidth = 120;
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "Descricao";
            this.dataGridViewTextBoxColumn3.HeaderText = "Veículo";
            this.dataGridViewTextBoxColumn3.MinimumWidth = 400;
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // clmTipoAula
            // 
            this.clmTipoAula.DataPropertyName = "PeriodoFormatado";
            this.clmTipoAula.HeaderText = "Período";
            this.clmTipoAula.Name = "clmTipoAula";
            this.clmTipoAula.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "CargaHoraria";
            this.dataGridViewTextBoxColumn4.FillWeight = 20F;
            this.dataGridViewTextBoxColumn4.HeaderText = "Carga horária realizada (Horas/Aula)";
            this.dataGridViewTextBoxColumn4.MinimumWidth = 208;
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // pblBot
            // 
            this.pblBot.Controls.Add(this.panel5);
            this.pblBot.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pblBot.Location = new System.Drawing.Point(3, 156);
            this.pblBot.Name = "pblBot";
            this.pblBot.Padding = new System.Windows.Forms.Padding(20, 0, 20, 0);
            this.pblBot.Size = new System.Drawing.Size(882, 29);
            this.pblBot.TabIndex = 0;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.label16);
            this.panel5.Controls.Add(this.txtAulaAdicionalNoturnaA);
            this.panel5.Controls.Add(this.label9);
            this.panel5.Controls.Add(this.mskCHAdicionalPratica);
            this.panel5.Controls.Add(this.lblCHAdicionalPratica);
            this.panel5.Controls.Add(this.lblCargaHorariaNoturnaA);
            this.panel5.Controls.Add(this.lblValCargaHorariaPratica);
            this.panel5.Controls.Add(this.lblCargaHorariaAulasPraticas);
            this.panel5.Controls.Add(this.lblCHPratReal);
            this.panel5.Controls.Add(this.lblValCHRealPrat);
            this.panel5.Controls.Add(this.lblCargaHorariaRealizadaNoturnaA);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(20, 0);
            this.panel5.Name = "panel5";
            this.panel5.Padding = new System.Windows.Forms.Padding(3);
            this.panel5.Size = new System.Drawing.Size(842, 29);
            this.panel5.TabIndex = 12;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Dock = System.Windows.Forms.DockStyle.Left;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.ForeColor = System.Drawing.Color.Black;
            this.label16.Id = null;
            this.label16.Location = new System.Drawing.Point(453, 3);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(50, 13);
            this.label16.TabIndex = 14;
            this.label16.Text = "noturna";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label16.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.label16.UseVisualThemeForBackground = false;
            // 
            // txtAulaAdicionalNoturnaA
            // 
            this.txtAulaAdicionalNoturnaA.AllowPromptAsInput = true;
            this.txtAulaAdicionalNoturnaA.BackColor = System.Drawing.Color.Transparent;
            this.txtAulaAdicionalNoturnaA.Calendario = false;
            this.txtAulaAdicionalNoturnaA.CorDaBorda = System.Drawing.Color.Black;
            this.txtAulaAdicionalNoturnaA.Culture = new System.Globalization.CultureInfo("en-US");
            this.txtAulaAdicionalNoturnaA.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtAulaAdicionalNoturnaA.HidePromptOnLeave = false;
            this.txtAulaAdicionalNoturnaA.Id = null;
            this.txtAulaAdicionalNoturnaA.IsPassword = false;
            this.txtAulaAdicionalNoturnaA.Location = new System.Drawing.Point(419, 3);
            this.txtAulaAdicionalNoturnaA.Mascara = "9999";
            this.txtAulaAdicionalNoturnaA.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.txtAulaAdicionalNoturnaA.mTextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.txtAulaAdicionalNoturnaA.Name = "txtAulaAdicionalNoturnaA";
            this.txtAulaAdicionalNoturnaA.Obrigatorio = false;
            this.txtAulaAdicionalNoturnaA.PermiteEspacos = true;
            this.txtAulaAdicionalNoturnaA.PromptChar = ' ';
            this.txtAulaAdicionalNoturnaA.Property = "9999";
            this.txtAulaAdicionalNoturnaA.Size = new System.Drawing.Size(34, 23);
            this.txtAulaAdicionalNoturnaA.SoNumeros = false;
            this.txtAulaAdicionalNoturnaA.TabIndex = 13;
            this.txtAulaAdicionalNoturnaA.TamanhoPadrao = true;
            this.txtAulaAdicionalNoturnaA.UsePassowrd = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Dock = System.Windows.Forms.DockStyle.Left;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Id = null;
            this.label9.Location = new System.Drawing.Point(377, 3);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(42, 13);
            this.label9.TabIndex = 6;
            this.label9.Text = "diurna";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label9.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.label9.UseVisualThemeForBackground = false;
            // 
            // mskCHAdicionalPratica
            // 
            this.mskCHAdicionalPratica.AllowPromptAsInput = true;
            this.mskCHAdicionalPratica.BackColor = System.Drawing.Color.Transparent;
            this.mskCHAdicionalPratica.Calendario = false;
            this.mskCHAdicionalPratica.CorDaBorda = System.Drawing.Color.Black;
            this.mskCHAdicionalPratica.Culture = new System.Globalization.CultureInfo("en-US");
            this.mskCHAdicionalPratica.Dock = System.Windows.Forms.DockStyle.Left;
            this.mskCHAdicionalPratica.HidePromptOnLeave = false;
            this.mskCHAdicionalPratica.Id = null;
            this.mskCHAdicionalPratica.IsPassword = false;
            this.mskCHAdicionalPratica.Location = new System.Drawing.Point(343, 3);
            this.mskCHAdicionalPratica.Mascara = "9999";
            this.mskCHAdicionalPratica.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.mskCHAdicionalPratica.mTextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.mskCHAdicionalPratica.Name = "mskCHAdicionalPratica";
            this.mskCHAdicionalPratica.Obrigatorio = false;
            this.mskCHAdicionalPratica.PermiteEspacos = true;
            this.mskCHAdicionalPratica.PromptChar = ' ';
            this.mskCHAdicionalPratica.Property = "9999";
            this.mskCHAdicionalPratica.Size = new System.Drawing.Size(34, 23);
            this.mskCHAdicionalPratica.SoNumeros = false;
            this.mskCHAdicionalPratica.TabIndex = 1;
            this.mskCHAdicionalPratica.TamanhoPadrao = true;
            this.mskCHAdicionalPratica.UsePassowrd = false;
            // 
            // lblCHAdicionalPratica
            // 
            this.lblCHAdicionalPratica.AutoSize = true;
            this.lblCHAdicionalPratica.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblCHAdicionalPratica.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCHAdicionalPratica.ForeColor = System.Drawing.Color.Black;
            this.lblCHAdicionalPratica.Id = null;
            this.lblCHAdicionalPratica.Location = new System.Drawing.Point(248, 3);
            this.lblCHAdicionalPratica.Name = "lblCHAdicionalPratica";
            this.lblCHAdicionalPratica.Size = new System.Drawing.Size(95, 13);
            this.lblCHAdicionalPratica.TabIndex = 0;
            this.lblCHAdicionalPratica.Text = "Aula adicional: ";
            this.lblCHAdicionalPratica.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCHAdicionalPratica.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCHAdicionalPratica.UseVisualThemeForBackground = false;
            this.lblCHAdicionalPratica.Click += new System.EventHandler(this.lblCHAdicionalPratica_Click);
            // 
            // lblCargaHorariaNoturnaA
            // 
            this.lblCargaHorariaNoturnaA.AutoSize = true;
            this.lblCargaHorariaNoturnaA.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblCargaHorariaNoturnaA.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCargaHorariaNoturnaA.ForeColor = System.Drawing.Color.Red;
            this.lblCargaHorariaNoturnaA.Id = null;
            this.lblCargaHorariaNoturnaA.Location = new System.Drawing.Point(180, 3);
            this.lblCargaHorariaNoturnaA.Name = "lblCargaHorariaNoturnaA";
            this.lblCargaHorariaNoturnaA.Size = new System.Drawing.Size(68, 15);
            this.lblCargaHorariaNoturnaA.TabIndex = 10;
            this.lblCargaHorariaNoturnaA.Text = "0 noturna";
            this.lblCargaHorariaNoturnaA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCargaHorariaNoturnaA.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCargaHorariaNoturnaA.UseVisualThemeForBackground = false;
            // 
            // lblValCargaHorariaPratica
            // 
            this.lblValCargaHorariaPratica.AutoSize = true;
            this.lblValCargaHorariaPratica.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblValCargaHorariaPratica.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValCargaHorariaPratica.ForeColor = System.Drawing.Color.Red;
            this.lblValCargaHorariaPratica.Id = null;
            this.lblValCargaHorariaPratica.Location = new System.Drawing.Point(120, 3);
            this.lblValCargaHorariaPratica.Name = "lblValCargaHorariaPratica";
            this.lblValCargaHorariaPratica.Size = new System.Drawing.Size(60, 15);
            this.lblValCargaHorariaPratica.TabIndex = 8;
            this.lblValCargaHorariaPratica.Text = "0 diurna";
            this.lblValCargaHorariaPratica.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblValCargaHorariaPratica.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblValCargaHorariaPratica.UseVisualThemeForBackground = false;
            // 
            // lblCargaHorariaAulasPraticas
            // 
            this.lblCargaHorariaAulasPraticas.AutoSize = true;
            this.lblCargaHorariaAulasPraticas.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblCargaHorariaAulasPraticas.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCargaHorariaAulasPraticas.ForeColor = System.Drawing.Color.Black;
            this.lblCargaHorariaAulasPraticas.Id = null;
            this.lblCargaHorariaAulasPraticas.Location = new System.Drawing.Point(3, 3);
            this.lblCargaHorariaAulasPraticas.Name = "lblCargaHorariaAulasPraticas";
            this.lblCargaHorariaAulasPraticas.Size = new System.Drawing.Size(117, 13);
            this.lblCargaHorariaAulasPraticas.TabIndex = 7;
            this.lblCargaHorariaAulasPraticas.Text = "Aulas necessárias: ";
            this.lblCargaHorariaAulasPraticas.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCargaHorariaAulasPraticas.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCargaHorariaAulasPraticas.UseVisualThemeForBackground = false;
            // 
            // lblCHPratReal
            // 
            this.lblCHPratReal.AutoSize = true;
            this.lblCHPratReal.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblCHPratReal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCHPratReal.ForeColor = System.Drawing.Color.Black;
            this.lblCHPratReal.Id = null;
            this.lblCHPratReal.Location = new System.Drawing.Point(608, 3);
            this.lblCHPratReal.Name = "lblCHPratReal";
            this.lblCHPratReal.Size = new System.Drawing.Size(103, 13);
            this.lblCHPratReal.TabIndex = 2;
            this.lblCHPratReal.Text = "Aulas realizadas:";
            this.lblCHPratReal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCHPratReal.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCHPratReal.UseVisualThemeForBackground = false;
            // 
            // lblValCHRealPrat
            // 
            this.lblValCHRealPrat.AutoSize = true;
            this.lblValCHRealPrat.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblValCHRealPrat.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValCHRealPrat.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblValCHRealPrat.Id = null;
            this.lblValCHRealPrat.Location = new System.Drawing.Point(711, 3);
            this.lblValCHRealPrat.Name = "lblValCHRealPrat";
            this.lblValCHRealPrat.Size = new System.Drawing.Size(60, 15);
            this.lblValCHRealPrat.TabIndex = 3;
            this.lblValCHRealPrat.Text = "0 diurna";
            this.lblValCHRealPrat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblValCHRealPrat.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblValCHRealPrat.UseVisualThemeForBackground = false;
            // 
            // lblCargaHorariaRealizadaNoturnaA
            // 
            this.lblCargaHorariaRealizadaNoturnaA.AutoSize = true;
            this.lblCargaHorariaRealizadaNoturnaA.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblCargaHorariaRealizadaNoturnaA.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCargaHorariaRealizadaNoturnaA.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblCargaHorariaRealizadaNoturnaA.Id = null;
            this.lblCargaHorariaRealizadaNoturnaA.Location = new System.Drawing.Point(771, 3);
            this.lblCargaHorariaRealizadaNoturnaA.Name = "lblCargaHorariaRealizadaNoturnaA";
            this.lblCargaHorariaRealizadaNoturnaA.Size = new System.Drawing.Size(68, 15);
            this.lblCargaHorariaRealizadaNoturnaA.TabIndex = 11;
            this.lblCargaHorariaRealizadaNoturnaA.Text = "0 noturna";
            this.lblCargaHorariaRealizadaNoturnaA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCargaHorariaRealizadaNoturnaA.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCargaHorariaRealizadaNoturnaA.UseVisualThemeForBackground = false;
            // 
            // tbpCategoriaB
            // 
            this.tbpCategoriaB.Controls.Add(this.panel6);
            this.tbpCategoriaB.Controls.Add(this.dgvAulasPraticasB);
            this.tbpCategoriaB.Location = new System.Drawing.Point(4, 22);
            this.tbpCategoriaB.Name = "tbpCategoriaB";
            this.tbpCategoriaB.Padding = new System.Windows.Forms.Padding(3);
            this.tbpCategoriaB.Size = new System.Drawing.Size(888, 188);
            this.tbpCategoriaB.TabIndex = 1;
            this.tbpCategoriaB.Text = "Categoria B";
            this.tbpCategoriaB.UseVisualStyleBackColor = true;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.panel7);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel6.Location = new System.Drawing.Point(3, 156);
            this.panel6.Name = "panel6";
            this.panel6.Padding = new System.Windows.Forms.Padding(20, 0, 20, 0);
            this.panel6.Size = new System.Drawing.Size(882, 29);
            this.panel6.TabIndex = 3;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.label17);
            this.panel7.Controls.Add(this.txtAulaAdicionalNoturnaB);
            this.panel7.Controls.Add(this.label13);
            this.panel7.Controls.Add(this.txtAulaAdicionalDiurnaB);
            this.panel7.Controls.Add(this.label14);
            this.panel7.Controls.Add(this.lblCargaHorariaNoturnaB);
            this.panel7.Controls.Add(this.lblCargaHorariaDiurnaB);
            this.panel7.Controls.Add(this.label21);
            this.panel7.Controls.Add(this.label24);
            this.panel7.Controls.Add(this.lblCargaHorariaRealizadaB);
            this.panel7.Controls.Add(this.lblCargaHorariaRealizadaNoturnaB);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(20, 0);
            this.panel7.Name = "panel7";
            this.panel7.Padding = new System.Windows.Forms.Padding(3);
            this.panel7.Size = new System.Drawing.Size(842, 29);
            this.panel7.TabIndex = 12;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Dock = System.Windows.Forms.DockStyle.Left;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.ForeColor = System.Drawing.Color.Black;
            this.label17.Id = null;
            this.label17.Location = new System.Drawing.Point(453, 3);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(50, 13);
            this.label17.TabIndex = 14;
            this.label17.Text = "noturna";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label17.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.label17.UseVisualThemeForBackground = false;
            // 
            // txtAulaAdicionalNoturnaB
            // 
            this.txtAulaAdicionalNoturnaB.AllowPromptAsInput = true;
            this.txtAulaAdicionalNoturnaB.BackColor = System.Drawing.Color.Transparent;
            this.txtAulaAdicionalNoturnaB.Calendario = false;
            this.txtAulaAdicionalNoturnaB.CorDaBorda = System.Drawing.Color.Black;
            this.txtAulaAdicionalNoturnaB.Culture = new System.Globalization.CultureInfo("en-US");
            this.txtAulaAdicionalNoturnaB.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtAulaAdicionalNoturnaB.HidePromptOnLeave = false;
            this.txtAulaAdicionalNoturnaB.Id = null;
            this.txtAulaAdicionalNoturnaB.IsPassword = false;
            this.txtAulaAdicionalNoturnaB.Location = new System.Drawing.Point(419, 3);
            this.txtAulaAdicionalNoturnaB.Mascara = "9999";
            this.txtAulaAdicionalNoturnaB.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.txtAulaAdicionalNoturnaB.mTextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.txtAulaAdicionalNoturnaB.Name = "txtAulaAdicionalNoturnaB";
            this.txtAulaAdicionalNoturnaB.Obrigatorio = false;
            this.txtAulaAdicionalNoturnaB.PermiteEspacos = true;
            this.txtAulaAdicionalNoturnaB.PromptChar = ' ';
            this.txtAulaAdicionalNoturnaB.Property = "9999";
            this.txtAulaAdicionalNoturnaB.Size = new System.Drawing.Size(34, 23);
            this.txtAulaAdicionalNoturnaB.SoNumeros = false;
            this.txtAulaAdicionalNoturnaB.TabIndex = 13;
            this.txtAulaAdicionalNoturnaB.TamanhoPadrao = true;
            this.txtAulaAdicionalNoturnaB.UsePassowrd = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Dock = System.Windows.Forms.DockStyle.Left;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.ForeColor = System.Drawing.Color.Black;
            this.label13.Id = null;
            this.label13.Location = new System.Drawing.Point(377, 3);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(42, 13);
            this.label13.TabIndex = 6;
            this.label13.Text = "diurna";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label13.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.label13.UseVisualThemeForBackground = false;
            // 
            // txtAulaAdicionalDiurnaB
            // 
            this.txtAulaAdicionalDiurnaB.AllowPromptAsInput = true;
            this.txtAulaAdicionalDiurnaB.BackColor = System.Drawing.Color.Transparent;
            this.txtAulaAdicionalDiurnaB.Calendario = false;
            this.txtAulaAdicionalDiurnaB.CorDaBorda = System.Drawing.Color.Black;
            this.txtAulaAdicionalDiurnaB.Culture = new System.Globalization.CultureInfo("en-US");
            this.txtAulaAdicionalDiurnaB.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtAulaAdicionalDiurnaB.HidePromptOnLeave = false;
            this.txtAulaAdicionalDiurnaB.Id = null;
            this.txtAulaAdicionalDiurnaB.IsPassword = false;
            this.txtAulaAdicionalDiurnaB.Location = new System.Drawing.Point(343, 3);
            this.txtAulaAdicionalDiurnaB.Mascara = "9999";
            this.txtAulaAdicionalDiurnaB.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.txtAulaAdicionalDiurnaB.mTextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.txtAulaAdicionalDiurnaB.Name = "txtAulaAdicionalDiurnaB";
            this.txtAulaAdicionalDiurnaB.Obrigatorio = false;
            this.txtAulaAdicionalDiurnaB.PermiteEspacos = true;
            this.txtAulaAdicionalDiurnaB.PromptChar = ' ';
            this.txtAulaAdicionalDiurnaB.Property = "9999";
            this.txtAulaAdicionalDiurnaB.Size = new System.Drawing.Size(34, 23);
            this.txtAulaAdicionalDiurnaB.SoNumeros = false;
            this.txtAulaAdicionalDiurnaB.TabIndex = 1;
            this.txtAulaAdicionalDiurnaB.TamanhoPadrao = true;
            this.txtAulaAdicionalDiurnaB.UsePassowrd = false;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Dock = System.Windows.Forms.DockStyle.Left;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Id = null;
            this.label14.Location = new System.Drawing.Point(248, 3);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(95, 13);
            this.label14.TabIndex = 0;
            this.label14.Text = "Aula adicional: ";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label14.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.label14.UseVisualThemeForBackground = false;
            // 
            // lblCargaHorariaNoturnaB
            // 
            this.lblCargaHorariaNoturnaB.AutoSize = true;
            this.lblCargaHorariaNoturnaB.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblCargaHorariaNoturnaB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCargaHorariaNoturnaB.ForeColor = System.Drawing.Color.Red;
            this.lblCargaHorariaNoturnaB.Id = null;
            this.lblCargaHorariaNoturnaB.Location = new System.Drawing.Point(180, 3);
            this.lblCargaHorariaNoturnaB.Name = "lblCargaHorariaNoturnaB";
            this.lblCargaHorariaNoturnaB.Size = new System.Drawing.Size(68, 15);
            this.lblCargaHorariaNoturnaB.TabIndex = 10;
            this.lblCargaHorariaNoturnaB.Text = "0 noturna";
            this.lblCargaHorariaNoturnaB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCargaHorariaNoturnaB.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCargaHorariaNoturnaB.UseVisualThemeForBackground = false;
            // 
            // lblCargaHorariaDiurnaB
            // 
            this.lblCargaHorariaDiurnaB.AutoSize = true;
            this.lblCargaHorariaDiurnaB.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblCargaHorariaDiurnaB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCargaHorariaDiurnaB.ForeColor = System.Drawing.Color.Red;
            this.lblCargaHorariaDiurnaB.Id = null;
            this.lblCargaHorariaDiurnaB.Location = new System.Drawing.Point(120, 3);
            this.lblCargaHorariaDiurnaB.Name = "lblCargaHorariaDiurnaB";
            this.lblCargaHorariaDiurnaB.Size = new System.Drawing.Size(60, 15);
            this.lblCargaHorariaDiurnaB.TabIndex = 8;
            this.lblCargaHorariaDiurnaB.Text = "0 diurna";
            this.lblCargaHorariaDiurnaB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCargaHorariaDiurnaB.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCargaHorariaDiurnaB.UseVisualThemeForBackground = false;
            this.lblCargaHorariaDiurnaB.Click += new System.EventHandler(this.label18_Click);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Dock = System.Windows.Forms.DockStyle.Left;
            this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.ForeColor = System.Drawing.Color.Black;
            this.label21.Id = null;
            this.label21.Location = new System.Drawing.Point(3, 3);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(117, 13);
            this.label21.TabIndex = 7;
            this.label21.Text = "Aulas necessárias: ";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label21.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.label21.UseVisualThemeForBackground = false;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Dock = System.Windows.Forms.DockStyle.Right;
            this.label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label24.ForeColor = System.Drawing.Color.Black;
            this.label24.Id = null;
            this.label24.Location = new System.Drawing.Point(608, 3);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(103, 13);
            this.label24.TabIndex = 2;
            this.label24.Text = "Aulas realizadas:";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label24.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.label24.UseVisualThemeForBackground = false;
            // 
            // lblCargaHorariaRealizadaB
            // 
            this.lblCargaHorariaRealizadaB.AutoSize = true;
            this.lblCargaHorariaRealizadaB.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblCargaHorariaRealizadaB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCargaHorariaRealizadaB.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblCargaHorariaRealizadaB.Id = null;
            this.lblCargaHorariaRealizadaB.Location = new System.Drawing.Point(711, 3);
            this.lblCargaHorariaRealizadaB.Name = "lblCargaHorariaRealizadaB";
            this.lblCargaHorariaRealizadaB.Size = new System.Drawing.Size(60, 15);
            this.lblCargaHorariaRealizadaB.TabIndex = 3;
            this.lblCargaHorariaRealizadaB.Text = "0 diurna";
            this.lblCargaHorariaRealizadaB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCargaHorariaRealizadaB.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCargaHorariaRealizadaB.UseVisualThemeForBackground = false;
            // 
            // lblCargaHorariaRealizadaNoturnaB
            // 
            this.lblCargaHorariaRealizadaNoturnaB.AutoSize = true;
            this.lblCargaHorariaRealizadaNoturnaB.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblCargaHorariaRealizadaNoturnaB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCargaHorariaRealizadaNoturnaB.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblCargaHorariaRealizadaNoturnaB.Id = null;
            this.lblCargaHorariaRealizadaNoturnaB.Location = new System.Drawing.Point(771, 3);
            this.lblCargaHorariaRealizadaNoturnaB.Name = "lblCargaHorariaRealizadaNoturnaB";
            this.lblCargaHorariaRealizadaNoturnaB.Size = new System.Drawing.Size(68, 15);
            this.lblCargaHorariaRealizadaNoturnaB.TabIndex = 11;
            this.lblCargaHorariaRealizadaNoturnaB.Text = "0 noturna";
            this.lblCargaHorariaRealizadaNoturnaB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCargaHorariaRealizadaNoturnaB.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCargaHorariaRealizadaNoturnaB.UseVisualThemeForBackground = false;
            // 
            // dgvAulasPraticasB
            // 
            this.dgvAulasPraticasB.AllowUserToAddRows = false;
            this.dgvAulasPraticasB.AllowUserToDeleteRows = false;
            this.dgvAulasPraticasB.AllowUserToResizeColumns = false;
            this.dgvAulasPraticasB.AllowUserToResizeRows = false;
            this.dgvAulasPraticasB.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvAulasPraticasB.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAulasPraticasB.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.IDAulasCategoriaB,
            this.dataGridViewTextBoxColumn26,
            this.dataGridViewTextBoxColumn27,
            this.clmTipoAulaB,
            this.dataGridViewTextBoxColumn37});
            this.dgvAulasPraticasB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvAulasPraticasB.Location = new System.Drawing.Point(3, 3);
            this.dgvAulasPraticasB.Name = "dgvAulasPraticasB";
            this.dgvAulasPraticasB.ReadOnly = true;
            this.dgvAulasPraticasB.RowHeadersVisible = false;
            this.dgvAulasPraticasB.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAulasPraticasB.Size = new System.Drawing.Size(882, 182);
            this.dgvAulasPraticasB.TabIndex = 2;
            // 
            // IDAulasCategoriaB
            // 
            this.IDAulasCategoriaB.DataPropertyName = "IDAulas";
            this.IDAulasCategoriaB.HeaderText = "IDAulasCategoriaB";
            this.IDAulasCategoriaB.Name = "IDAulasCategoriaB";
            this.IDAulasCategoriaB.ReadOnly = true;
            this.IDAulasCategoriaB.Visible = false;
            // 
            // dataGridViewTextBoxColumn26
            // 
            this.dataGridViewTextBoxColumn26.DataPropertyName = "DataHoraAbertura";
            this.dataGridViewTextBoxColumn26.FillWeight = 20F;
            this.dataGridViewTextBoxColumn26.HeaderText = "Data Realização";
            this.dataGridViewTextBoxColumn26.MinimumWidth = 120;
            this.dataGridViewTextBoxColumn26.Name = "dataGridViewTextBoxColumn26";
            this.dataGridViewTextBoxColumn26.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn27
            // 
            this.dataGridViewTextBoxColumn27.DataPropertyName = "Descricao";
            this.dataGridViewTextBoxColumn27.HeaderText = "Veículo";
            this.dataGridViewTextBoxColumn27.MinimumWidth = 400;
            this.dataGridViewTextBoxColumn27.Name = "dataGridViewTextBoxColumn27";
            this.dataGridViewTextBoxColumn27.ReadOnly = true;
            // 
            // clmTipoAulaB
            // 
            this.clmTipoAulaB.DataPropertyName = "PeriodoFormatado";
            this.clmTipoAulaB.HeaderText = "Período";
            this.clmTipoAulaB.MinimumWidth = 150;
            this.clmTipoAulaB.Name = "clmTipoAulaB";
            this.clmTipoAulaB.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn37
            // 
            this.dataGridViewTextBoxColumn37.DataPropertyName = "CargaHoraria";
            this.dataGridViewTextBoxColumn37.FillWeight = 20F;
            this.dataGridViewTextBoxColumn37.HeaderText = "Carga horária realizada (Horas/Aula)";
            this.dataGridViewTextBoxColumn37.MinimumWidth = 208;
            this.dataGridViewTextBoxColumn37.Name = "dataGridViewTextBoxColumn37";
            this.dataGridViewTextBoxColumn37.ReadOnly = true;
            // 
            // tbpCategoriaC
            // 
            this.tbpCategoriaC.Controls.Add(this.panel8);
            this.tbpCategoriaC.Controls.Add(this.dgvAulasPraticasC);
            this.tbpCategoriaC.Location = new System.Drawing.Point(4, 22);
            this.tbpCategoriaC.Name = "tbpCategoriaC";
            this.tbpCategoriaC.Padding = new System.Windows.Forms.Padding(3);
            this.tbpCategoriaC.Size = new System.Drawing.Size(888, 188);
            this.tbpCategoriaC.TabIndex = 2;
            this.tbpCategoriaC.Text = "Categoria C";
            this.tbpCategoriaC.UseVisualStyleBackColor = true;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.panel9);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel8.Location = new System.Drawing.Point(3, 156);
            this.panel8.Name = "panel8";
            this.panel8.Padding = new System.Windows.Forms.Padding(20, 0, 20, 0);
            this.panel8.Size = new System.Drawing.Size(882, 29);
            this.panel8.TabIndex = 3;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.label18);
            this.panel9.Controls.Add(this.txtAulaAdicionalNoturnaC);
            this.panel9.Controls.Add(this.label19);
            this.panel9.Controls.Add(this.txtAulaAdicionalDiurnaC);
            this.panel9.Controls.Add(this.label20);
            this.panel9.Controls.Add(this.lblCargaHorariaNoturnaC);
            this.panel9.Controls.Add(this.lblCargaHorariaDiurnaC);
            this.panel9.Controls.Add(this.label33);
            this.panel9.Controls.Add(this.label36);
            this.panel9.Controls.Add(this.lblCargaHorariaRealizadaC);
            this.panel9.Controls.Add(this.lblCargaHorariaRealizadaNoturnaC);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel9.Location = new System.Drawing.Point(20, 0);
            this.panel9.Name = "panel9";
            this.panel9.Padding = new System.Windows.Forms.Padding(3);
            this.panel9.Size = new System.Drawing.Size(842, 29);
            this.panel9.TabIndex = 12;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Dock = System.Windows.Forms.DockStyle.Left;
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.ForeColor = System.Drawing.Color.Black;
            this.label18.Id = null;
            this.label18.Location = new System.Drawing.Point(449, 3);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(50, 13);
            this.label18.TabIndex = 13;
            this.label18.Text = "noturna";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label18.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.label18.UseVisualThemeForBackground = false;
            // 
            // txtAulaAdicionalNoturnaC
            // 
            this.txtAulaAdicionalNoturnaC.AllowPromptAsInput = true;
            this.txtAulaAdicionalNoturnaC.BackColor = System.Drawing.Color.Transparent;
            this.txtAulaAdicionalNoturnaC.Calendario = false;
            this.txtAulaAdicionalNoturnaC.CorDaBorda = System.Drawing.Color.Black;
            this.txtAulaAdicionalNoturnaC.Culture = new System.Globalization.CultureInfo("en-US");
            this.txtAulaAdicionalNoturnaC.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtAulaAdicionalNoturnaC.HidePromptOnLeave = false;
            this.txtAulaAdicionalNoturnaC.Id = null;
            this.txtAulaAdicionalNoturnaC.IsPassword = false;
            this.txtAulaAdicionalNoturnaC.Location = new System.Drawing.Point(415, 3);
            this.txtAulaAdicionalNoturnaC.Mascara = "9999";
            this.txtAulaAdicionalNoturnaC.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.txtAulaAdicionalNoturnaC.mTextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.txtAulaAdicionalNoturnaC.Name = "txtAulaAdicionalNoturnaC";
            this.txtAulaAdicionalNoturnaC.Obrigatorio = false;
            this.txtAulaAdicionalNoturnaC.PermiteEspacos = true;
            this.txtAulaAdicionalNoturnaC.PromptChar = ' ';
            this.txtAulaAdicionalNoturnaC.Property = "9999";
            this.txtAulaAdicionalNoturnaC.Size = new System.Drawing.Size(34, 23);
            this.txtAulaAdicionalNoturnaC.SoNumeros = false;
            this.txtAulaAdicionalNoturnaC.TabIndex = 12;
            this.txtAulaAdicionalNoturnaC.TamanhoPadrao = true;
            this.txtAulaAdicionalNoturnaC.UsePassowrd = false;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Dock = System.Windows.Forms.DockStyle.Left;
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.ForeColor = System.Drawing.Color.Black;
            this.label19.Id = null;
            this.label19.Location = new System.Drawing.Point(373, 3);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(42, 13);
            this.label19.TabIndex = 6;
            this.label19.Text = "diurna";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label19.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.label19.UseVisualThemeForBackground = false;
            // 
            // txtAulaAdicionalDiurnaC
            // 
            this.txtAulaAdicionalDiurnaC.AllowPromptAsInput = true;
            this.txtAulaAdicionalDiurnaC.BackColor = System.Drawing.Color.Transparent;
            this.txtAulaAdicionalDiurnaC.Calendario = false;
            this.txtAulaAdicionalDiurnaC.CorDaBorda = System.Drawing.Color.Black;
            this.txtAulaAdicionalDiurnaC.Culture = new System.Globalization.CultureInfo("en-US");
            this.txtAulaAdicionalDiurnaC.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtAulaAdicionalDiurnaC.HidePromptOnLeave = false;
            this.txtAulaAdicionalDiurnaC.Id = null;
            this.txtAulaAdicionalDiurnaC.IsPassword = false;
            this.txtAulaAdicionalDiurnaC.Location = new System.Drawing.Point(339, 3);
            this.txtAulaAdicionalDiurnaC.Mascara = "9999";
            this.txtAulaAdicionalDiurnaC.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.txtAulaAdicionalDiurnaC.mTextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.txtAulaAdicionalDiurnaC.Name = "txtAulaAdicionalDiurnaC";
            this.txtAulaAdicionalDiurnaC.Obrigatorio = false;
            this.txtAulaAdicionalDiurnaC.PermiteEspacos = true;
            this.txtAulaAdicionalDiurnaC.PromptChar = ' ';
            this.txtAulaAdicionalDiurnaC.Property = "9999";
            this.txtAulaAdicionalDiurnaC.Size = new System.Drawing.Size(34, 23);
            this.txtAulaAdicionalDiurnaC.SoNumeros = false;
            this.txtAulaAdicionalDiurnaC.TabIndex = 1;
            this.txtAulaAdicionalDiurnaC.TamanhoPadrao = true;
            this.txtAulaAdicionalDiurnaC.UsePassowrd = false;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Dock = System.Windows.Forms.DockStyle.Left;
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.ForeColor = System.Drawing.Color.Black;
            this.label20.Id = null;
            this.label20.Location = new System.Drawing.Point(248, 3);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(91, 13);
            this.label20.TabIndex = 0;
            this.label20.Text = "Aula adicional:";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label20.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.label20.UseVisualThemeForBackground = false;
            // 
            // lblCargaHorariaNoturnaC
            // 
            this.lblCargaHorariaNoturnaC.AutoSize = true;
            this.lblCargaHorariaNoturnaC.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblCargaHorariaNoturnaC.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCargaHorariaNoturnaC.ForeColor = System.Drawing.Color.Red;
            this.lblCargaHorariaNoturnaC.Id = null;
            this.lblCargaHorariaNoturnaC.Location = new System.Drawing.Point(180, 3);
            this.lblCargaHorariaNoturnaC.Name = "lblCargaHorariaNoturnaC";
            this.lblCargaHorariaNoturnaC.Size = new System.Drawing.Size(68, 15);
            this.lblCargaHorariaNoturnaC.TabIndex = 10;
            this.lblCargaHorariaNoturnaC.Text = "0 noturna";
            this.lblCargaHorariaNoturnaC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCargaHorariaNoturnaC.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCargaHorariaNoturnaC.UseVisualThemeForBackground = false;
            // 
            // lblCargaHorariaDiurnaC
            // 
            this.lblCargaHorariaDiurnaC.AutoSize = true;
            this.lblCargaHorariaDiurnaC.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblCargaHorariaDiurnaC.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCargaHorariaDiurnaC.ForeColor = System.Drawing.Color.Red;
            this.lblCargaHorariaDiurnaC.Id = null;
            this.lblCargaHorariaDiurnaC.Location = new System.Drawing.Point(120, 3);
            this.lblCargaHorariaDiurnaC.Name = "lblCargaHorariaDiurnaC";
            this.lblCargaHorariaDiurnaC.Size = new System.Drawing.Size(60, 15);
            this.lblCargaHorariaDiurnaC.TabIndex = 8;
            this.lblCargaHorariaDiurnaC.Text = "0 diurna";
            this.lblCargaHorariaDiurnaC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCargaHorariaDiurnaC.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCargaHorariaDiurnaC.UseVisualThemeForBackground = false;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Dock = System.Windows.Forms.DockStyle.Left;
            this.label33.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label33.ForeColor = System.Drawing.Color.Black;
            this.label33.Id = null;
            this.label33.Location = new System.Drawing.Point(3, 3);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(117, 13);
            this.label33.TabIndex = 7;
            this.label33.Text = "Aulas necessárias: ";
            this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label33.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.label33.UseVisualThemeForBackground = false;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Dock = System.Windows.Forms.DockStyle.Right;
            this.label36.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label36.ForeColor = System.Drawing.Color.Black;
            this.label36.Id = null;
            this.label36.Location = new System.Drawing.Point(608, 3);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(103, 13);
            this.label36.TabIndex = 2;
            this.label36.Text = "Aulas realizadas:";
            this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label36.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.label36.UseVisualThemeForBackground = false;
            // 
            // lblCargaHorariaRealizadaC
            // 
            this.lblCargaHorariaRealizadaC.AutoSize = true;
            this.lblCargaHorariaRealizadaC.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblCargaHorariaRealizadaC.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCargaHorariaRealizadaC.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblCargaHorariaRealizadaC.Id = null;
            this.lblCargaHorariaRealizadaC.Location = new System.Drawing.Point(711, 3);
            this.lblCargaHorariaRealizadaC.Name = "lblCargaHorariaRealizadaC";
            this.lblCargaHorariaRealizadaC.Size = new System.Drawing.Size(60, 15);
            this.lblCargaHorariaRealizadaC.TabIndex = 3;
            this.lblCargaHorariaRealizadaC.Text = "0 diurna";
            this.lblCargaHorariaRealizadaC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCargaHorariaRealizadaC.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCargaHorariaRealizadaC.UseVisualThemeForBackground = false;
            // 
            // lblCargaHorariaRealizadaNoturnaC
            // 
            this.lblCargaHorariaRealizadaNoturnaC.AutoSize = true;
            this.lblCargaHorariaRealizadaNoturnaC.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblCargaHorariaRealizadaNoturnaC.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCargaHorariaRealizadaNoturnaC.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblCargaHorariaRealizadaNoturnaC.Id = null;
            this.lblCargaHorariaRealizadaNoturnaC.Location = new System.Drawing.Point(771, 3);
            this.lblCargaHorariaRealizadaNoturnaC.Name = "lblCargaHorariaRealizadaNoturnaC";
            this.lblCargaHorariaRealizadaNoturnaC.Size = new System.Drawing.Size(68, 15);
            this.lblCargaHorariaRealizadaNoturnaC.TabIndex = 11;
            this.lblCargaHorariaRealizadaNoturnaC.Text = "0 noturna";
            this.lblCargaHorariaRealizadaNoturnaC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCargaHorariaRealizadaNoturnaC.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCargaHorariaRealizadaNoturnaC.UseVisualThemeForBackground = false;
            // 
            // dgvAulasPraticasC
            // 
            this.dgvAulasPraticasC.AllowUserToAddRows = false;
            this.dgvAulasPraticasC.AllowUserToDeleteRows = false;
            this.dgvAulasPraticasC.AllowUserToResizeColumns = false;
            this.dgvAulasPraticasC.AllowUserToResizeRows = false;
            this.dgvAulasPraticasC.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvAulasPraticasC.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAulasPraticasC.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.IDAulasCategoriaC,
            this.dataGridViewTextBoxColumn28,
            this.dataGridViewTextBoxColumn29,
            this.clmTipoAulaC,
            this.dataGridViewTextBoxColumn30});
            this.dgvAulasPraticasC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvAulasPraticasC.Location = new System.Drawing.Point(3, 3);
            this.dgvAulasPraticasC.Name = "dgvAulasPraticasC";
            this.dgvAulasPraticasC.ReadOnly = true;
            this.dgvAulasPraticasC.RowHeadersVisible = false;
            this.dgvAulasPraticasC.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAulasPraticasC.Size = new System.Drawing.Size(882, 182);
            this.dgvAulasPraticasC.TabIndex = 2;
            // 
            // IDAulasCategoriaC
            // 
            this.IDAulasCategoriaC.DataPropertyName = "IDAulas";
            this.IDAulasCategoriaC.HeaderText = "IDAulasCategoriaC";
            this.IDAulasCategoriaC.Name = "IDAulasCategoriaC";
            this.IDAulasCategoriaC.ReadOnly = true;
            this.IDAulasCategoriaC.Visible = false;
            // 
            // dataGridViewTextBoxColumn28
            // 
            this.dataGridViewTextBoxColumn28.DataPropertyName = "DataHoraAbertura";
            this.dataGridViewTextBoxColumn28.FillWeight = 20F;
            this.dataGridViewTextBoxColumn28.HeaderText = "Data Realização";
            this.dataGridViewTextBoxColumn28.MinimumWidth = 120;
            this.dataGridViewTextBoxColumn28.Name = "dataGridViewTextBoxColumn28";
            this.dataGridViewTextBoxColumn28.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn29
            // 
            this.dataGridViewTextBoxColumn29.DataPropertyName = "Descricao";
            this.dataGridViewTextBoxColumn29.HeaderText = "Veículo";
            this.dataGridViewTextBoxColumn29.MinimumWidth = 400;
            this.dataGridViewTextBoxColumn29.Name = "dataGridViewTextBoxColumn29";
            this.dataGridViewTextBoxColumn29.ReadOnly = true;
            // 
            // clmTipoAulaC
            // 
            this.clmTipoAulaC.DataPropertyName = "PeriodoFormatado";
            this.clmTipoAulaC.HeaderText = "Período";
            this.clmTipoAulaC.MinimumWidth = 100;
            this.clmTipoAulaC.Name = "clmTipoAulaC";
            this.clmTipoAulaC.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn30
            // 
            this.dataGridViewTextBoxColumn30.DataPropertyName = "CargaHoraria";
            this.dataGridViewTextBoxColumn30.FillWeight = 20F;
            this.dataGridViewTextBoxColumn30.HeaderText = "Carga horária realizada (Horas/Aula)";
            this.dataGridViewTextBoxColumn30.MinimumWidth = 208;
        }
    }
}
