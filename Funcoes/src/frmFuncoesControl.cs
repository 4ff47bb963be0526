/*
 * Binds the frmFuncoes editor to a blCnhSystem.Funcoes object. CarregaTela copies the object into
 * the text boxes and shows the regulated-description pair only when Regulamentado is set.
 * CarregaObjeto builds a new object from the screen and copies it in with FromOther, and clear
 * hides the pair again. Regulamentado has no control here, so CarregaObjeto and TrataObjetoZerado
 * carry it over from the current object.
 */
using System;
using System.Windows.Forms;
using BLBase;
using NorviTro;

namespace Funcoes
{
    public class frmFuncoesControl : BaseForm.CadControlMaster
    {
        private frmFuncoes frmEsp;
        public frmFuncoesControl(BaseForm.frmCadastroBaseNew frm, busMaster obj, ControlMaster objControl, int RegistrosPorPagina, CamposDataGrid[] CamposGrid, TiposCompQuery tpQueryAdicional, string FieldInativacao, string nomeEntidade, System.Collections.Generic.List<CamposRelatorio> Cr, string NomeRelatorio)
            : base(frm, obj, objControl, RegistrosPorPagina, CamposGrid, tpQueryAdicional, FieldInativacao, nomeEntidade, Cr, NomeRelatorio)
        {
            // Cast once so the overrides can reach the form's internal text boxes; frm must be a
            // frmFuncoes or this throws InvalidCastException.
            frmEsp = (frmFuncoes)frm;
        }
        protected override void grpagBase_RegistroAtualMudado(object sender, EventArgs e)
        {
            base.grpagBase_RegistroAtualMudado(sender, e);
            // Refreshes grid permissions after the base handler has moved to the new current
            // record.
            this.AtualizaPermissoesGrid();
        }

        protected override void CarregaObjeto()
        {
            // Keeps the current primary key so the rebuilt object refers to the same record.
            int IDCorpoSP = obj.GetPK();

            blCnhSystem.Funcoes Cn = new blCnhSystem.Funcoes()
            {
                IDFuncoes = IDCorpoSP,
                IDUsuarios = frm._id_usuario,
                Descricao = frmEsp.criarTxtDescricao.Text,
                DescricaoRegulamentada = frmEsp.txtDescReg.Text
            };
            // Taken from the current object because no control edits it; otherwise it would keep
            // the new object's default.
            Cn.Regulamentado = ((blCnhSystem.Funcoes)obj).Regulamentado;
            
            blCnhSystem.Funcoes Cn2 = Cn;
            
            obj.FromOther(Cn2);
        }

        protected override void CarregaTela()
        {
            blCnhSystem.Funcoes Cn = (blCnhSystem.Funcoes)obj;

            frmEsp.criarTxtDescricao.Text = Cn.Descricao;
            frmEsp.txtDescReg.Text = Cn.DescricaoRegulamentada;
            // The box and its label are shown only for regulated records.
            frmEsp.txtDescReg.Visible = frmEsp.lblDescReg.Visible = Cn.Regulamentado;
        }

        protected override void FocusPrimeiroCampoEditor()
        {
            frmEsp.criarTxtDescricao.Focus();
        }

        protected override void clear(bool LimpaCombos, bool LimpaPictureBox)
        {
            base.clear(LimpaCombos, LimpaPictureBox);
            // Hides the pair so a cleared editor does not show the previous record's regulated
            // description.
            frmEsp.txtDescReg.Visible = frmEsp.lblDescReg.Visible = false;
        }

        protected override void TrataObjetoZerado(busMaster objZerado)
        {
            ((blCnhSystem.Funcoes)objZerado).IDUsuarios = ((blCnhSystem.Funcoes)obj).IDUsuarios;
            ((blCnhSystem.Funcoes)objZerado).Regulamentado = ((blCnhSystem.Funcoes)obj).Regulamentado;
            ((blCnhSystem.Funcoes)objZerado).DescricaoRegulamentada = ((blCnhSystem.Funcoes)obj).DescricaoRegulamentada;
        }

    }
}
