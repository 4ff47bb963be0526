/*
 * Sets up the budget form and picks its controller from the parametro string. The values are those
 * in the class attribute: "Modelo", "Normal" and "Padrão". "Modelo" edits budget models listed by
 * description only. Any other value edits budgets over blCnhSystem.Orcamentos with a five-column
 * grid and report.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using BLBase;
using ListaPesquisas;
using blCnhSystem;
using Util;

using NorviTro;

namespace Orcamentos
{
    [Util.Annotations.ExtendedProperties("ORCMNT", new String[]{"Modelo", "Normal", "Padrão"})]
    public partial class frmOrcamentos : BaseForm.frmCadastroBaseNew
    {

        public frmOrcamentos()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so this outer size replaces the designer's 932x543
            // client size.
            this.Size = new Size(927, 571);
        }

       

        #region CONSTRUTOR


        protected override void SetCadControl()
        {
            if (this.parametro == "Modelo")
            {
                var configCampos = new List<CamposRelatorio>();
                configCampos.Add(new CamposRelatorio("Descrição", "descricao", 30));
                this.ControlerForm = new frmOrcamentosControl(this, new OrcamentosModelos(), new blCnhSystem.OrcamentosModelosControl(), 7,
                    new CamposDataGrid[] { new CamposDataGrid("Descrição", "descricao", "string") }
                    , TiposCompQuery.IS_NULL, "data_hora_exclusao", "Modelos de orçamentos", configCampos, "Modelos de Orçamentos");

                // Returning here keeps the budget setup below from replacing the model controller.
                return;
            }

            var configCampos1 = new List<CamposRelatorio>();
            configCampos1.Add(new CamposRelatorio("Nome", "nome", 30));
            configCampos1.Add(new CamposRelatorio("CPF do aluno", "cpf", 25));
            configCampos1.Add(new CamposRelatorio("Validade", "validade", 17));
            configCampos1.Add(new CamposRelatorio("Valor total", "valor", 17));
            configCampos1.Add(new CamposRelatorio("Enviado em", "data_email", 10));

            // Only "Padrão" gets OrcamentosPadraoControl. "Normal", null or any other value falls
            // to OrcamentosControl. The date columns pass date_format expressions, so validade and
            // data_email show as day/month/year. The CPF column runs filter text through
            // Formatacoes.FormataCpf.
            this.ControlerForm = new frmOrcamentosControl(this, new blCnhSystem.Orcamentos(), this.parametro == "Padrão" ? (ControlMaster)(new OrcamentosPadraoControl()) : (ControlMaster)(new OrcamentosControl()), 15,
                new CamposDataGrid[] {new CamposDataGrid("Nome", "nome", "string" ), 
                    new CamposDataGrid("CPF do aluno", "cpf", "string", new FormataTextoFiltro(Formatacoes.FormataCpf)),
                    new CamposDataGrid("Validade", "date_format(validade, '%d/%m/%Y')", "datetime"),
                    new CamposDataGrid("Valor Total", "valor", "string"), 
                    new CamposDataGrid("Enviado em", "date_format(data_email, '%d/%m/%Y')", "datetime")                                       
                }, TiposCompQuery.IS_NULL, string.Empty, "Orçamentos", configCampos1, "Orçamento");

        }  
        #endregion

        private void mskDesconto_Click(object sender, EventArgs e)
        {

        }

        private void pnlDemonstrativoOrcPadrao_Paint(object sender, PaintEventArgs e)
        {

        }
}
}
