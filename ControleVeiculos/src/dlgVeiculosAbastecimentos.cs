/*
 * Builds the refuelling dialog on top of the shared expense dialog. The constructor adds its
 * fields below the supplier row, and when editing, Carrega fills them from the stored refuelling.
 * On Concluído the base class calls Monta and saves the result through
 * VeiculosAbastecimentosControl. For a new refuelling it also creates payable bills under origin
 * key CVA.
 */
using System.Collections.Generic;
using BLBase;
using blCnhSystem;
using NorviTro;

namespace ControleVeiculos
{
    /// <summary>A vehicle's refuelling: date, mileage, fuel, litres, price per litre, value and station.</summary>
    public class dlgVeiculosAbastecimentos : dlgDespesaVeiculo
    {
        internal CRIARMaskEdit mskData;
        internal CRIARTextBox txtKm, txtLitros, txtValorLitro;
        internal CRIARComboBox cmbCombustivel;

        public dlgVeiculosAbastecimentos(Veiculos veiculo, int id, frmControleVeiculos frm)
            : base(veiculo, id, frm, new VeiculosAbastecimentosControl(), "CVA", "Abastecimento")
        {
            // The placeholder goes first so the bound combo starts on it rather than on a real
            // fuel.
            List<VeiculosCombustiveis> combustiveis = new List<VeiculosCombustiveis> { new VeiculosCombustiveis { Descricao = "Selecione..." } };
            combustiveis.AddRange(new VeiculosCombustiveisControl().GetVeiculosCombustiveis());
            mskData = Data("Data", "datamanutencao", true);
            // A null Property also leaves the field optional, because Numero sets Obrigatorio from
            // it.
            txtKm = Numero("Km", null, false);
            cmbCombustivel = Lista("Combustível", "combustivel", combustiveis, "Descricao", "IDVeiculosCombustiveis", 120, false);
            // Starts a new row: the first row ends at x 360, so x returns to 10 and y goes from 72
            // to 114.
            txtLitros = Numero("Litros", "litros", true);
            txtValorLitro = Numero("Valor do litro", "valorlitro", false);
            // txtValor is the base field read after a save for VALOR and the bills, so every
            // subclass must assign it.
            txtValor = Numero("Valor", "valor", false);
            // Called last because the base constructor runs before these fields exist, and
            // Carrega(busMaster) writes into them.
            Carrega();
        }

        protected override void Carrega(busMaster despesa)
        {
            VeiculosAbastecimentos a = (VeiculosAbastecimentos)despesa;
            mskData.Text = Texto(a.Data);
            txtKm.Text = a.KmAbastecimento.ToString();
            cmbCombustivel.Combo.SelectedValue = a.IDVeiculosCombustiveis;
            txtLitros.Text = a.QuantidadeLitros.ToString();
            txtValorLitro.Text = a.ValorLitro.ToString();
            txtValor.Text = a.Valor.ToString();
            ldrAgente.SetaValor(new BlModuloFinanceiro.AgentesControl().getById(a.IDAgentes));
        }

        protected override busMaster Monta()
        {
            return new VeiculosAbastecimentos
            {
                IDVeiculosAbastecimentos = id,
                IDVeiculos = veiculo.IDVeiculos,
                IDAgentes = ldrAgente.Codigo,
                Data = Util.Util.ParseDateTime(mskData.Text),
                KmAbastecimento = Util.Util.ParseInt(txtKm.Text),
                IDVeiculosCombustiveis = Util.Util.ParseInt(cmbCombustivel.Combo.SelectedValue),
                QuantidadeLitros = Util.Util.ParseDouble(txtLitros.Text),
                ValorLitro = Util.Util.ParseDouble(txtValorLitro.Text),
                Valor = Util.Util.ParseDouble(txtValor.Text)
            };
        }
    }
}
