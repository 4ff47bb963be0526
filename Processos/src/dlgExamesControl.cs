/*
 * Loads one ProcessosExames held in obj into the exam dialog and writes the edited fields back
 * into it. The constructor points the exam lookup at the item type stored in a system parameter
 * and fills the situation combo with one-letter keys. CarregaTela copies the object to the
 * controls, and CarregaObjeto copies them back, stamping the process id and the attempt number and
 * flagging the exam as changed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using BaseForm;
using BLBase;
using blCnhSystem;
using MenuBase;

namespace Processos
{
    /// <summary>
    /// Controller of dlgExames: edits one exam of the process. A new attempt (Tentativa -1) is
    /// numbered after the attempts of the same exam already in lstEx.
    /// </summary>
    public class dlgExamesControl : dlgControlMaster
    {
        private dlgExames frmEsp;

        /// <summary>The exams of the process as shown on its screen.</summary>
        public List<ProcessosExames> lstEx { get; set; }
        public int IdProcessos { get; set; }
        /// <summary>Attempt of the exam being edited; -1 for a new one.</summary>
        public int Tentativa { get; set; }

        public dlgExamesControl(string NomeEntidade, busMaster obj, ControlMaster Control, string Acao, Color BackColor, dlgBase frm, List<ProcessosExames> lstEx, int IdProcessos, int Tentativa)
            : base(NomeEntidade, obj, Control, Acao, BackColor, frm)
        {
            frmEsp = (dlgExames)frm;
            this.lstEx = lstEx;
            this.IdProcessos = IdProcessos;
            this.Tentativa = Tentativa;
            // The parameter ID_TIPO_ITENS_EXAMES is read for the logged user, and its Valor is
            // parsed as the id of the item type the lookup searches.
            frmEsp.ldrExame.ConfigPesquisa = new ConfigPesqItem(Util.Util.ParseInt(new ParametrosControl().GetByChave("ID_TIPO_ITENS_EXAMES", VariaveisSistema.IdUsuarios).Valor));
            frmEsp.cmbSituacao.Combo.DisplayMember = "Value";
            frmEsp.cmbSituacao.Combo.ValueMember = "Key";
            // Display and value members are set before the data source, so the combo shows the
            // words while SelectedValue is the key A, R or F that Situacao stores.
            frmEsp.cmbSituacao.Combo.DataSource = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("A", "Aprovado"),
                new KeyValuePair<string, string>("R", "Reprovado"),
                new KeyValuePair<string, string>("F", "Faltou")
            };
        }

        protected override void CarregaTela()
        {
            ProcessosExames ex = (ProcessosExames)obj;
            // A new exam has IDItens 0 and leaves the lookup empty.
            if (ex.IDItens > 0)
                frmEsp.ldrExame.SetaValor(ex.ItemObj);
            frmEsp.mskData.Text = ex.DataHoraRealizacao == DateTime.MinValue ? string.Empty : ex.DataHoraRealizacao.ToString("dd/MM/yyyy");
            // Upper-casing lets a stored lower-case letter match its key; a null situation becomes
            // empty and selects nothing.
            frmEsp.cmbSituacao.Combo.SelectedValue = (ex.Situacao ?? string.Empty).ToUpper();
            frmEsp.txtPontuacao.Text = ex.Pontuacao == 0 ? string.Empty : ex.Pontuacao.ToString();
            // Only a saved attempt number above zero is shown.
            frmEsp.lblTentativa.Text = Tentativa > 0 ? "Tentativa " + Tentativa : string.Empty;
        }

        protected override void CarregaObjeto()
        {
            ProcessosExames ex = (ProcessosExames)obj;
            ex.IDItens = frmEsp.ldrExame.Codigo;
            ex.DataHoraRealizacao = Util.Util.ParseDateTime(frmEsp.mskData.Text);
            ex.Situacao = (frmEsp.cmbSituacao.Combo.SelectedValue ?? string.Empty).ToString();
            ex.Pontuacao = Util.Util.ParseInt(frmEsp.txtPontuacao.Text);
            ex.IDProcessos = IdProcessos;
            // A new attempt counts the listed exams of the same item and adds one: two entries
            // with IDItens 7 in lstEx make it attempt 3, and a null list gives 1.
            ex.Tentativa = Tentativa > 0 ? Tentativa : (lstEx ?? new List<ProcessosExames>()).Count(p => p.IDItens == ex.IDItens) + 1;
            ex.Alterou = true;
        }

        protected override void FocusPrimeiroCampoEditor()
        {
            frmEsp.ldrExame.Focus();
        }
    }
}
