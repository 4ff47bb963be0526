/*
 * Defines a records screen whose editor holds a description and a municipality lookup, plus the
 * controller that moves data between those controls and the business object. In SetCadControl the
 * form builds the grid and report columns and passes them, with new business and control objects,
 * to frmLocaisExamesControl. The controller keeps a typed reference to the form and reads its
 * internal controls directly. CarregaTela fills the controls from the current object, and
 * CarregaObjeto builds a new object from the controls and hands it back through FromOther.
 */
namespace LocaisExames
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using BaseForm;
    using BLBase;
    using ListaPesquisas;
    using blCnhSystem;
    using NorviTro;
    using MenuBase;
    using System.Drawing;


    [Util.Annotations.ExtendedProperties("LEXMS")]
    public class frmLocaisExames : frmCadastroBaseNew
    {
        /// <summary>
        /// Internal rather than private so that frmLocaisExamesControl can read and fill these
        /// controls.
        /// </summary>
        internal CRIARTextBox txtDescricao;
        internal CRIARLabel lblDescricao;
        internal CRIARLabel lblMunicipio;
        internal LoaderForeignNew loaderForeignNewMunicipios;
        public frmLocaisExames()
        {
            //
            // Required for Windows Forms Designer support
            //
            this.InitializeComponent();
        }

        protected override void SetCadControl()
        {
            // Each entry pairs a column caption with the object field it shows and that field's
            // type name.
            CamposDataGrid[] CampoGrid = {
                new CamposDataGrid("Descrição", "descricao", "string" ),
                new CamposDataGrid("Município", "municipio", "string" )
             };

            List<CamposRelatorio> cr = new List<CamposRelatorio>();
            // Each report column wraps the grid field at the same index, so reordering CampoGrid
            // also reorders the printed report.
            cr.Add(new CamposRelatorio(CampoGrid[0], 50));
            cr.Add(new CamposRelatorio(CampoGrid[1], 50));

            // Lists 7 records per grid page, and the report reuses the grid columns through cr.
            ControlerForm = new frmLocaisExamesControl(this, new LocaisExames(), new LocaisExamesControl(),
                7, CampoGrid, TiposCompQuery.SemQuery, "null", "Locais exames", cr, "Relatório de locais exames");
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Adds the description box and municipality lookup to the inherited editor panel, and
        /// marks both as Obrigatorio. It binds them through Property to "Descricao" and
        /// "Municipio", then places the inherited buttons below them.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLocaisExames));
            this.txtDescricao = new NorviTro.CRIARTextBox();
            this.lblDescricao = new NorviTro.CRIARLabel();
            this.lblMunicipio = new NorviTro.CRIARLabel();
            this.loaderForeignNewMunicipios = new ListaPesquisas.LoaderForeignNew();
            this.pnlEditor.SuspendLayout();
            this.pnlGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlEditor
            // 
            this.pnlEditor.Controls.Add(this.lblMunicipio);
            this.pnlEditor.Controls.Add(this.loaderForeignNewMunicipios);
            this.pnlEditor.Controls.Add(this.txtDescricao);
            this.pnlEditor.Controls.Add(this.lblDescricao);
            this.pnlEditor.Size = new System.Drawing.Size(618, 329);
            this.pnlEditor.Controls.SetChildIndex(this.lblDescricao, 0);
            this.pnlEditor.Controls.SetChildIndex(this.txtDescricao, 0);
            this.pnlEditor.Controls.SetChildIndex(this.btnSalvar, 0);
            this.pnlEditor.Controls.SetChildIndex(this.btnExcluir, 0);
            this.pnlEditor.Controls.SetChildIndex(this.loaderForeignNewMunicipios, 0);
            this.pnlEditor.Controls.SetChildIndex(this.btnFecharEditor, 0);
            this.pnlEditor.Controls.SetChildIndex(this.lblMunicipio, 0);
            this.pnlEditor.Controls.SetChildIndex(this.btnNovo, 0);
            // 
            // pnlGrid
            // 
            this.pnlGrid.Location = new System.Drawing.Point(404, 24);
            // 
            // btnFecharEditor
            // 
            this.btnFecharEditor.Location = new System.Drawing.Point(532, 302);
            this.btnFecharEditor.ScreenTip.Caption = "<Esc>";
            this.btnFecharEditor.ScreenTip.Text = "Voltar";
            this.btnFecharEditor.Image = ((System.Drawing.Image)(resources.GetObject("btnFecharEditor.SmallImages.Images")));
            this.btnFecharEditor.TabIndex = 7;
            // 
            // btnExcluir
            // 
            this.btnExcluir.Location = new System.Drawing.Point(171, 302);
            this.btnExcluir.ScreenTip.Caption = "<F8>";
            this.btnExcluir.ScreenTip.Text = "Excluir";
            this.btnExcluir.Image = ((System.Drawing.Image)(resources.GetObject("btnExcluir.SmallImages.Images")));
            this.btnExcluir.TabIndex = 6;
            // 
            // btnSalvar
            // 
            this.btnSalvar.Location = new System.Drawing.Point(89, 302);
            this.btnSalvar.ScreenTip.Caption = "<F2>";
            this.btnSalvar.ScreenTip.Text = "Salvar";
            this.btnSalvar.Image = ((System.Drawing.Image)(resources.GetObject("btnSalvar.SmallImages.Images")));
            this.btnSalvar.TabIndex = 5;
            // 
            // btnFechar
            // 
            this.btnFechar.ScreenTip.Caption = "<Esc>";
            this.btnFechar.ScreenTip.Text = "Fechar";
            this.btnFechar.Image = ((System.Drawing.Image)(resources.GetObject("btnFechar.SmallImages.Images")));
            // 
            // btnNovo
            // 
            this.btnNovo.Location = new System.Drawing.Point(7, 302);
            this.btnNovo.ScreenTip.Caption = "<F6>";
            this.btnNovo.ScreenTip.Text = "Novo";
            this.btnNovo.Image = ((System.Drawing.Image)(resources.GetObject("btnNovo.SmallImages.Images")));
            this.btnNovo.TabIndex = 4;
            // 
            // btnImprimir
            // 
            this.btnImprimir.ScreenTip.Text = "Imprimir";
            this.btnImprimir.Image = ((System.Drawing.Image)(resources.GetObject("btnImprimir.SmallImages.Images")));
            // 
            // grpagBase
            // 
            this.grpagBase.Imprimir = true;
            this.grpagBase.UnicoFiltro = true;
            // 
            // frmBase
            // 
            this.btnAjuda.ScreenTip.Text = "F1 Ajuda";
            // 
            // txtDescricao
            // 
            this.txtDescricao.AcceptsReturn = false;
            this.txtDescricao.AllTextSelect = false;
            this.txtDescricao.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtDescricao.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtDescricao.CorDaBorda = System.Drawing.Color.Black;
            this.txtDescricao.IsPassword = false;
            this.txtDescricao.isReadOnly = false;
            this.txtDescricao.Location = new System.Drawing.Point(11, 55);
            this.txtDescricao.MaxLength = 50;
            this.txtDescricao.Multiline = true;
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.Obrigatorio = true;
            this.txtDescricao.PasswordChar = '\0';
            this.txtDescricao.Property = "Descricao";
            this.txtDescricao.Size = new System.Drawing.Size(585, 21);
            this.txtDescricao.TabIndex = 1;
            // 
            // lblDescricao
            // 
            this.lblDescricao.ForeColor = System.Drawing.Color.Black;
            this.lblDescricao.Location = new System.Drawing.Point(11, 39);
            this.lblDescricao.Name = "lblDescricao";
            this.lblDescricao.Size = new System.Drawing.Size(62, 13);
            this.lblDescricao.TabIndex = 0;
            this.lblDescricao.Text = "Descrição";
            // 
            // lblMunicipio
            // 
            this.lblMunicipio.ForeColor = System.Drawing.Color.Black;
            this.lblMunicipio.Location = new System.Drawing.Point(11, 86);
            this.lblMunicipio.Name = "lblMunicipio";
            this.lblMunicipio.Size = new System.Drawing.Size(62, 13);
            this.lblMunicipio.TabIndex = 2;
            this.lblMunicipio.Text = "Município";
            // 
            // loaderForeignNewMunicipios
            // 
            this.loaderForeignNewMunicipios.ConfigPesquisa = null;
            this.loaderForeignNewMunicipios.frmAdicionar = "";
            this.loaderForeignNewMunicipios.Location = new System.Drawing.Point(10, 103);
            this.loaderForeignNewMunicipios.Name = "loaderForeignNewMunicipios";
            this.loaderForeignNewMunicipios.Obrigatorio = true;
            this.loaderForeignNewMunicipios.Property = "Municipio";
            this.loaderForeignNewMunicipios.Size = new System.Drawing.Size(586, 21);
            this.loaderForeignNewMunicipios.TabIndex = 3;
            // 
            // frmLocaisExames
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(627, 357);
            this.Name = "frmLocaisExames";
            this.Controls.SetChildIndex(this.pnlEditor, 0);
            this.Controls.SetChildIndex(this.pnlGrid, 0);
            this.Controls.SetChildIndex(this.btnAjuda, 0);
            this.pnlEditor.ResumeLayout(false);
            this.pnlGrid.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }

    public class frmLocaisExamesControl : BaseForm.CadControlMaster
    {
        /// <summary>
        /// A typed copy of the base form reference, so the form's internal controls can be reached
        /// without casting each time.
        /// </summary>
        frmLocaisExames frmEspL;
        /// <summary>
        /// Assigned only in CarregaTela, so it holds whatever object was last shown on screen.
        /// </summary>
        LocaisExames objEsp;

        public frmLocaisExamesControl(frmCadastroBaseNew frm, busMaster obj, ControlMaster objControl,
            int RegistrosPorPagina, CamposDataGrid[] CamposGrid, TiposCompQuery tpQueryAdicional,
            String FieldInativacao, string nomeEntidade, List<CamposRelatorio> Cr, string NomeRelatorio)
            : base(frm, obj, objControl, RegistrosPorPagina, CamposGrid, tpQueryAdicional, FieldInativacao,
            nomeEntidade, Cr, NomeRelatorio)
        {
            // Throws InvalidCastException unless the form passed in is a frmLocaisExames.
            frmEspL = (frmLocaisExames)frm;
            // The designer leaves ConfigPesquisa null, so the municipality lookup is configured
            // here before any search can run.
            frmEspL.loaderForeignNewMunicipios.ConfigPesquisa = new ConfigPesqPesqMunicipios();
            Inicializacao();
        }

        private void Inicializacao()
        {
        }

        protected override void CarregaObjeto()
        {
            // The new object starts without a key, so the current one is carried over to keep the
            // edited record's identity.
            int intPK = this.obj.GetPK();
            LocaisExames objE = new LocaisExames();
            objE.IDExamesLocal = intPK;
            // Codigo supplies the municipality ID picked in the lookup.
            objE.IDMunicipiosLocal = frmEspL.loaderForeignNewMunicipios.Codigo;
            objE.Descricao = frmEspL.txtDescricao.Text;
            // The rebuilt object goes back into the object held by the base controller rather than
            // replacing it.
            this.obj.FromOther(objE);
        }

        protected override void CarregaTela()
        {
            objEsp = (LocaisExames)this.obj;
            // Calling ToString means a null Descricao on the loaded object would throw here.
            frmEspL.txtDescricao.Text = objEsp.Descricao.ToString();
            // The lookup is filled with the municipality loaded by its ID, not just the bare code.
            frmEspL.loaderForeignNewMunicipios.SetaValor(new MunicipiosControl().getById(objEsp.IDMunicipiosLocal));
        }

        protected override void FocusPrimeiroCampoEditor()
        {
            // The description box is the first input in tab order (TabIndex 1).
            frmEspL.txtDescricao.Focus();
        }

        protected override void TrataObjetoZerado(busMaster objZerado)
        {

        }
    }
}
