/*
 * Binds a user-registration form to its Usuarios business object within the CadControlMaster edit
 * cycle; frmU and the base frm are the same form. The constructor fills the inscription-type combo
 * from the TipoInscricao enum, wires change handlers and sets the form's _Incluir and _Excluir
 * flags to false. CarregaTela copies the object into the controls, and CarregaObjeto copies them
 * back. Password fields are written back only when the password box was edited after loading, and
 * logo changes raise _AlteracaoEspecial, which CarregaTela and clear reset.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using BLBase;
using BaseForm;
using MenuBase;

using static Util.Enums;
using Util.Annotations;
using NorviTro;
using Dialogos;
using System.Linq;

namespace MenuDinamico
{
    internal class frmUsuariosControl : CadControlMaster
    {
        private frmUsuariosNew frmU;
        private int i;

        public frmUsuariosControl(frmUsuariosNew frm, busMaster obj, ControlMaster objControl,
                                  int RegistrosPorPagina, CamposDataGrid[] CamposGrid,
                                  TiposCompQuery tpQueryAdicional, string FieldInativacao, string nomeEntidade,
                                  List<CamposRelatorio> Cr, string NomeRealatorio)

            : base(frm, obj, objControl, RegistrosPorPagina, CamposGrid, tpQueryAdicional, FieldInativacao, nomeEntidade, Cr, NomeRealatorio)
        {
            frmU = frm;
            // Starts false so that CarregaObjeto leaves SENHA and Confirmacao untouched until
            // txtSenha_txtChanged sets it.
            frmU.alterouSenha = false;
            frmU.cmbTipoInscricao.Combo.DataSource = Util.EnumHelper.ToList(typeof(Util.Enums.TipoInscricao));
            frmU.cmbTipoInscricao.Combo.DisplayMember = "Value";
            frmU.cmbTipoInscricao.Combo.ValueMember = "Key";
            // The combo handler switches the inscription mask, the password handler marks the
            // password as edited, and the logo handler records a special change.
            frmU.cmbTipoInscricao.Combo.SelectedIndexChanged += new EventHandler(Combo_SelectedIndexChanged);
            frmU.txtSenha.txtChanged += new EventHandler(txtSenha_txtChanged);
            frmU.pctLogo.ImageChanged += new EventHandler(pctLogo_ImageChanged);
            i = 4;
            frmU._Excluir = false;
            frmU._Incluir = false;
        }

          private void Combo_SelectedIndexChanged(object sender, EventArgs e)
         {
             // 'J' gives a 14-digit mask grouped 2.3.3/4-2 and 'F' an 11-digit mask grouped
             // 3.3.3-2, both with '_' prompts; any other value, including no selection, falls back
             // to 14 free alphanumeric positions with a blank prompt.
             if (Util.Util.ParseChar(frmU.cmbTipoInscricao.Combo.SelectedValue) == 'J')
             {
                 frmU.txtInscricao.Mascara = "99.999.999/9999-99";
                 frmU.txtInscricao.PromptChar = '_';
             }
             else if (Util.Util.ParseChar(frmU.cmbTipoInscricao.Combo.SelectedValue) == 'F')
             {
                 frmU.txtInscricao.Mascara = "999.999.999-99";
                 frmU.txtInscricao.PromptChar = '_';
             }
             else
             {
                 frmU.txtInscricao.Mascara = "AAAAAAAAAAAAAA";
                 frmU.txtInscricao.PromptChar = ' ';
             }
         }
         

        private void pctLogo_ImageChanged(object sender, EventArgs e)
        {
            _AlteracaoEspecial = true;
        }
        
        /// <summary>
        /// Offers only .jpg files, and accepts an image only if its width is at least its height,
        /// so a square image passes. A taller image triggers a warning and leaves the current logo
        /// unchanged.
        /// </summary>
        private void btnSelecionaLogo_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialogo = new OpenFileDialog();
            dialogo.Filter = "Imagem Jpeg (*.jpg)|*.jpg";
            dialogo.Multiselect = false;
            if (dialogo.ShowDialog() == DialogResult.OK)
            {
                Image logoTemp = Image.FromFile(dialogo.FileName);
                if (logoTemp.Height > logoTemp.Width)
                {
                    DialogosCl.Show("A largura da imagem deve ser maior que a altura.", "Atenção", frmU.BackColor,TpDialogo.Aviso,frmU);
                    return;
                }    
                frmU.pctLogo.Image = logoTemp;
            }
        }

        protected override void CarregaObjeto()
        {
            frmUsuariosNew f = (frmUsuariosNew)frm;
            Usuarios obj = (Usuarios)base.obj;
            // The key is read from the business object's own GetPK rather than from a form field.
            obj.ID_USUARIOS = base.obj.GetPK();
            obj.ID_SISTEMAS = frm.id_programa;
            obj.NOME = f.txtNome.Text;
            // When the password was not edited, SENHA and Confirmacao keep the values already held
            // by the object.
            if (f.alterouSenha)
            {
                obj.SENHA = f.txtSenha.Text;
                obj.Confirmacao = f.txtConfirmarSenha.Text;
            }

            obj.INSCRICAO = f.txtInscricao.Text;
            if (f.cmbTipoInscricao.Combo.SelectedItem != null)
            {
                // Stores the character at index 1 of the selected item's text; for a key/value
                // item rendered as "[J, ...]" that is the key letter.
                obj.TIPO_INSCRICAO = f.cmbTipoInscricao.Combo.SelectedItem.ToString()[1];
            }
            else
            {
                // A blank is stored when nothing is selected, and CarregaTela reads a blank back
                // as no selection.
                obj.TIPO_INSCRICAO = ' ';
            }
            obj.DOMINIO = f.txtDominio.Text;
            obj.USUARIO = f.txtUsuario.Text;

            obj.Logotipo = f.pctLogo.Image;
            obj.CodigoCFC = f.txtCodigoCFC.Text;
            obj.FilialCFC = f.txtFilialCFC.Text;
            obj.NumeroCredenciamento = f.txtNumeroCredencimento.Text;
        }

        void txtSenha_txtChanged(object sender, EventArgs e)
        {
            ((frmUsuariosNew)frm).alterouSenha = true;
        }

        protected override void CarregaTela()
        {
            frmUsuariosNew f = (frmUsuariosNew)frm;
            Usuarios obj = (Usuarios)base.obj;

            f.cmbTipoInscricao.Combo.DataSource = Util.EnumHelper.ToList(typeof(Util.Enums.TipoInscricao));
            // A blank type clears the selection; otherwise the letter is parsed case-insensitively
            // into the TipoInscricao enum value that the combo uses as its key.
            if (obj.TIPO_INSCRICAO.ToString().Trim().Length == 0)
                f.cmbTipoInscricao.Combo.SelectedIndex = -1;
            else
                f.cmbTipoInscricao.Combo.SelectedValue = System.Enum.Parse(typeof(Util.Enums.TipoInscricao), obj.TIPO_INSCRICAO.ToString(), true);
            // Reset before filling the password box, which may raise txtChanged and set the flag
            // again.
            f.alterouSenha = false;
            f.txtNome.SetaValor(obj.NOME);
            f.txtSenha.SetaValor(obj.SENHA);
            // The confirmation is filled with the stored password so the two boxes match on load.
            f.txtConfirmarSenha.SetaValor(obj.SENHA);
            f.txtInscricao.SetaValor(obj.INSCRICAO);
            f.txtDominio.SetaValor(obj.DOMINIO);
            f.txtUsuario.SetaValor(obj.USUARIO);
            f.pctLogo.Image = obj.Logotipo;

            f.txtNumeroCredencimento.Text = obj.NumeroCredenciamento;
            f.txtCodigoCFC.Text = obj.CodigoCFC;
            f.txtFilialCFC.Text = obj.FilialCFC;

            // Cleared last because assigning the logo above raises ImageChanged, which sets this
            // flag.
            _AlteracaoEspecial = false;
        }

        /// <summary>
        /// A freshly blanked object keeps the current system id, so new records stay tied to the
        /// same program.
        /// </summary>
        protected override void TrataObjetoZerado(busMaster objZerado)
        {
            ((Usuarios)objZerado).ID_SISTEMAS = ((Usuarios)base.obj).ID_SISTEMAS;
        }

        protected override void FocusPrimeiroCampoEditor()
        {
            ((frmUsuariosNew)frm).txtNome.Focus();
        }

        private void txtConfirmacaoSenha_Leave(object sender, EventArgs e)
        {
            // A mismatch marks both boxes with the same error text.
            if (frmU.txtConfirmarSenha.Text != frmU.txtSenha.Text)
            {
                string loginInvalido = "A senha não coincide com a confirmação";
                frmU.txtConfirmarSenha.SetaErro(true, loginInvalido);
                frmU.txtSenha.SetaErro(true, loginInvalido);
            }
        }

        protected override void clear(bool LimpaCombos, bool LimpaPictureBox)
        {
            // After the base clear, the special-change flag is reset and the logo is removed.
            base.clear(LimpaCombos, LimpaPictureBox);
            _AlteracaoEspecial = false;
            frmU.pctLogo.Image = null;
        }
    }
}
