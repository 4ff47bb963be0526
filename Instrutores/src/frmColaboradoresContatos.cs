/*
 * Edits one collaborator contact in a dialog. Load binds the type combo to TiposContato, then
 * either copies a contact passed in through Contato onto the controls or starts a new empty one.
 * Choosing a type switches between a phone layout (mask, phone-type combo, principal checkbox) and
 * a plain text field. Salvar copies the controls into the object, validates it and closes with
 * DialogResult.Yes, leaving the result in Contato. Excluir deletes the contact right away through
 * ColaboradoresContatosControl.
 */
using blCnhSystem;
using BLBase;
using System;
using System.Linq;
using System.Windows.Forms;
using Util;
using UtilCNHSystem;

namespace Instrutores
{
    public partial class frmColaboradoresContato : Form
    {
        private ColaboradoresContatos contato;
        public ColaboradoresContatos Contato
        {
            get { return contato; }
            set { contato = value; }
        }

        /// <summary>
        /// Used only by Excluir; saving goes through the caller, not this object.
        /// </summary>
        private ColaboradoresContatosControl cControl = new ColaboradoresContatosControl();

        public frmColaboradoresContato()
        {
            InitializeComponent();
            
            // Hooked after InitializeComponent so the inner Combo exists. Binding the DataSource
            // in Load also fires this handler, which sets the first layout.
            cmbTipo.Combo.SelectedValueChanged += new EventHandler(Combo_SelectedValueChanged);
        }

        private void Combo_SelectedValueChanged(object sender, EventArgs e)
        {
            // A null SelectedValue, as before binding, becomes an empty string and takes the
            // non-phone branch.
            string tipo = cmbTipo.Combo.SelectedValue != null ?
                                cmbTipo.Combo.SelectedValue.ToString() :
                                string.Empty;

            if (tipo == TiposContato.TL.ToString())
            {
                txtContato.Mascara = "(99) 999999999";
                lblCmbValorAdicional.Text = "Tipo do telefone";
                cmbValorAdicional.Combo.DataSource = EnumHelper.ToList(typeof(TipoTelefone));
                // Index 0 is the starting choice; Validar rejects index 0 for phones, so the user
                // must pick another entry.
                cmbValorAdicional.Combo.SelectedIndex = 0;
                cmbValorAdicional.Visible = lblCmbValorAdicional.Visible = chkPrincipal.Visible = true;
                txtContato.Width = 90;
                // Any type change clears the typed value. MontaTela therefore sets the type before
                // the text.
                txtContato.Text = string.Empty;
            }
            else
            {
                txtContato.Mascara = "";
                lblCmbValorAdicional.Text = "Tipo do telefone";
                cmbValorAdicional.Visible = lblCmbValorAdicional.Visible = chkPrincipal.Visible = false;
                txtContato.Width = 218;
                txtContato.Text = string.Empty;
            }
        }

        private void frmColaboradoresContato_Load(object sender, EventArgs e)
        {
            // Set before DataSource so the combos show Value and return Key from the enum lists.
            cmbTipo.Combo.DisplayMember = "Value";
            cmbTipo.Combo.ValueMember = "Key";

            cmbValorAdicional.Combo.DisplayMember = "Value";
            cmbValorAdicional.Combo.ValueMember = "Key";

            cmbTipo.Combo.DataSource = EnumHelper.ToList(typeof(TiposContato));

            // A null contact means a new record is being created.
            if (contato != null)
            {
                MontaTela();
            }
            else
            {                
                contato = new ColaboradoresContatos();
            }

            cmbTipo.Focus();            
        }
        private void MontaTela()
        {
            // Must come before setting Text, since the type change handler empties txtContato.
            cmbTipo.Combo.SelectedValue = contato.Tipo;

            if (contato.Valor != "")
            {
                txtContato.Text = contato.Valor;
            }

            if (contato.Tipo == TiposContato.TL)
            {
                cmbValorAdicional.Combo.SelectedValue = contato.ValorAdicional;
            }
            // Principal is "S" or "N"; only a phone can show as principal.
            chkPrincipal.Checked = contato.Tipo == TiposContato.TL && contato.Principal == "S";
        }
        private void MontaObjeto()
        {
            // Turns the selected key back into the enum, ignoring case.
            contato.Tipo = (TiposContato)Enum.Parse(typeof(TiposContato), cmbTipo.Combo.SelectedValue.ToString(), true);
            contato.Valor = txtContato.Text;

            // The inclusion timestamp is stamped only when GetPK returns 0, so an existing one is
            // kept.
            if (contato.GetPK() == 0)
            {
                contato.DataHoraInclusao = Functions.GetDataHoraAtual();
            }

            if (contato.Tipo != TiposContato.TL)
            {
                // Non-phone contacts carry 0 as their additional value.
                contato.ValorAdicional = 0;
            }
            else
            {                                       
                contato.ValorAdicional = (TipoTelefone)Enum.Parse(typeof(TipoTelefone), cmbValorAdicional.Combo.SelectedValue.ToString(), true);
            }

            contato.Principal = contato.Tipo == TiposContato.TL && chkPrincipal.Checked ?
                                   "S" :
                                   "N";
        }

        private void btnSalvar_Click(object sender, EventArgs e)
        {
            // Validar reads the contact object rather than the controls, so it must be filled
            // first. Its previous values are restored when validation fails.
            var tipo = contato.Tipo;
            var valor = contato.Valor;
            var valorAdicional = contato.ValorAdicional;
            var principal = contato.Principal;
            var dataHoraInclusao = contato.DataHoraInclusao;
            MontaObjeto();
            if (!Validar())
            {
                contato.Tipo = tipo;
                contato.Valor = valor;
                contato.ValorAdicional = valorAdicional;
                contato.Principal = principal;
                contato.DataHoraInclusao = dataHoraInclusao;
                return;
            }

            // Yes tells the caller that Contato now holds the accepted values.
            this.DialogResult = DialogResult.Yes;
            this.Close();
        }

        private void btnExcluir_Click(object sender, EventArgs e)
        {
            // Deletes only after the user confirms. On error the message is shown and the form
            // stays open.
            if (Mensagens.MostrarMensagens.ConfirmacaoExclusao(this.BackColor, this) == DialogResult.Yes)
            {
                string erro;
                cControl.delete(contato, out erro);
                if (!string.IsNullOrEmpty(erro))
                {
                    Mensagens.MostrarMensagens.MostrarErro(erro, this.BackColor, this);
                    return;
                }
                // Closes without setting DialogResult, so the caller does not see Yes.
                this.Close();
            }
        }

        private bool Validar()
        {
            // Clears earlier error marks so fields that are now fixed lose them.
            this.txtContato.SetaErro(false, "");
            this.cmbValorAdicional.SetaErro(false, "");

            bool retorno = true;

            if (string.IsNullOrEmpty(contato.Valor))
            {
                this.txtContato.SetaErro(true, "Campo obrigatório");
                retorno = false;
            }
            else if (contato.Tipo == TiposContato.EM)
            {
                // Only email contacts get a format check beyond being non-empty.
                if (!Validacoes.ValidaEmail(contato.Valor))
                {
                    this.txtContato.SetaErro(true, "Email inválido");
                    retorno = false;
                }
            }

            // Reads the combo, not contato.ValorAdicional: a selected index of 0 counts as missing
            // for phones.
            if (contato.Tipo == TiposContato.TL && cmbValorAdicional.Combo.SelectedIndex == 0)
            {
                this.cmbValorAdicional.SetaErro(true, "Campo obrigatório");
                retorno = false;
            }

            return retorno;                      
        }

        private void btnFechar_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
