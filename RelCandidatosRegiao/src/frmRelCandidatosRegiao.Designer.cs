using System.Drawing;
using System.Windows.Forms;
using NorviTro;
 

namespace RelCandidatosRegiao
{
    partial class frmRelCandidatosRegiao
    {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRelCandidatosRegiao));
            this.grpFiltros = new System.Windows.Forms.GroupBox();
            this.txtBairro = new NorviTro.CRIARTextBox();
            this.myLblDescricao = new NorviTro.CRIARLabel();
            this.lblUF = new NorviTro.CRIARLabel();
            this.cmbUF = new NorviTro.CRIARComboBox();
            this.ldrMunicipio = new ListaPesquisas.LoaderForeignNew();
            this.lblSalas = new NorviTro.CRIARLabel();
            this.ldrInstrutor = new ListaPesquisas.LoaderForeignNew();
            this.cmbCategoria = new NorviTro.CRIARComboBox();
            this.cmbSituacaoProc = new NorviTro.CRIARComboBox();
            this.ldrAluno = new ListaPesquisas.LoaderForeignNew();
            this.btnConsultar = new NorviTro.CRIARButton();
            this.grpVisualizacao = new NorviTro.GridPaginacao();
            this.groupBox1.SuspendLayout();
            this.grpFiltros.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnVisualizar
            // 
            this.btnVisualizar.Location = new System.Drawing.Point(11, 319);
            this.btnVisualizar.Image = ((System.Drawing.Image)(resources.GetObject("btnVisualizar.SmallImages.Images")));
            this.btnVisualizar.TabIndex = 1;
            // 
            // btnFechar
            // 
            this.btnFechar.Location = new System.Drawing.Point(563, 319);
            this.btnFechar.Image = ((System.Drawing.Image)(resources.GetObject("btnFechar.SmallImages.Images")));
            this.btnFechar.TabIndex = 2;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.grpVisualizacao);
            this.groupBox1.Controls.Add(this.grpFiltros);
            this.groupBox1.Size = new System.Drawing.Size(665, 348);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.Controls.SetChildIndex(this.btnFechar, 0);
            this.groupBox1.Controls.SetChildIndex(this.grpFiltros, 0);
            this.groupBox1.Controls.SetChildIndex(this.btnVisualizar, 0);
            this.groupBox1.Controls.SetChildIndex(this.grpVisualizacao, 0);
            // 
            // btnAjuda
            // 
            this.btnAjuda.Location = new System.Drawing.Point(404, 11);
            this.btnAjuda.ScreenTip.Text = "F1 Ajuda";
            // 
            // grpFiltros
            // 
            this.grpFiltros.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.grpFiltros.Controls.Add(this.txtBairro);
            this.grpFiltros.Controls.Add(this.myLblDescricao);
            this.grpFiltros.Controls.Add(this.lblUF);
            this.grpFiltros.Controls.Add(this.cmbUF);
            this.grpFiltros.Controls.Add(this.ldrMunicipio);
            this.grpFiltros.Controls.Add(this.lblSalas);
            this.grpFiltros.Controls.Add(this.ldrInstrutor);
            this.grpFiltros.Controls.Add(this.cmbCategoria);
            this.grpFiltros.Controls.Add(this.cmbSituacaoProc);
            this.grpFiltros.Controls.Add(this.ldrAluno);
            this.grpFiltros.Controls.Add(this.btnConsultar);
            this.grpFiltros.ForeColor = System.Drawing.Color.Black;
            this.grpFiltros.Location = new System.Drawing.Point(11, 15);
            this.grpFiltros.Name = "grpFiltros";
            this.grpFiltros.Size = new System.Drawing.Size(646, 65);
            this.grpFiltros.TabIndex = 0;
            this.grpFiltros.TabStop = false;
            this.grpFiltros.Text = "Filtros";
            // 
            // txtBairro
            // 
            this.txtBairro.AcceptsReturn = false;
            this.txtBairro.AllTextSelect = false;
            this.txtBairro.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtBairro.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtBairro.CorDaBorda = System.Drawing.Color.Black;
            this.txtBairro.IsPassword = false;
            this.txtBairro.isReadOnly = false;
            this.txtBairro.Location = new System.Drawing.Point(343, 34);
            this.txtBairro.MaxLength = 30;
            this.txtBairro.Multiline = true;
            this.txtBairro.Name = "txtBairro";
            this.txtBairro.Obrigatorio = false;
            this.txtBairro.PasswordChar = '\0';
            this.txtBairro.Property = "descricao";
            this.txtBairro.Size = new System.Drawing.Size(187, 23);
            this.txtBairro.TabIndex = 5;
            // 
            // myLblDescricao
            // 
            this.myLblDescricao.ForeColor = System.Drawing.Color.Black;
            this.myLblDescricao.Location = new System.Drawing.Point(343, 18);
            this.myLblDescricao.Name = "myLblDescricao";
            this.myLblDescricao.Size = new System.Drawing.Size(48, 13);
            this.myLblDescricao.TabIndex = 4;
            this.myLblDescricao.Text = "Bairro";
            // 
            // lblUF
            // 
            this.lblUF.Location = new System.Drawing.Point(13, 18);
            this.lblUF.Name = "lblUF";
            this.lblUF.Size = new System.Drawing.Size(28, 13);
            this.lblUF.TabIndex = 0;
            this.lblUF.Text = "UF";
            // 
            // cmbUF
            // 
            this.cmbUF.Item.AddRange(new object[] {
            "Selecione...",
            "AC",
            "AL",
            "AP",
            "AM",
            "BA",
            "CE",
            "DF",
            "GO",
            "ES",
            "MA",
            "MT",
            "MS",
            "MG",
            "PA",
            "PB",
            "PR",
            "PE",
            "PI",
            "RJ",
            "RN",
            "RS",
            "RO",
            "RR",
            "SP",
            "SC",
            "SE",
            "TO"});
            this.cmbUF.Location = new System.Drawing.Point(13, 34);
            this.cmbUF.Name = "cmbUF";
            this.cmbUF.Obrigatorio = false;
            this.cmbUF.Property = "UF";
            this.cmbUF.Size = new System.Drawing.Size(86, 21);
            this.cmbUF.TabIndex = 1;
            // 
            // ldrMunicipio
            // 
            this.ldrMunicipio.ConfigPesquisa = null;
            this.ldrMunicipio.frmAdicionar = "";
            this.ldrMunicipio.Location = new System.Drawing.Point(120, 34);
            this.ldrMunicipio.Name = "ldrMunicipio";
            this.ldrMunicipio.Obrigatorio = false;
            this.ldrMunicipio.Property = null;
            this.ldrMunicipio.Size = new System.Drawing.Size(211, 23);
            this.ldrMunicipio.TabIndex = 3;
            // 
            // lblSalas
            // 
            this.lblSalas.Location = new System.Drawing.Point(120, 18);
            this.lblSalas.Name = "lblSalas";
            this.lblSalas.Size = new System.Drawing.Size(48, 13);
            this.lblSalas.TabIndex = 2;
            this.lblSalas.Text = "Município";
            this.lblSalas.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ldrInstrutor
            // 
            this.ldrInstrutor.ConfigPesquisa = null;
            this.ldrInstrutor.frmAdicionar = "";
            this.ldrInstrutor.Location = new System.Drawing.Point(13, 87);
            this.ldrInstrutor.Name = "ldrInstrutor";
            this.ldrInstrutor.Obrigatorio = false;
            this.ldrInstrutor.Property = null;
            this.ldrInstrutor.Size = new System.Drawing.Size(211, 23);
            this.ldrInstrutor.TabIndex = 22;
            this.ldrInstrutor.Visible = false;
            // 
            // cmbCategoria
            // 
            this.cmbCategoria.Item.AddRange(new object[] {
            "Todos",
            "A",
            "AB",
            "AC",
            "AD",
            "AE",
            "B",
            "C",
            "D",
            "E"});
            this.cmbCategoria.Location = new System.Drawing.Point(619, 86);
            this.cmbCategoria.Name = "cmbCategoria";
            this.cmbCategoria.Obrigatorio = false;
            this.cmbCategoria.Property = null;
            this.cmbCategoria.Size = new System.Drawing.Size(98, 21);
            this.cmbCategoria.TabIndex = 19;
            this.cmbCategoria.Visible = false;
            // 
            // cmbSituacaoProc
            // 
            this.cmbSituacaoProc.Item.AddRange(new object[] {
            "Todos",
            "Não iniciado",
            "Em aberto",
            "Concluído"});
            this.cmbSituacaoProc.Location = new System.Drawing.Point(324, 86);
            this.cmbSituacaoProc.Name = "cmbSituacaoProc";
            this.cmbSituacaoProc.Obrigatorio = false;
            this.cmbSituacaoProc.Property = null;
            this.cmbSituacaoProc.Size = new System.Drawing.Size(132, 21);
            this.cmbSituacaoProc.TabIndex = 17;
            this.cmbSituacaoProc.Visible = false;
            // 
            // ldrAluno
            // 
            this.ldrAluno.ConfigPesquisa = null;
            this.ldrAluno.frmAdicionar = "";
            this.ldrAluno.Location = new System.Drawing.Point(483, 86);
            this.ldrAluno.Name = "ldrAluno";
            this.ldrAluno.Obrigatorio = false;
            this.ldrAluno.Property = null;
            this.ldrAluno.Size = new System.Drawing.Size(211, 23);
            this.ldrAluno.TabIndex = 12;
            this.ldrAluno.Visible = false;
            // 
            // btnConsultar
            // 
            this.btnConsultar.Id = "67086362-eff3-4589-a00b-6db698c9cc7c";
            this.btnConsultar.Location = new System.Drawing.Point(539, 36);
            this.btnConsultar.Name = "btnConsultar";
            this.btnConsultar.Size = new System.Drawing.Size(75, 23);
            this.btnConsultar.TabIndex = 6;
            this.btnConsultar.Text = "Consultar";
            // 
            // grpVisualizacao
            // 
            this.grpVisualizacao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.grpVisualizacao.FieldInativacao = null;
            this.grpVisualizacao.FieldPk = null;
            this.grpVisualizacao.id_programa = ((short)(0));
            this.grpVisualizacao.id_usuario = 0;
            this.grpVisualizacao.Imprimir = false;
            this.grpVisualizacao.IncluiInativos = false;
            this.grpVisualizacao.IndiceColunaInicial = 0;
            this.grpVisualizacao.Location = new System.Drawing.Point(11, 92);
            this.grpVisualizacao.MQuery = null;
            this.grpVisualizacao.Name = "grpVisualizacao";
            this.grpVisualizacao.RegistrosPorPagina = 0;
            this.grpVisualizacao.Size = new System.Drawing.Size(646, 186);
            this.grpVisualizacao.TabIndex = 1;
            this.grpVisualizacao.Table = null;
            this.grpVisualizacao.TabStop = false;
            this.grpVisualizacao.TipoRestricaoAdicional = ((BLBase.TiposCompQuery)(BLBase.TiposCompQuery.Nenhuma));
            this.grpVisualizacao.UnicoFiltro = false;
            this.grpVisualizacao.Zebrar = true;
            // 
            // frmRelCandidatosRegiao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(674, 360);
            this.Name = "frmRelCandidatosRegiao";
            this.Controls.SetChildIndex(this.btnAjuda, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.groupBox1.ResumeLayout(false);
            this.grpFiltros.ResumeLayout(false);
            this.grpFiltros.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.GroupBox grpFiltros;
        internal NorviTro.GridPaginacao grpVisualizacao;
        internal NorviTro.CRIARButton btnConsultar;
        internal ListaPesquisas.LoaderForeignNew ldrInstrutor;
        internal NorviTro.CRIARComboBox cmbCategoria;
        internal NorviTro.CRIARComboBox cmbSituacaoProc;
        internal ListaPesquisas.LoaderForeignNew ldrAluno;
        internal ListaPesquisas.LoaderForeignNew ldrMunicipio;
        private NorviTro.CRIARLabel lblSalas;
        internal NorviTro.CRIARLabel lblUF;
        internal NorviTro.CRIARComboBox cmbUF;
        internal NorviTro.CRIARTextBox txtBairro;
        internal NorviTro.CRIARLabel myLblDescricao;
    }
}
