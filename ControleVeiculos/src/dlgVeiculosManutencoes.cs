/*
 * Builds the maintenance dialog on top of the shared expense dialog and saves through
 * VeiculosManutencoesControl under origin key CVM. The fields sit in four rows below the supplier.
 * When editing, Carrega copies a stored maintenance into them. Monta rebuilds a
 * VeiculosManutencoes from the fields, carrying the registration date kept in dataCadastro.
 */
using System;
using System.Collections.Generic;
using BLBase;
using blCnhSystem;
using NorviTro;

namespace ControleVeiculos
{
    /// <summary>
    /// A vehicle's maintenance: kind (1 preventive, 2 corrective), description, dates, mileages,
    /// value and supplier, as the maintenance grid lists them.
    /// </summary>
    public class dlgVeiculosManutencoes : dlgDespesaVeiculo
    {
        internal CRIARComboBox cmbTipo;
        internal CRIARTextBox txtDescricao, txtKmAtual, txtKmManutencao, txtKmAferido;
        internal CRIARMaskEdit mskDataManutencao, mskDataRealizacao, mskDataAviso;
        /// <summary>
        /// Registration date sent with every save: the opening time for a new maintenance, or the
        /// stored value when editing.
        /// </summary>
        private DateTime dataCadastro;

        public dlgVeiculosManutencoes(Veiculos veiculo, int id, frmControleVeiculos frm)
            : base(veiculo, id, frm, new VeiculosManutencoesControl(), "CVM", "Manutenção")
        {
            Dictionary<int, string> tipos = new Dictionary<int, string> { { 0, "Selecione..." }, { 1, "Preventiva" }, { 2, "Corretiva" } };
            cmbTipo = Lista("Tipo", "manutencao", new List<KeyValuePair<int, string>>(tipos), "Value", "Key", 110, true);
            // Placed through Campo directly with no Property, so the description is optional.
            txtDescricao = Campo("Descrição", new CRIARTextBox { MaxLength = 255, Obrigatorio = false }, 220, false);
            // Only Data realização has a Property, so it is the one required date; the maintenance
            // and notice dates stay optional.
            mskDataManutencao = Data("Data manutenção", null, true);
            mskDataRealizacao = Data("Data realização", "datarealizacao", false);
            mskDataAviso = Data("Data aviso", null, false);
            txtKmAtual = Numero("Km atual", null, true);
            txtKmManutencao = Numero("Km manutenção", null, false);
            txtKmAferido = Numero("Km aferido", null, false);
            // Starts the fourth row: y steps through 72, 114, 156 and then 198, so the ClientSize
            // height becomes 298.
            txtValor = Numero("Valor", "valor", true);
            // Set before Carrega so that, when editing, the stored date loaded there replaces the
            // current time.
            dataCadastro = Functions.GetDataHoraAtual();
            Carrega();
        }

        protected override void Carrega(busMaster despesa)
        {
            VeiculosManutencoes m = (VeiculosManutencoes)despesa;
            cmbTipo.Combo.SelectedValue = m.VeiculosManutencoesTipo;
            txtDescricao.Text = m.Descricao;
            mskDataManutencao.Text = Texto(m.DataManutencao);
            mskDataRealizacao.Text = Texto(m.DataRealizacao);
            mskDataAviso.Text = Texto(m.DataAviso);
            txtKmAtual.Text = m.KmAtual.ToString();
            txtKmManutencao.Text = m.KmManutencao.ToString();
            txtKmAferido.Text = m.KmAferido.ToString();
            txtValor.Text = m.Valor.ToString();
            ldrAgente.SetaValor(new BlModuloFinanceiro.AgentesControl().getById(m.IDAgentes));
            // Keeps the first registration date, so an edit does not replace it with the time the
            // dialog opened.
            dataCadastro = m.DataCadastro;
        }

        protected override busMaster Monta()
        {
            return new VeiculosManutencoes
            {
                IDVeiculosManutencoes = id,
                IDVeiculos = veiculo.IDVeiculos,
                IDAgentes = ldrAgente.Codigo,
                VeiculosManutencoesTipo = Util.Util.ParseInt(cmbTipo.Combo.SelectedValue),
                Descricao = txtDescricao.Text,
                DataCadastro = dataCadastro,
                DataManutencao = Util.Util.ParseDateTime(mskDataManutencao.Text),
                DataRealizacao = Util.Util.ParseDateTime(mskDataRealizacao.Text),
                DataAviso = Util.Util.ParseDateTime(mskDataAviso.Text),
                KmAtual = Util.Util.ParseInt(txtKmAtual.Text),
                KmManutencao = Util.Util.ParseInt(txtKmManutencao.Text),
                KmAferido = Util.Util.ParseInt(txtKmAferido.Text),
                Valor = Util.Util.ParseDouble(txtValor.Text)
            };
        }
    }
}
