/*
 * Builds the documents dialog on top of the shared expense dialog and saves through
 * VeiculosDocumentacaoControl. A new document expense gets its bills under origin key CVD. The
 * constructor lays out the fields, Carrega loads the stored record when the id is above 0, and
 * Monta turns the fields back into a VeiculosDocumentacao.
 */
using System.Collections.Generic;
using BLBase;
using blCnhSystem;
using NorviTro;

namespace ControleVeiculos
{
    /// <summary>
    /// A vehicle's document expense: kind (the codes the documents grid shows: 1 IPVA,
    /// 2 Licenciamento, 3 DPVAT, 4 Seguro Auto), due date, year, value and supplier.
    /// </summary>
    public class dlgVeiculosDocumentos : dlgDespesaVeiculo
    {
        internal CRIARComboBox cmbTipo;
        internal CRIARMaskEdit mskVencimento;
        internal CRIARTextBox txtAnoVigencia;

        public dlgVeiculosDocumentos(Veiculos veiculo, int id, frmControleVeiculos frm)
            : base(veiculo, id, frm, new VeiculosDocumentacaoControl(), "CVD", "Documentação")
        {
            Dictionary<int, string> tipos = new Dictionary<int, string> { { 0, "Selecione..." }, { 1, "IPVA" }, { 2, "Licenciamento" }, { 3, "DPVAT" }, { 4, "Seguro Auto" } };
            // The combo shows each pair's Value and returns its Key, so the placeholder gives Tipo
            // 0 and IPVA gives 1.
            cmbTipo = Lista("Tipo", "tipo", new List<KeyValuePair<int, string>>(tipos), "Value", "Key", 150, true);
            // Has no Property, so the due date is optional.
            mskVencimento = Data("Vencimento", null, false);
            txtAnoVigencia = Numero("Ano vigência", "anovigente", true);
            txtValor = Numero("Valor", "valor", false);
            Carrega();
        }

        protected override void Carrega(busMaster despesa)
        {
            VeiculosDocumentacao d = (VeiculosDocumentacao)despesa;
            // Selects the kind whose Key equals the stored code.
            cmbTipo.Combo.SelectedValue = d.Tipo;
            // Texto turns an unset date (DateTime.MinValue) into an empty mask instead of showing
            // that date.
            mskVencimento.Text = Texto(d.Vencimento);
            txtAnoVigencia.Text = d.AnoVigencia.ToString();
            txtValor.Text = d.Valor.ToString();
            ldrAgente.SetaValor(new BlModuloFinanceiro.AgentesControl().getById(d.IDAgentes));
        }

        protected override busMaster Monta()
        {
            return new VeiculosDocumentacao
            {
                IDVeiculosDocumentacao = id,
                IDVeiculos = veiculo.IDVeiculos,
                IDAgentes = ldrAgente.Codigo,
                Tipo = Util.Util.ParseInt(cmbTipo.Combo.SelectedValue),
                Vencimento = Util.Util.ParseDateTime(mskVencimento.Text),
                AnoVigencia = Util.Util.ParseInt(txtAnoVigencia.Text),
                Valor = Util.Util.ParseDouble(txtValor.Text)
            };
        }
    }
}
