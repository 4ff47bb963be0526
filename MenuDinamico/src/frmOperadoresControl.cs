/*
 * Binds an operator editing form to its business object. It wires the form's events and keeps a
 * login name shown as prefix, "@" and a domain taken from the logged-in user's record. It switches
 * the inscription mask by the selected type and validates the password confirmation and the
 * inscription when focus leaves those fields. The inherited master control calls CarregaTela to
 * fill the screen from obj, CarregaObjeto to copy it back, clear to reset and TrataObjetoZerado to
 * seed a blank object. Dominio is set by AcertaDominio, which the constructor runs through
 * ConfiguracoesIniciais before any handler can use it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BaseForm;
using BLBase;
using NorviTro;
using Dialogos;
using ListaPesquisas;
using MenuBase;
using Util;

namespace MenuDinamico
{
    public class frmOperadoresControl : CadControlMaster
    {
        /// <summary>
        /// The constructor's form cast to frmOperadoresNew so handlers can reach its specific
        /// controls; the cast throws if another form type is passed.
        /// </summary>
        private frmOperadoresNew frmEsp;

        /// <summary>
        /// Text after "@" in txtNomeUsuario, refreshed each time AcertaDominio runs.
        /// </summary>
        private string Dominio;
        private bool Handled;

        /// <summary>
        /// Length of Dominio, recorded alongside it in AcertaDominio.
        /// </summary>
        private int TamSulfixo;

        public frmOperadoresControl(
            frmCadastroBaseNew frm, busMaster obj, ControlMaster objControl,
            int RegistrosPorPagina, CamposDataGrid[] CamposGrid, TiposCompQuery tpQueryAdicional,
            string FieldInativacao, string nomeEntidade, List<CamposRelatorio> Cr, string NomeRealatorio
            )
            : base(frm, obj, objControl, RegistrosPorPagina, CamposGrid, tpQueryAdicional, FieldInativacao,
                   nomeEntidade, Cr, NomeRealatorio)
        {
            frmEsp = ((frmOperadoresNew) frm);
            // Gives the profile lookup its search configuration before any value is set on it.
            frmEsp.ldrPerfisOperadores.ConfigPesquisa = new ConfigPesqGruposOperadores();

            frmEsp.chkDesenvolvedor.CheckedChanged += chkDesenvolvedor_CheckedChanged;
            frmEsp.btnSalvar.PreviewClick += btnSalvar_PreviewClick;

            // Must run after frmEsp is assigned, since it subscribes to the form's controls and
            // sets Dominio.
            ConfiguracoesIniciais();
            Handled = false;
        }

        private void btnSalvar_PreviewClick(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        /// <summary>
        /// Checking the box assigns the user's default profile if one exists, locks the profile
        /// lookup and forces AcessaSistema on; unchecking re-enables both controls but leaves their
        /// values as they were.
        /// </summary>
        private void chkDesenvolvedor_CheckedChanged(object sender, EventArgs e)
        {
            if (frmEsp.chkDesenvolvedor.Checked)
            {
                MenuBase.PerfisOperadores objGrupoMaisRestrito = new PerfisOperadoresControl().GetGrupoPadraoUsuario(frm._id_usuario);

                // A key of zero or less means no default group was found, so the current selection
                // is kept.
                if (objGrupoMaisRestrito.GetPK() > 0)
                {
                    frmEsp.ldrPerfisOperadores.SetaValor(objGrupoMaisRestrito);
                }
            }
            
            frmEsp.ldrPerfisOperadores.Enabled = !frmEsp.chkDesenvolvedor.Checked;
            frmEsp.chkAcessaSistema.Enabled = !frmEsp.chkDesenvolvedor.Checked;

            if (frmEsp.chkDesenvolvedor.Checked)
            {
                frmEsp.chkAcessaSistema.Checked = true;
            }
        }

        /// <summary>
        /// Marks the inherited _AlteracaoEspecial flag on any picture change; CarregaTela clears it
        /// again after loading.
        /// </summary>
        private void pctFoto_ImageChanged(object sender, EventArgs e)
        {
            _AlteracaoEspecial = true;
        }

        public void ConfiguracoesIniciais()
        {
            AcertaDominio();

            frmEsp.cmbTipoInscricao.Combo.DisplayMember = "Value";
            frmEsp.cmbTipoInscricao.Combo.ValueMember = "Key";
            // The combo shows each enum entry's Value text and uses its Key as SelectedValue,
            // which later handlers parse as a char.
            frmEsp.cmbTipoInscricao.Combo.DataSource = EnumHelper.ToList(typeof (Enums.TipoInscricao));
            frmEsp.cmbTipoInscricao.Combo.SelectedIndexChanged += Combo_SelectedIndexChanged;

            frmEsp.txtInscricao.Leave += txtInscricao_Leave;
            frmEsp.txtConfirmacaoSenha.Leave += txtConfirmacaoSenha_Leave;
            // Starts with the same 11-digit mask that the 'F' branch of Combo_SelectedIndexChanged
            // applies.
            frmEsp.txtInscricao.Mascara = "999.999.999-99";

            frmEsp.txtPrefixo.txtChanged += txtPrefixo_txtChanged;
        }

        private void AcertaDominio()
        {
            frmEsp.pctFoto.ImageChanged += pctFoto_ImageChanged;

            Usuarios u = (Usuarios)new UsuariosControl().getById(frm._id_usuario);


            string Dom;

            if (VariaveisSistema.InverteDominio && !((Operadores)(obj ?? new Operadores())).IsOperPadrao)
            {
                Dom = u.USUARIO;
            }

            else
            {
                Dom = u.DOMINIO;
            }

            // The prefix is cleared here; CarregaTela fills it again after this call.
            frmEsp.txtPrefixo.Text = string.Empty;


            frmEsp.txtNomeUsuario.Text = frmEsp.txtPrefixo.Text + "@" + Dom;

            TamSulfixo = Dom.Length;
            Dominio = Dom;

            frmEsp.txtPrefixo.Enabled = true;
        }

        /// <summary>
        /// Rebuilds the full login on each prefix edit, e.g. prefix "op1" with Dominio "xyz" gives
        /// "op1@xyz".
        /// </summary>
        private void txtPrefixo_txtChanged(object sender, EventArgs e)
        {
            frmEsp.txtNomeUsuario.Text = frmEsp.txtPrefixo.Text + "@" + Dominio;
        }

        private void txtConfirmacaoSenha_Leave(object sender, EventArgs e)
        {
            // Only marks an error on mismatch; nothing here clears the mark when the texts match
            // again.
            if (frmEsp.txtConfirmacaoSenha.Text != frmEsp.txtSenha.Text)
            {
                String Erro = "A senha não coincide com a confirmação";

                frmEsp.txtConfirmacaoSenha.SetaErro(true, Erro);
                frmEsp.txtSenha.SetaErro(true, Erro);
            }
        }

        private void Combo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 'J' gets the 14-digit mask, 'F' the 11-digit one, and any other type 14 free
            // alphanumeric positions with a blank prompt.
            if (Util.Util.ParseChar(frmEsp.cmbTipoInscricao.Combo.SelectedValue) == 'J')
            {
                frmEsp.txtInscricao.Mascara = "99.999.999/9999-99";
                frmEsp.txtInscricao.PromptChar = '_';
            }
            else if (Util.Util.ParseChar(frmEsp.cmbTipoInscricao.Combo.SelectedValue) == 'F')
            {
                frmEsp.txtInscricao.Mascara = "999.999.999-99";
                frmEsp.txtInscricao.PromptChar = '_';
            }
            else
            {
                frmEsp.txtInscricao.Mascara = "AAAAAAAAAAAAAA";
                frmEsp.txtInscricao.PromptChar = ' ';
            }
        }

        private void txtInscricao_Leave(object sender, EventArgs e)
        {
            // Validation is delegated to objControl, which must be an OperadoresControl, using the
            // selected type char and the masked text.
            if (
                !((OperadoresControl) (objControl)).ValidaInscricao(
                                                                    Util.Util.ParseChar(frmEsp.cmbTipoInscricao.Combo.SelectedValue),
                                                                    frmEsp.txtInscricao.Text))
            {
                frmEsp.txtInscricao.SetaErro(true, "Inscrição inválida");
            }
        }

        protected override void CarregaObjeto()
        {
            
            int PK = obj.GetPK();


            // An existing operator being saved without the developer flag, while it is the user's
            // only administrator, is warned and rechecked; this runs before item is built, so the
            // saved DESENVOLVEDOR keeps the flag.
            if (obj.GetPK() > 0 && !frmEsp.chkDesenvolvedor.Checked &&
                ((OperadoresControl) (objControl)).UnicoAdministradorUsuario(obj.GetPK()))
            {
                DialogosCl.Show("É necessário ao menos um operador admistrador por usuário." + "\r\n" +
                                "O operador permanecerá como administrador.", "Atenção",
                                frm.BackColor, TpDialogo.Information, frm);
                frmEsp.chkDesenvolvedor.Checked = true;
                
            }

            // USUARIO stores only the prefix, without "@" and domain, and the original key PK is
            // kept so an edit updates the same record.
            busMaster item = new Operadores
                                 {
                                     ID_OPERADORES = PK,
                                     NOME = frmEsp.ctxtNome.Text,
                                     USUARIO = frmEsp.txtPrefixo.Text,
                                     SENHA = frmEsp.txtSenha.Text,
                                     INSCRICAO = frmEsp.txtInscricao.Text,
                                     TIPO_INSCRICAO = Util.Util.ParseChar(frmEsp.cmbTipoInscricao.Combo.SelectedValue),
                                     DESENVOLVEDOR = Util.Util.RetornaCheck(frmEsp.chkDesenvolvedor.Checked),
                                     ID_SISTEMAS = frmEsp.id_programa,
                                     FOTO = frmEsp.pctFoto.Image,
                                     ID_GRUPOS_OPERADORES = frmEsp.ldrPerfisOperadores.Codigo,
                                     ID_USUARIOS = frmEsp._id_usuario,
                                     Confirmacao = frmEsp.txtConfirmacaoSenha.Text,
                                     AcessaSistema = frmEsp.chkAcessaSistema.Checked
                                 };

            Handled = false;
            // Copies the screen values into the bound obj that the base class persists.
            obj.FromOther(item);
        }

        protected override void CarregaTela()
        {
            // Runs first so Dominio matches the loaded operator before txtNomeUsuario is rebuilt
            // below.
            AcertaDominio();

            Operadores vars = (Operadores) obj;
            frmEsp.ctxtNome.Text = vars.NOME;
            frmEsp.txtPrefixo.Text = vars.USUARIO;
            frmEsp.txtSenha.Text = vars.SENHA;
            frmEsp.txtConfirmacaoSenha.Text = vars.SENHA;
            frmEsp.cmbTipoInscricao.Combo.SelectedValue = Util.Util.ParseCharTipoInscricaoEnum(vars.TIPO_INSCRICAO);

            frmEsp.txtInscricao.Text = vars.INSCRICAO;
            // Setting this box may fire chkDesenvolvedor_CheckedChanged and change the profile, so
            // the stored group is assigned afterwards and wins.
            frmEsp.chkDesenvolvedor.Checked = Util.Util.RetornaCheck(vars.DESENVOLVEDOR);
            frmEsp.pctFoto.Image = vars.FOTO;

            PerfisOperadores objGrupo =
                new PerfisOperadoresControl().GetGruposOperadoresByIdInativo(vars.ID_GRUPOS_OPERADORES);
            frmEsp.ldrPerfisOperadores.SetaValor(objGrupo);
            frmEsp.txtNomeUsuario.Text = vars.USUARIO + "@" + Dominio;

            frmEsp.chkAcessaSistema.Checked = vars.AcessaSistema;

            // Cleared after the photo assignment so any ImageChanged raised while loading does not
            // count as an edit.
            _AlteracaoEspecial = false;

            frmEsp.chkAcessaSistema.Enabled = !frmEsp.chkDesenvolvedor.Checked;

            if (frmEsp.chkDesenvolvedor.Checked)
            {
                frmEsp.chkAcessaSistema.Checked = true;
            }

            // For the default operator both boxes are locked; otherwise both are enabled,
            // overriding the earlier enable state.
            frmEsp.chkAcessaSistema.Enabled = frmEsp.chkDesenvolvedor.Enabled = !vars.IsOperPadrao;
        }

        protected override void clear(bool LimpaCombos, bool LimpaPictureBox)
        {
            // Combos are never cleared by the base call whatever LimpaCombos says; the type combo
            // is reset to its first entry instead.
            base.clear(false, LimpaPictureBox);

            frmEsp.cmbTipoInscricao.Combo.SelectedIndex = 0;
            frmEsp.chkAcessaSistema.Checked = true;
            frmEsp.chkAcessaSistema.Enabled = true;
            frmEsp.pctFoto.Image = null;
            AcertaDominio();
        }

        /// <summary>
        /// A blank object keeps the current obj's system, inscription type and user, and starts
        /// without the developer flag ('N').
        /// </summary>
        protected override void TrataObjetoZerado(busMaster objZerado)
        {
            ((Operadores) objZerado).ID_SISTEMAS = ((Operadores) obj).ID_SISTEMAS;
            ((Operadores) objZerado).TIPO_INSCRICAO = ((Operadores) obj).TIPO_INSCRICAO;
            ((Operadores) objZerado).ID_USUARIOS = ((Operadores) obj).ID_USUARIOS;
            ((Operadores) objZerado).DESENVOLVEDOR = 'N';
        }

        /// <summary>
        /// Puts the cursor on the name field when the editor opens.
        /// </summary>
        protected override void FocusPrimeiroCampoEditor()
        {
            frmEsp.ctxtNome.Focus();
        }
    }
}
