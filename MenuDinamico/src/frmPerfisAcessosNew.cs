/*
 * Defines the access-profile screen and its controller, which move one PerfisOperadores record
 * between the screen's fields and the data object. The form lays out its editor controls, reads a
 * read-only setting once, and in SetCadControl creates the controller with five-row pages, three
 * grid columns and three report columns. The controller fills the description and checkbox from
 * the object in CarregaTela and writes them back in CarregaObjeto. On a write, the key, the system
 * id and the user id come from the object and the form rather than from the screen.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Util;
using BaseForm;
using NorviTro;
using MenuBase;
using BLBase;
using LibImageForms;

namespace MenuDinamico
{
    public class frmPerfisAcessosControl : CadControlMaster
    {
        /// <summary>
        /// Typed reference to the hosting form, cast once in the constructor so the methods below
        /// can reach its internal controls.
        /// </summary>
        frmPerfisAcessosNew frmesp;
        public frmPerfisAcessosControl(frmCadastroBaseNew frm, busMaster obj, ControlMaster objControl,
            int RegistrosPorPagina, CamposDataGrid[] CamposGrid, TiposCompQuery tpQueryAdicional, string FieldInativacao, string nomeEntidade,
            List<CamposRelatorio> Cr, string NomeRealatorio)
            : base(frm, obj, objControl, RegistrosPorPagina, CamposGrid, tpQueryAdicional, FieldInativacao, nomeEntidade,
            Cr, NomeRealatorio)
        {
            // Throws InvalidCastException if any other form type is passed.
            frmesp = (frmPerfisAcessosNew)frm;
        }

        protected override void CarregaObjeto()
        {
            int pk = this.obj.GetPK();
            // This local hides the field of the same name for the rest of the method.
            frmPerfisAcessosNew frmesp = (frmPerfisAcessosNew)frm;

            PerfisOperadores objPerfisAcessosGrupoOperadores = (PerfisOperadores)this.obj;

            // Writes the key read from the object back into ID_GRUPOS_OPERADORES, so the object
            // keeps whatever key it already held.
            objPerfisAcessosGrupoOperadores.ID_GRUPOS_OPERADORES = pk;
            // The system id is taken from the hosting form on every write, not from what the
            // screen shows.
            objPerfisAcessosGrupoOperadores.ID_SISTEMAS = frm.id_programa;
            objPerfisAcessosGrupoOperadores.DESCRICAO = frmesp.criarTxtDescricao.Text;
            // The user id comes from the form, so each save records the operator of the current
            // form.
            objPerfisAcessosGrupoOperadores.IdUsuario = frmesp._id_usuario;

            // The checkbox is never shown, so the flag is still written on every save and only "S"
            // or "N" is stored.
            if (frmesp.chkDesenvolvedores.Checked == true)
            {
                objPerfisAcessosGrupoOperadores.DESENVOLVEDOR = "S";
            }
            else
            {
                objPerfisAcessosGrupoOperadores.DESENVOLVEDOR = "N";
            }
        }

        protected override void CarregaTela()
        {
            PerfisOperadores objPerfisAcessosGrupoOperadores = (PerfisOperadores)this.obj;

            frmesp.criarTxtDescricao.SetaValor(objPerfisAcessosGrupoOperadores.DESCRICAO);
            // Only an exact "S" checks the box; null or any other value unchecks it, and the next
            // save then writes "N".
            frmesp.chkDesenvolvedores.Checked = (objPerfisAcessosGrupoOperadores.DESENVOLVEDOR == "S");
        }

        /// <summary>
        /// Carries the system id into the reset object so a record started after clearing stays
        /// tied to the same system.
        /// </summary>
        protected override void TrataObjetoZerado(busMaster objZerado)
        {
            ((PerfisOperadores)objZerado).ID_SISTEMAS = ((PerfisOperadores)this.obj).ID_SISTEMAS;            
        }

        protected override void FocusPrimeiroCampoEditor()
        {
                ((frmPerfisAcessosNew)frm).criarTxtDescricao.Focus();
        }

    }

    [Util.Annotations.ExtendedProperties("PRFCSS")]
    public class frmPerfisAcessosNew : frmCadastroBaseNew
    {
        private IContainer components;
        private CRIARLabel lblDescricao;
        internal CheckBox chkDesenvolvedores;
        internal CRIARTextBox criarTxtDescricao;

        public frmPerfisAcessosNew()
        {
            InitializeComponent();
            // Read once when the form is built, so a change in configuration applies only to forms
            // opened afterwards.
            this._isReadOnly = new ConfiguracoesSisControl().Get().ReadOnlyGruposOperadores == 'S';
        }

        /// <summary>
        /// The grid columns pair a caption with a query expression and a type name, while the
        /// report columns pair a caption with a field name and the value 40.
        /// </summary>
        protected override void SetCadControl()
        {
            List<CamposRelatorio> Cr = new List<CamposRelatorio>();
            Cr.Add(new CamposRelatorio("Descrição", "Descricao", 40));
            // The report reads the raw data_inclusao column, not the formatted expression the grid
            // uses.
            Cr.Add(new CamposRelatorio("Data/Hora da inclusão", "data_inclusao", 40));
            Cr.Add(new CamposRelatorio("Operadores no grupo", "qtd_opers", 40));
            
            // Pages hold five rows, and rows with data_hora_exclusao set count as inactivated; the
            // date column is formatted in the query itself.
            ControlerForm = new frmPerfisAcessosControl(this, new PerfisOperadores(), new PerfisOperadoresControl(), 5,
                             new CamposDataGrid[]
                               {
                                   new CamposDataGrid("Descrição","Descricao","string"),
                                   new CamposDataGrid("Data/Hora da inclusão","date_format(data_inclusao, '%d/%m/%Y %H:%i')","datetime",new FormataTextoFiltro(Formatacoes.FormataData)),
                                   new CamposDataGrid("Operadores no grupo","qtd_opers","int")
                               }, TiposCompQuery.Padrao, "data_hora_exclusao", "Perfis de acesso",Cr, "Relatório de perfis de acesso");

        }

        /// <summary>
        /// Disposes the designer container only when managed resources are being released, then
        /// always lets the base form dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout of pnlEditor, pnlGrid and the form is suspended while controls are added and
        /// resumed at the end. Each SetChildIndex call moves its control to index 0, so the last
        /// one, btnFecharEditor, ends up front-most. The description box allows at most 50
        /// characters and has Obrigatorio set.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmPerfisAcessosNew));
            this.chkDesenvolvedores = new CheckBox();
            this.criarTxtDescricao = new CRIARTextBox();
            this.lblDescricao = new CRIARLabel();
            this.pnlEditor.SuspendLayout();
            this.pnlGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlEditor
            // 
            this.pnlEditor.Controls.Add(this.chkDesenvolvedores);
            this.pnlEditor.Controls.Add(this.lblDescricao);
            this.pnlEditor.Controls.Add(this.criarTxtDescricao);
            this.pnlEditor.Size = new Size(401, 246);
            this.pnlEditor.Controls.SetChildIndex(this.criarTxtDescricao, 0);
            this.pnlEditor.Controls.SetChildIndex(this.lblDescricao, 0);
            this.pnlEditor.Controls.SetChildIndex(this.btnNovo, 0);
            this.pnlEditor.Controls.SetChildIndex(this.chkDesenvolvedores, 0);
            this.pnlEditor.Controls.SetChildIndex(this.btnSalvar, 0);
            this.pnlEditor.Controls.SetChildIndex(this.btnExcluir, 0);
            this.pnlEditor.Controls.SetChildIndex(this.btnFecharEditor, 0);
            // 
            // btnFecharEditor
            // 
            this.btnFecharEditor.Image = ((Image)(resources.GetObject("btnFecharEditor.Image")));
            this.btnFecharEditor.Location = new Point(315, 219);
            // 
            // btnExcluir
            // 
            this.btnExcluir.Image = ((Image)(resources.GetObject("btnExcluir.Image")));
            // 
            // btnSalvar
            // 
            this.btnSalvar.Image = ((Image)(resources.GetObject("btnSalvar.Image")));
            // 
            // btnFechar
            // 
            this.btnFechar.Image = ((Image)(resources.GetObject("btnFechar.Image")));
            // 
            // btnNovo
            // 
            this.btnNovo.Image = ((Image)(resources.GetObject("btnNovo.Image")));
            // 
            // grpagBase
            // 
            this.grpagBase.Imprimir = true;
            this.grpagBase.UnicoFiltro = true;
            // 
            // btnAjuda
            // 
            this.btnAjuda.Image = ((Image)(resources.GetObject("btnAjuda.Image")));
            // 
            // chkDesenvolvedores
            // 
            this.chkDesenvolvedores.Location = new Point(239, 73);
            this.chkDesenvolvedores.Name = "chkDesenvolvedores";
            this.chkDesenvolvedores.Size = new Size(106, 23);
            this.chkDesenvolvedores.TabIndex = 6;
            this.chkDesenvolvedores.Text = "Administradores";
            this.chkDesenvolvedores.Visible = false;
            // 
            // criarTxtDescricao
            // 
            this.criarTxtDescricao.AcceptsReturn = false;
            this.criarTxtDescricao.AllTextSelect = false;
            this.criarTxtDescricao.AutoCompleteMode = AutoCompleteMode.None;
            this.criarTxtDescricao.BackColor = Color.Transparent;
            this.criarTxtDescricao.CharacterCasing = CharacterCasing.Normal;
            this.criarTxtDescricao.CorDaBorda = Color.Black;
            this.criarTxtDescricao.Id = null;
            this.criarTxtDescricao.IsPassword = false;
            this.criarTxtDescricao.isReadOnly = false;
            this.criarTxtDescricao.Location = new Point(13, 44);
            this.criarTxtDescricao.MaxLength = 50;
            this.criarTxtDescricao.Multiline = true;
            this.criarTxtDescricao.Name = "criarTxtDescricao";
            this.criarTxtDescricao.Obrigatorio = true;
            this.criarTxtDescricao.PasswordChar = '\0';
            this.criarTxtDescricao.Property = "descricao";
            this.criarTxtDescricao.Size = new Size(332, 23);
            this.criarTxtDescricao.TabIndex = 7;
            this.criarTxtDescricao.TamanhoPadrao = true;
            // 
            // lblDescricao
            // 
            this.lblDescricao.AutoSize = true;
            this.lblDescricao.Id = "ef33a3ac-d777-4b90-9f3d-b9c350b8ea48";
            this.lblDescricao.Location = new Point(13, 28);
            this.lblDescricao.Name = "lblDescricao";
            this.lblDescricao.Size = new Size(55, 13);
            this.lblDescricao.TabIndex = 9;
            this.lblDescricao.Text = "Descrição";
            this.lblDescricao.TextAlignment = ContentAlignment.TopLeft;
            this.lblDescricao.UseVisualThemeForBackground = false;
            // 
            // frmPerfisAcessosNew
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.ClientSize = new Size(577, 270);
            this.Name = "frmPerfisAcessosNew";
            this.pnlEditor.ResumeLayout(false);
            this.pnlEditor.PerformLayout();
            this.pnlGrid.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
