/*
 * Drives the service-order edit form: it binds the form's lookups and situation combo, and copies
 * data between the screen and the order entity held in the base class's obj. CarregaTela fills the
 * controls from the stored order and sets which fields the logged operator may edit. CarregaObjeto
 * builds a new order from the controls and merges it into obj. The logged operator's developer
 * flag, read once in the constructor, decides whether the situation can be set freely or only to
 * "F". Grid rows are coloured by the urgency text in their fifth column.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BaseForm;
using BLBase;
using blCnhSystem;
using NorviTro;
using Util;

using UtilCNHSystem.Enums;
using Dialogos;
using PrintCnhSystem;
using MenuBase;
using System.Drawing;

using ListaPesquisas;
using ListaPesquisasCnh;
using BlModuloFinanceiro;

namespace OrdemServicos
{
    public class frmOrdemServicosControl : CadControlMaster
    {
        private frmOrdemServicos frmEsp;
        /// <summary>
        /// Loaded once per form from VariaveisSistema.idOperador; its DESENVOLVEDOR flag gates the
        /// situation and urgency controls.
        /// </summary>
        private Operadores oper_logado;
        public IRelCadastros Relatorio;

        public frmOrdemServicosControl(frmCadastroBaseNew frm, busMaster obj, ControlMaster objControl, int RegistrosPorPagina, CamposDataGrid[] CamposGrid, TiposCompQuery tpQueryAdicional, string FieldInativacao, string nomeEntidade, List<CamposRelatorio> CamposRel, string NomeRelatorio)
            : base(frm, obj, objControl, RegistrosPorPagina, CamposGrid, tpQueryAdicional, FieldInativacao, nomeEntidade, CamposRel, NomeRelatorio)
        {
            
            frmEsp = (frmOrdemServicos)frm;
            frmEsp.btnImprimir.Visible = false;
            frmEsp.btnImprimirOS.Click += btnImprimirOS_Click;
            frmEsp.ldrInstrutor.ConfigPesquisa = new ConfigPesqColaborador();
            frmEsp.ldrVeiculo.ConfigPesquisa = new ConfigPesqVeiculos();
            frmEsp.ldrFornecedor.ConfigPesquisa = new BlModuloFinanceiro.ConfigPesqs.ConfigPesqAgentes((char)TipoAgente.Fornecedor);
            frmEsp.cmbSituacao.Combo.DisplayMember = "Value";
            frmEsp.cmbSituacao.Combo.ValueMember = "Key";
            // The combo's values are the enum entries as keys, so SelectedValue must be set from
            // an enum value, not from the raw stored string.
            frmEsp.cmbSituacao.Combo.DataSource = EnumHelper.ToList(typeof(SituacaoOrdemServico));

            frmEsp.GrpBase.GrpaginacaoCellPainting += GrpBase_GrpaginacaoCellPainting;

            oper_logado = new OperadoresControl().getById(VariaveisSistema.idOperador) as Operadores;

            if (oper_logado.DESENVOLVEDOR == 'S')
            {
                frmEsp.cmbSituacao.Enabled = true;
            }
            // Subscribed after DataSource is bound, so the initial binding does not run the
            // permission check.
            frmEsp.cmbSituacao.Combo.SelectedIndexChanged += Combo_SelectedIndexChanged;
        }

        /// <summary>
        /// Stops non-developers from moving the order to any situation other than F. For example,
        /// stored "A" and picked "P" shows the warning and restores "A", while picking "F" is
        /// accepted.
        /// </summary>
        void Combo_SelectedIndexChanged(object sender, EventArgs e)
        {
            blCnhSystem.OrdemServicos ordem_servico = (blCnhSystem.OrdemServicos)obj;

            ComboBox cmb = (ComboBox)sender;
            if (cmb.SelectedValue != null && ordem_servico != null && oper_logado.DESENVOLVEDOR != 'S' && cmb.SelectedValue.ToString() != ordem_servico.Situacao)
            {
                if (cmb.SelectedValue.ToString() != SituacaoOrdemServico.F.ToString())
                {
                    DialogosCl.Show("Usuário só tem permissão para alterar a situação para \"Finalizado\"", "Atenção", frm.BackColor, TpDialogo.OK, frm);
                    frmEsp.cmbSituacao.Combo.SelectedValue = blCnhSystem.EnumsCNHSystemHelper.StringToEnum<SituacaoOrdemServico>(ordem_servico.Situacao);
                }
            }
        }

        private void btnImprimirOS_Click(object sender, EventArgs e)
        {
            RelOrdemServicos ordemSrv = new RelOrdemServicos();
            // The report is filtered through its id_ordem_servicos formula field, which receives
            // the current primary key as text.
            ordemSrv.DataDefinition.FormulaFields["id_ordem_servicos"].Text = obj.GetPK().ToString();
            PrintCnhSystem.RptViewer rOrdemSrv = new PrintCnhSystem.RptViewer(ordemSrv);
            rOrdemSrv.Show();
        }

        void GrpBase_GrpaginacaoCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Zebra striping is switched off here so it cannot override the urgency colours set
            // below.
            frmEsp.GrpBase.Zebrar = false;

            // Header cells arrive with RowIndex -1 and are skipped.
            if (e.RowIndex >= 0)
            {
                DataGridViewRow row = new DataGridViewRow();
                row = ((DataGridView)sender).Rows[e.RowIndex];

                // Column 4 holds the urgency text. "Alta" gives red, "Média" gives yellow, and any
                // other text gives green.
                if (row.Cells[4].Value.ToString() == "Alta")
                {
                    e.CellStyle.BackColor = Color.FromArgb(229, 63, 57);
                }
                else if (row.Cells[4].Value.ToString() == "Média")
                {
                    e.CellStyle.BackColor = Color.FromArgb(250, 208, 12);
                }
                else
                {
                    e.CellStyle.BackColor = Color.FromArgb(76, 184, 73);
                }
                // Keeps the urgency colour on selected rows instead of the default highlight.
                e.CellStyle.SelectionBackColor = e.CellStyle.BackColor;
            }
        }

        /// <summary>
        /// Builds a fresh entity from the controls and copies it onto obj through FromOther. The
        /// stored record is read only to keep its original operator.
        /// </summary>
        protected override void CarregaObjeto()
        {
            int PK = obj.GetPK();
            blCnhSystem.OrdemServicos ordem_servicos = new blCnhSystem.OrdemServicos();
            blCnhSystem.OrdemServicos vOrdem = new OrdemServicosControl().getById(PK) as blCnhSystem.OrdemServicos;

            ordem_servicos.IDOrdemServicos = PK;
            ordem_servicos.IDVeiculos = frmEsp.ldrVeiculo.Codigo;
            ordem_servicos.IDColaboradores = frmEsp.ldrInstrutor.Codigo;
            ordem_servicos.Descricao = frmEsp.txtDescricao.Text.ToString();
            DateTime dt = DateTime.MinValue;
            // If the masked text does not parse, dt stays DateTime.MinValue and that value is
            // saved as the opening date.
            DateTime.TryParse(frmEsp.mskDtAbertura.Text.ToString(), out dt);
            ordem_servicos.DataAbertura = dt;
            ordem_servicos.Situacao = frmEsp.cmbSituacao.Combo.SelectedValue.ToString();
            string urgencia = "";
            // Radio buttons map to codes: Alta gives "A", Média gives "M", and anything else gives
            // "B", which matches the reverse mapping in CarregaTela.
            if (frmEsp.rdbAlta.Checked) { urgencia = "A"; }
            else if (frmEsp.rdbMedia.Checked) { urgencia = "M"; }
            else { urgencia = "B"; }
            ordem_servicos.Urgencia = urgencia;
            // An operator id of 0 on the stored order is treated as a new order, so the logged
            // operator is recorded. Otherwise the original operator is kept.
            ordem_servicos.IDOperadores = (vOrdem.IDOperadores == 0) ? VariaveisSistema.idOperador : vOrdem.IDOperadores;
            ordem_servicos.IDAgentes = frmEsp.ldrFornecedor.Codigo;

            obj.FromOther(ordem_servicos);
        }

        protected override void CarregaTela()
        {
            blCnhSystem.OrdemServicos ordem_servicos = (blCnhSystem.OrdemServicos)obj;
            frmEsp.ldrVeiculo.SetaValor(new VeiculosControl("").getById(ordem_servicos.IDVeiculos));
            frmEsp.ldrInstrutor.SetaValor(new ColaboradoresControl("", true).getById(ordem_servicos.IDColaboradores));
            frmEsp.txtDescricao.Text = ordem_servicos.Descricao;
            // The dd-MM-yyyy text is what mskDtAbertura holds, and it is parsed back in
            // CarregaObjeto.
            frmEsp.mskDtAbertura.Text = ordem_servicos.DataAbertura.ToString("dd-MM-yyyy");
            frmEsp.cmbSituacao.Combo.SelectedValue = blCnhSystem.EnumsCNHSystemHelper.StringToEnum<SituacaoOrdemServico>(ordem_servicos.Situacao);
            if (ordem_servicos.Urgencia == "A") { frmEsp.rdbAlta.Checked = true; }
            else if (ordem_servicos.Urgencia == "M") { frmEsp.rdbMedia.Checked = true; }
            else { frmEsp.rdbBaixa.Checked = true; }
            frmEsp.ldrFornecedor.SetaValor(new AgentesControl().getById(ordem_servicos.IDAgentes));
            frmEsp.txtOperador.Text = ((Operadores)new OperadoresControl().getById(ordem_servicos.IDOperadores)).NOME.ToString();

            // Printing is allowed only while the order is open (SituacaoOrdemServico.A).
            if (ordem_servicos.Situacao == SituacaoOrdemServico.A.ToString())
                frmEsp.btnImprimirOS.Enabled = true;
            else
                frmEsp.btnImprimirOS.Enabled = false;

            // Developers can edit both fields. For other operators, an open order ("A") allows a
            // situation change but locks urgency, and any other situation locks the situation but
            // allows urgency edits.
            if (oper_logado.DESENVOLVEDOR == 'S')
            {
                frmEsp.cmbSituacao.Enabled = true;
                frmEsp.grpUrgencia.Enabled = true;
            }
            else
            {
                if (ordem_servicos.Situacao == SituacaoOrdemServico.A.ToString())
                {
                    frmEsp.cmbSituacao.Enabled = true;
                    frmEsp.grpUrgencia.Enabled = false;
                }
                else
                {
                    frmEsp.cmbSituacao.Enabled = false;
                    frmEsp.grpUrgencia.Enabled = true;
                }
            }
        }

        protected override void FocusPrimeiroCampoEditor()
        {
            frmEsp.ldrVeiculo.Focus();
        }

        /// <summary>
        /// Carries the current opening date onto the zeroed object, so resetting the record does
        /// not lose it.
        /// </summary>
        protected override void TrataObjetoZerado(busMaster objZerado)
        {
            ((blCnhSystem.OrdemServicos)objZerado).DataAbertura = ((blCnhSystem.OrdemServicos)obj).DataAbertura;
        }

        protected override void clear(bool LimpaCombos, bool LimpaPictureBox)
        {
            base.clear(LimpaCombos, LimpaPictureBox);
            // New records start in situation "P", with high urgency, the logged operator's name,
            // and today's date in the same dd-MM-yyyy format.
            frmEsp.cmbSituacao.Combo.SelectedValue = blCnhSystem.EnumsCNHSystemHelper.StringToEnum<SituacaoOrdemServico>("P");
            frmEsp.rdbAlta.Checked = true;
            frmEsp.txtOperador.Text = ((Operadores)new OperadoresControl().getById(VariaveisSistema.idOperador)).NOME;
            frmEsp.mskDtAbertura.Text = DateTime.Now.ToString("dd-MM-yyyy");

        }
    }
}
