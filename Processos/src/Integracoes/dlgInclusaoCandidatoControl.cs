/*
 * Drives the candidate-inclusion dialog in two steps. The constructor fills the payment-type combo
 * from the TipoPagamento enum and wires the combo, browser and confirm-button events. When the
 * base dialog calls CarregaObjeto, an InclusaoCandidado is built from the current process, the
 * combo's selected index and the DAE number. It loads a certificate and runs the pre-inclusion,
 * and the returned page is shown in the browser and the text box before the confirmation group is
 * revealed. Confirming builds a new InclusaoCandidado from the same three screen values and calls
 * ConfirmarInclusao.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BaseForm;
using BLBase;
using blCnhSystem;
using UtilCNHSystem;
using Util;
using Integracao.Consultas;
namespace Processos.Integracoes
{
    public class dlgInclusaoCandidatoControl : BaseForm.dlgControlMaster   
    {
        Processo _Procatual;
        dlgInclusaoCandidato frmEsp;

        /// <summary>
        /// Holds the page text returned by the last PreIncluirCandidato call.
        /// </summary>
        private string retorno_pagina = "";


        public dlgInclusaoCandidatoControl(string NomeEntidade, busMaster obj, ControlMaster Control, string Acao, Color BackColor, dlgBase frm, Processo ProcAtual)
            : base(NomeEntidade, obj, Control, Acao, BackColor, frm)
        {
            frmEsp = (dlgInclusaoCandidato)frm;
            _Procatual = ProcAtual;

            frmEsp.cmbTpPag.Combo.DisplayMember = "Value";
            frmEsp.cmbTpPag.Combo.ValueMember = "Key";
            // ValueMember is Key, so SelectedValue is the item's Key, which the handler below
            // casts to TipoPagamento.
            frmEsp.cmbTpPag.Combo.DataSource = EnumHelper.ToList(typeof(blCnhSystem.OperacoesXML.TipoPagamento));
            frmEsp.cmbTpPag.Combo.SelectedValueChanged += new EventHandler(Combo_SelectedValueChanged);

            frmEsp.wbResultado.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(wbResultado_DocumentCompleted);
            frmEsp.btnConfirmarInclusao.Click += new EventHandler(btnConfirmarInclusao_Click);
        }

        void btnConfirmarInclusao_Click(object sender, EventArgs e)
        {
            new InclusaoCandidado(_Procatual, frmEsp.cmbTpPag.Combo.SelectedIndex, frmEsp.txtNumDAE.Text).ConfirmarInclusao();
        }

        void wbResultado_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {

        }

        void Combo_SelectedValueChanged(object sender, EventArgs e)
        {
            // The DAE label and box are visible only for TipoPagamento.Um. A null SelectedValue is
            // treated as S, which hides them.
            frmEsp.lblNumeroDAE.Visible = frmEsp.txtNumDAE.Visible = (blCnhSystem.OperacoesXML.TipoPagamento)(frmEsp.cmbTpPag.Combo.SelectedValue ?? blCnhSystem.OperacoesXML.TipoPagamento.S) == blCnhSystem.OperacoesXML.TipoPagamento.Um;
        }

        protected override void CarregaObjeto()
        {
            new Integracao.ConectarSite();

            InclusaoCandidado incCand = new InclusaoCandidado(_Procatual, frmEsp.cmbTpPag.Combo.SelectedIndex, frmEsp.txtNumDAE.Text);
            incCand.CarregarCertificado();
            retorno_pagina = incCand.PreIncluirCandidato();
            frmEsp.wbResultado.DocumentText = retorno_pagina;
            frmEsp.txtResultado.Text = retorno_pagina; // where the browser cannot draw it (Mono)
            frmEsp.grpConfirmacao.Visible = true;
        }

        protected override void CarregaTela()
        {
        }

        protected override void FocusPrimeiroCampoEditor()
        {
            frmEsp.txtNumDAE.Focus();
        }
    }
}
