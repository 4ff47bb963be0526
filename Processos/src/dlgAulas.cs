/*
 * Shows a dialog in which the user ticks which theoretical and practical lessons of a process to
 * include. The caller passes one row list per kind plus a process type code. The constructor binds
 * each list to its grid and then applies the type, which decides which half of the splitter stays
 * visible. Each grid's first column is a checkbox bound to the rows' Incluir property. After the
 * dialog closes, the caller reads lstRetTeorica and lstRetPratica, which return the lessons of the
 * ticked rows only when the user confirmed with Concluído.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using blCnhSystem;
using Util;

namespace Processos
{
    /// <summary>
    /// Tela que mostra as aulas associadas a um processo
    /// </summary>
    public class dlgAulas : Form
    {
        #region Private Members

        /// <summary>
        /// Process type code: "P" shows only the practical grid, "T" only the theoretical one, and
        /// " " shows both; it also gates which result list can be non-empty.
        /// </summary>
        private string _TpProc;

        /// <summary>
        /// Rows shown in dgvAulaPraticas, kept alongside the grid's DataSource.
        /// </summary>
        private List<LinhaGridAulasPraticas> _lstPratica;

        private List<LinhaGridAulasTeoricas> _lstTeorica;

        private IContainer components;

        private NorviTro.CRIARButton btnCancelar;

        private NorviTro.CRIARButton btnConcluido;

        private System.Windows.Forms.Panel pnlTop;

        /// <summary>
        /// Horizontal splitter: Panel1 holds the theoretical group and Panel2 the practical group,
        /// so collapsing a panel hides one kind of lesson.
        /// </summary>
        private System.Windows.Forms.SplitContainer splAulas;

        private System.Windows.Forms.GroupBox grpPraticas;

        internal System.Windows.Forms.DataGridView dgvAulaPraticas;

        private System.Windows.Forms.GroupBox grpTeoricas;

        internal System.Windows.Forms.DataGridView dgvAulaTeoricas;

        private NorviTro.CRIARLabel lblTopo;

        /// <summary>
        /// Bound to the Incluir property that lstRetTeorica later checks for each row.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn clnIncluirT;

        private System.Windows.Forms.DataGridViewTextBoxColumn clnDataRealizacaoT;

        private System.Windows.Forms.DataGridViewTextBoxColumn clnDisciplina;

        private System.Windows.Forms.DataGridViewTextBoxColumn clnCargaHoraria;

        /// <summary>
        /// Bound to the Incluir property that lstRetPratica later checks for each row.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn clnIncluir;

        private System.Windows.Forms.DataGridViewTextBoxColumn clnData;

        private System.Windows.Forms.DataGridViewTextBoxColumn clnVeiculo;

        private System.Windows.Forms.DataGridViewTextBoxColumn clmCategoria;

        private System.Windows.Forms.DataGridViewTextBoxColumn clmPeriodo;

        private System.Windows.Forms.DataGridViewTextBoxColumn clnCargaHorariaRealizada;

        #endregion

        #region Constructors

        /// <summary>
        /// Construtor
        /// </summary>
        /// <param name="TpProc">Informa o tipo do processo para montar a consulta de aulas </param>
        /// <param name="lstPratica">Aulas retornadas da enumeração da grid, (Ativa/Replicado/Cancelado/finalizado)</param>
        /// <param name="Parent">Form que instanciou esse dialog</param>
        public dlgAulas(string TpProc, List<LinhaGridAulasPraticas> lstPratica, Form Parent, List<LinhaGridAulasTeoricas> lstTeorica)
        {
            // Parent must not be null, because its BackColor is read below.
            InitializeComponent();
            // Desliga a criação automática das colunas das grids
            dgvAulaPraticas.AutoGenerateColumns = this.dgvAulaTeoricas.AutoGenerateColumns = false;
            // Centraliza
            LayoutHelper.CentralizeOnControl(Parent, this);
            // Deixa no mesmo BackColor do seu pai
            this.BackColor = Parent.BackColor;
            // Define o datasource para as aulas retornadas na enumeração do Pai
            this.lstPratica = lstPratica;
            // Define o datasource para as aulas retornadas na enumeração do Pai
            this.lstTeorica = lstTeorica;
            // Somente deve ser executado após definir o datasource
            this.TpProc = TpProc;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Informa o tipo do processo para montar a consulta de aulas 
        /// </summary>
        public string TpProc
        {
            get
            {
                return _TpProc;
            }
            // Each panel collapses unless the value matches its own letter or is a blank. For "P",
            // Panel2Collapsed is false and Panel1Collapsed is true, leaving only practical
            // lessons. Any value other than "P", "T" or " " sets both flags to true.
            set
            {
                // Guarda o tipo do processo
                _TpProc = value;
                // Fecha o painel de aulas práticas
                splAulas.Panel2Collapsed = (value != "P" && value != " ");
                // Fecha o painel de aulas teóricas
                splAulas.Panel1Collapsed = (value != "T" && value != " ");
            }
        }

        /// <summary>
        /// Propriedade DataSource do datagridAulasPraticas
        /// </summary>
        public List<LinhaGridAulasPraticas> lstPratica
        {
            get
            {
                return _lstPratica;
            }
            // Assigning the list rebinds the grid, so the grid always shows the most recently
            // assigned list.
            set
            {
                // Resgata a lista de linhas de aulas
                _lstPratica = value;
                // Define o datasource
                dgvAulaPraticas.DataSource = _lstPratica;
            }
        }

        /// <summary>
        /// Propriedade DataSource do datagridAulasTeoricas
        /// </summary>
        public List<LinhaGridAulasTeoricas> lstTeorica
        {
            get
            {
                return _lstTeorica;
            }
            set
            {
                // Resgata a lista de linhas de aulas
                _lstTeorica = value;
                // Define o datasource
                dgvAulaTeoricas.DataSource = _lstTeorica;
            }
        }

        /// <summary>
        /// Usuário clicar no botão concluído, retorna a lista de aulas selecionadas
        /// Caso contrátio retorna uma lista vazia
        /// </summary>
        public List<AulasAlunos> lstRetTeorica
        {
            get
            {
                // Returns empty when the dialog was not confirmed or the process is
                // practical-only. For " " or "T", it reads the grid's bound list back, so the
                // result follows the checkbox state. Example: three rows ticked true, false, true
                // give two lessons, in grid order.
                if (this.DialogResult != DialogResult.OK || this._TpProc == "P")
                    return new List<AulasAlunos>();
                else
                {
                    // Captura a lista do datasource do datagridview
                    var lst = (List<LinhaGridAulasTeoricas>)dgvAulaTeoricas.DataSource;
                    // Inicializa lista de aulas
                    List<AulasAlunos> lstAula = new List<AulasAlunos>();
                    // Percorre a lista
                    foreach (var item in lst)
                        // verifica se está marcado
                        if (item.Incluir)
                            // Adiciona na lista
                            lstAula.Add(item.Aulas);
                    // Retorna a lista
                    return lstAula;
                }
            }
        }

        /// <summary>
        /// Usuário clicar no botão concluído, retorna a lista de aulas selecionadas
        /// Caso contrátio retorna uma lista vazia
        /// </summary>
        public List<AulasAlunos> lstRetPratica
        {
            get
            {
                // Mirrors lstRetTeorica, excluding the theoretical-only type "T" and taking each
                // ticked row's Aula.
                if (this.DialogResult != DialogResult.OK || this._TpProc == "T")
                    return new List<AulasAlunos>();
                else
                {
                    // Captura a lista do datasource do datagridview
                    var lst = (List<LinhaGridAulasPraticas>)dgvAulaPraticas.DataSource;
                    // Inicializa lista de aulas
                    List<AulasAlunos> lstAula = new List<AulasAlunos>();
                    // Percorre a lista
                    foreach (var item in lst)
                        // verifica se está marcado
                        if (item.Incluir)
                            // Adiciona na lista
                            lstAula.Add(item.Aula);
                    // Retorna a lista
                    return lstAula;
                }
            }
        }

        #endregion

        #region Eventos
        #region Button Click

        /// <summary>
        /// Botão Concluído CLick
        /// </summary>
        private void btnConcluido_Click(object sender, EventArgs e)
        {
            // btnConcluido's own DialogResult is None in the designer, so this assignment is what
            // makes the result properties non-empty. As AcceptButton, it also runs when Enter is
            // pressed.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Botão Cancelar Click
        /// </summary>
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            // Any close without OK, including this one, makes both result properties return empty
            // lists.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion
        #endregion

        #region Dispose

        /// <summary>
        /// Libera os componetes 
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit Dispose call, when disposing is true,
            // and only if the container was ever created.
            if (disposing && (components != null))
                components.Dispose();
            // Chama o método Dispose da base class
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancelar = new NorviTro.CRIARButton();
            this.btnConcluido = new NorviTro.CRIARButton();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.lblTopo = new NorviTro.CRIARLabel();
            this.splAulas = new System.Windows.Forms.SplitContainer();
            this.grpTeoricas = new System.Windows.Forms.GroupBox();
            this.dgvAulaTeoricas = new System.Windows.Forms.DataGridView();
            this.clnIncluirT = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.clnDataRealizacaoT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clnDisciplina = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clnCargaHoraria = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grpPraticas = new System.Windows.Forms.GroupBox();
            this.dgvAulaPraticas = new System.Windows.Forms.DataGridView();
            this.clnIncluir = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.clnData = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clnVeiculo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmCategoria = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmPeriodo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clnCargaHorariaRealizada = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splAulas)).BeginInit();
            this.splAulas.Panel1.SuspendLayout();
            this.splAulas.Panel2.SuspendLayout();
            this.splAulas.SuspendLayout();
            this.grpTeoricas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAulaTeoricas)).BeginInit();
            this.grpPraticas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAulaPraticas)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancelar
            // 
            this.btnCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancelar.BackColor = System.Drawing.Color.Transparent;
            this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelar.Id = "a2dba612-7fcd-468a-92e4-571c1d71916a";
            this.btnCancelar.Image = null;
            this.btnCancelar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancelar.Location = new System.Drawing.Point(676, 331);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.OPEN = false;
            this.btnCancelar.ScreenTipCaption = "";
            this.btnCancelar.ScreenTipText = "";
            this.btnCancelar.Size = new System.Drawing.Size(75, 23);
            this.btnCancelar.TabIndex = 4;
            this.btnCancelar.TextBtn = "Cancelar";
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // btnConcluido
            // 
            this.btnConcluido.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnConcluido.BackColor = System.Drawing.Color.Transparent;
            this.btnConcluido.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnConcluido.Id = "54b1c075-92f6-421c-8de4-c82f7e2b8143";
            this.btnConcluido.Image = null;
            this.btnConcluido.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConcluido.Location = new System.Drawing.Point(9, 331);
            this.btnConcluido.Name = "btnConcluido";
            this.btnConcluido.OPEN = false;
            this.btnConcluido.ScreenTipCaption = "";
            this.btnConcluido.ScreenTipText = "";
            this.btnConcluido.Size = new System.Drawing.Size(75, 23);
            this.btnConcluido.TabIndex = 3;
            this.btnConcluido.TextBtn = "Concluído";
            this.btnConcluido.Click += new System.EventHandler(this.btnConcluido_Click);
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.lblTopo);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(760, 26);
            this.pnlTop.TabIndex = 5;
            // 
            // lblTopo
            // 
            this.lblTopo.AutoSize = true;
            this.lblTopo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTopo.Id = "54b02f91-9fd2-46fc-bb1b-da875d267d61";
            this.lblTopo.Location = new System.Drawing.Point(12, 7);
            this.lblTopo.Name = "lblTopo";
            this.lblTopo.Size = new System.Drawing.Size(186, 15);
            this.lblTopo.TabIndex = 0;
            this.lblTopo.Text = "Selecionando aulas do processo";
            this.lblTopo.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblTopo.UseVisualThemeForBackground = false;
            // 
            // splAulas
            // 
            this.splAulas.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splAulas.IsSplitterFixed = true;
            this.splAulas.Location = new System.Drawing.Point(9, 32);
            this.splAulas.Name = "splAulas";
            this.splAulas.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splAulas.Panel1
            // 
            this.splAulas.Panel1.Controls.Add(this.grpTeoricas);
            // 
            // splAulas.Panel2
            // 
            this.splAulas.Panel2.Controls.Add(this.grpPraticas);
            this.splAulas.Size = new System.Drawing.Size(742, 286);
            this.splAulas.SplitterDistance = 143;
            this.splAulas.TabIndex = 6;
            // 
            // grpTeoricas
            // 
            this.grpTeoricas.Controls.Add(this.dgvAulaTeoricas);
            this.grpTeoricas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpTeoricas.Location = new System.Drawing.Point(0, 0);
            this.grpTeoricas.Name = "grpTeoricas";
            this.grpTeoricas.Size = new System.Drawing.Size(742, 143);
            this.grpTeoricas.TabIndex = 2;
            this.grpTeoricas.TabStop = false;
            this.grpTeoricas.Text = "Aulas teóricas";
            // 
            // dgvAulaTeoricas
            // 
            this.dgvAulaTeoricas.AllowUserToAddRows = false;
            this.dgvAulaTeoricas.AllowUserToDeleteRows = false;
            this.dgvAulaTeoricas.AllowUserToResizeColumns = false;
            this.dgvAulaTeoricas.AllowUserToResizeRows = false;
            this.dgvAulaTeoricas.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvAulaTeoricas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAulaTeoricas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clnIncluirT,
            this.clnDataRealizacaoT,
            this.clnDisciplina,
            this.clnCargaHoraria});
            this.dgvAulaTeoricas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvAulaTeoricas.Location = new System.Drawing.Point(3, 16);
            this.dgvAulaTeoricas.Name = "dgvAulaTeoricas";
            this.dgvAulaTeoricas.RowHeadersVisible = false;
            this.dgvAulaTeoricas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAulaTeoricas.Size = new System.Drawing.Size(736, 124);
            this.dgvAulaTeoricas.TabIndex = 0;
            // 
            // clnIncluirT
            // 
            this.clnIncluirT.DataPropertyName = "Incluir";
            this.clnIncluirT.FillWeight = 91.37056F;
            this.clnIncluirT.HeaderText = "Incluir";
            this.clnIncluirT.MinimumWidth = 50;
            this.clnIncluirT.Name = "clnIncluirT";
            // 
            // clnDataRealizacaoT
            // 
            this.clnDataRealizacaoT.DataPropertyName = "DataHoraAula";
            this.clnDataRealizacaoT.FillWeight = 91.37056F;
            this.clnDataRealizacaoT.HeaderText = "Data Realização";
            this.clnDataRealizacaoT.MinimumWidth = 80;
            this.clnDataRealizacaoT.Name = "clnDataRealizacaoT";
            this.clnDataRealizacaoT.ReadOnly = true;
            this.clnDataRealizacaoT.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clnDataRealizacaoT.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clnDisciplina
            // 
            this.clnDisciplina.DataPropertyName = "Disciplina";
            this.clnDisciplina.FillWeight = 125.8883F;
            this.clnDisciplina.HeaderText = "Disciplina";
            this.clnDisciplina.MinimumWidth = 200;
            this.clnDisciplina.Name = "clnDisciplina";
            this.clnDisciplina.ReadOnly = true;
            this.clnDisciplina.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clnDisciplina.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clnCargaHoraria
            // 
            this.clnCargaHoraria.DataPropertyName = "CargaHoraria";
            this.clnCargaHoraria.FillWeight = 91.37056F;
            this.clnCargaHoraria.HeaderText = "Carga horária realizada (Minutos)";
            this.clnCargaHoraria.MinimumWidth = 200;
            this.clnCargaHoraria.Name = "clnCargaHoraria";
            this.clnCargaHoraria.ReadOnly = true;
            this.clnCargaHoraria.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clnCargaHoraria.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // grpPraticas
            // 
            this.grpPraticas.Controls.Add(this.dgvAulaPraticas);
            this.grpPraticas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpPraticas.Location = new System.Drawing.Point(0, 0);
            this.grpPraticas.Name = "grpPraticas";
            this.grpPraticas.Size = new System.Drawing.Size(742, 139);
            this.grpPraticas.TabIndex = 3;
            this.grpPraticas.TabStop = false;
            this.grpPraticas.Text = "Aulas práticas";
            // 
            // dgvAulaPraticas
            // 
            this.dgvAulaPraticas.AllowUserToAddRows = false;
            this.dgvAulaPraticas.AllowUserToDeleteRows = false;
            this.dgvAulaPraticas.AllowUserToResizeColumns = false;
            this.dgvAulaPraticas.AllowUserToResizeRows = false;
            this.dgvAulaPraticas.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvAulaPraticas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAulaPraticas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clnIncluir,
            this.clnData,
            this.clnVeiculo,
            this.clmCategoria,
            this.clmPeriodo,
            this.clnCargaHorariaRealizada});
            this.dgvAulaPraticas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvAulaPraticas.Location = new System.Drawing.Point(3, 16);
            this.dgvAulaPraticas.Name = "dgvAulaPraticas";
            this.dgvAulaPraticas.RowHeadersVisible = false;
            this.dgvAulaPraticas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAulaPraticas.Size = new System.Drawing.Size(736, 120);
            this.dgvAulaPraticas.TabIndex = 1;
            // 
            // clnIncluir
            // 
            this.clnIncluir.DataPropertyName = "Incluir";
            this.clnIncluir.FillWeight = 91.37056F;
            this.clnIncluir.HeaderText = "Incluir";
            this.clnIncluir.MinimumWidth = 50;
            this.clnIncluir.Name = "clnIncluir";
            // 
            // clnData
            // 
            this.clnData.DataPropertyName = "DataHoraAula";
            this.clnData.FillWeight = 120F;
            this.clnData.HeaderText = "Data realização";
            this.clnData.MinimumWidth = 80;
            this.clnData.Name = "clnData";
            this.clnData.ReadOnly = true;
            // 
            // clnVeiculo
            // 
            this.clnVeiculo.DataPropertyName = "Veiculos";
            this.clnVeiculo.FillWeight = 125.8883F;
            this.clnVeiculo.HeaderText = "Veículo";
            this.clnVeiculo.MinimumWidth = 200;
            this.clnVeiculo.Name = "clnVeiculo";
            this.clnVeiculo.ReadOnly = true;
            // 
            // clmCategoria
            // 
            this.clmCategoria.DataPropertyName = "categoria";
            this.clmCategoria.FillWeight = 70F;
            this.clmCategoria.HeaderText = "Categoria";
            this.clmCategoria.Name = "clmCategoria";
            this.clmCategoria.ReadOnly = true;
            // 
            // clmPeriodo
            // 
            this.clmPeriodo.DataPropertyName = "periodo";
            this.clmPeriodo.HeaderText = "Período";
            this.clmPeriodo.Name = "clmPeriodo";
            this.clmPeriodo.ReadOnly = true;
            // 
            // clnCargaHorariaRealizada
            // 
            this.clnCargaHorariaRealizada.DataPropertyName = "CargaHoraria";
            this.clnCargaHorariaRealizada.FillWeight = 91.37056F;
            this.clnCargaHorariaRealizada.HeaderText = "Carga horária realizada (Minutos)";
            this.clnCargaHorariaRealizada.MinimumWidth = 200;
            this.clnCargaHorariaRealizada.Name = "clnCargaHorariaRealizada";
            this.clnCargaHorariaRealizada.ReadOnly = true;
            // 
            // dlgAulas
            // 
            this.AcceptButton = this.btnConcluido;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancelar;
            this.ClientSize = new System.Drawing.Size(760, 363);
            this.Controls.Add(this.splAulas);
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnConcluido);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgAulas";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Aulas ";
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.splAulas.Panel1.ResumeLayout(false);
            this.splAulas.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splAulas)).EndInit();
            this.splAulas.ResumeLayout(false);
            this.grpTeoricas.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAulaTeoricas)).EndInit();
            this.grpPraticas.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAulaPraticas)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
