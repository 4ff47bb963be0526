/*
 * Drives the 1200 complement dialog. The constructor binds the payment-type combo to TipoPagamento
 * and hides the DAE box. Handlers show the DAE field only for Um, and show the category pair only
 * when MultCategoria is true at Shown. CarregaTela loads a Comp1200's payment type into the combo,
 * and CarregaObjeto builds a new Comp1200 from the controls.
 */
using System;
using System.Linq;
using BaseForm;
using System.Drawing;
using BLBase;
using blCnhSystem;
using blCnhSystem.OperacoesXML;
using Util;

namespace Processos
{
    public class dlgComplemento1200Control : dlgControlMaster
    {
        /// <summary>
        /// A typed view of the form passed to the constructor, declared new to hide the base member
        /// of the same name.
        /// </summary>
        private new dlgComplemento1200 frmEsp;
        private string[] _Categorias;

        #region Propriedades

        public bool MultCategoria { get; set; }

        public string[] Categorias
        {
            get
            {
                return this._Categorias;
            }
            set
            {
                this._Categorias = value;
                // Clearing first means a null array leaves the combo empty with index -1.
                // Otherwise "Selecione..." sits at index 0 ahead of the categories and is the
                // selected item.
                this.frmEsp.cmbCategoria.Combo.Items.Clear();

                if (value != null)
                {
                    this.frmEsp.cmbCategoria.Combo.Items.Add("Selecione...");
                    foreach (string cat in this._Categorias)
                        this.frmEsp.cmbCategoria.Combo.Items.Add(cat);
                }
                this.frmEsp.cmbCategoria.Combo.SelectedIndex = (this.frmEsp.cmbCategoria.Combo.Items.Count > 0 ? 0 : -1);
            }
        }

        #endregion

        #region Métodos

        public dlgComplemento1200Control(string NomeEntidade, busMaster obj, ControlMaster Control, string Acao, Color BackColor, dlgBase frm)
            : base(NomeEntidade, obj, Control, Acao, BackColor, frm)
        {
            this.frmEsp = (dlgComplemento1200)frm;
            this.frmEsp.cmbTpPag.Combo.DisplayMember = "Value";
            this.frmEsp.cmbTpPag.Combo.ValueMember = "Key";
            this.frmEsp.cmbTpPag.Combo.DataSource = EnumHelper.ToList(typeof(TipoPagamento));
            this.frmEsp.cmbTpPag.Combo.SelectedValueChanged += new EventHandler(Combo_SelectedValueChanged);
            this.frmEsp.txtNumDAE.Visible = false;
            this.frmEsp.Shown += new EventHandler(frmEsp_Shown);
        }

        private void frmEsp_Shown(object sender, EventArgs e)
        {
            // This is checked on Shown, so a MultCategoria value set after construction still
            // applies. CarregaObjeto later copies this Visible flag into Comp1200.MultCategoria.
            this.frmEsp.lblCategoria.Visible = this.MultCategoria;
            this.frmEsp.cmbCategoria.Visible = this.MultCategoria;
        }


        void Combo_SelectedValueChanged(object sender, EventArgs e)
        {
            // A null SelectedValue counts as S, so the DAE label and box stay hidden unless Um is
            // selected.
            this.frmEsp.lblNumeroDAE.Visible = this.frmEsp.txtNumDAE.Visible = (TipoPagamento)(this.frmEsp.cmbTpPag.Combo.SelectedValue ?? TipoPagamento.S) == TipoPagamento.Um;
        }

        protected override void CarregaObjeto()
        {
            TipoPagamento? tpPag = null;
            if ((TipoPagamento)(this.frmEsp.cmbTpPag.Combo.SelectedValue ?? TipoPagamento.S) != TipoPagamento.S)
                tpPag = (TipoPagamento)this.frmEsp.cmbTpPag.Combo.SelectedValue;

            // For Categoria, any index of 0 or below gives an empty string. For example, with
            // categories {"A","B"}, index 2 gives "B" and index 0 gives "".
            this.obj = new Comp1200()
            {
                NumeroDAE = this.frmEsp.txtNumDAE.Text,
                TpPag = tpPag,
                MultCategoria = this.frmEsp.cmbCategoria.Visible,
                // Retira o item "Selecione..."
                Categoria = (this.frmEsp.cmbCategoria.Combo.SelectedIndex > 0 ? this.frmEsp.cmbCategoria.Combo.SelectedItem.ToString() : string.Empty),
            };
        }

        protected override void CarregaTela()
        {
            Comp1200 obj1200 = (Comp1200)this.obj;
            // A null TpPag selects S, which CarregaObjeto converts back to null.
            this.frmEsp.cmbTpPag.Combo.SelectedValue = obj1200.TpPag ?? TipoPagamento.S;
        }

        protected override void FocusPrimeiroCampoEditor()
        {
            this.frmEsp.cmbTpPag.Focus();
        }

        #endregion
    }
}
