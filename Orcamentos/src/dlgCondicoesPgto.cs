using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BlModuloFinanceiro;

namespace Orcamentos
{
    /// <summary>
    /// Shows how the quote's amount is paid under each registered payment condition: the down
    /// payment, when the condition's first instalment is due at once, and the instalments with
    /// the monthly interest on the amount left (the same rule as the quote's total).
    /// </summary>
    public class dlgCondicoesPgto : System.Windows.Forms.Form
    {
        public double entrada { get; set; }
        public double MontanteFinalMenosDesconto { get; set; }
        public double JurosMes { get; set; }

        private ListBox lstCondicoes;
        private NorviTro.CRIARButton btnFechar;

        public dlgCondicoesPgto()
        {
            lstCondicoes = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
            btnFechar = new NorviTro.CRIARButton { TextBtn = "Fechar", Dock = DockStyle.Bottom, DialogResult = DialogResult.Cancel };
            btnFechar.Click += delegate { Close(); };
            Controls.Add(lstCondicoes);
            Controls.Add(btnFechar);
            CancelButton = btnFechar;
            ClientSize = new System.Drawing.Size(420, 260);
            Padding = new Padding(10);
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Condições de pagamento";
            Load += delegate { lstCondicoes.DataSource = GeraCondicoes(); };
        }

        /// <summary>
        /// One line per payment condition, e.g. "3 vezes: Entrada de R$ 100,00 + 2 parcela(s) de R$ 400,00".
        /// </summary>
        public List<string> GeraCondicoes()
        {
            List<string> linhas = new List<string>();
            foreach (CondicoesPagamento cond in new CondicoesPagamentoControl().GetCondicoesPagamento())
            {
                int parcelas = cond.Parcelas > 0 ? cond.Parcelas : 1;
                // As on the quote screen: the down payment only where the first instalment is due on day 0.
                bool comEntrada = entrada > 0 && parcelas > 1 && cond.lstParcelas.Count > 0 && cond.lstParcelas.First().QuantidadeDias == 0;
                int restantes = comEntrada ? parcelas - 1 : parcelas;
                double saldo = MontanteFinalMenosDesconto - (comEntrada ? entrada : 0);
                double valor = Math.Round((saldo + OperacoesFinanceiras.CalculaJurosSimples(saldo, restantes, JurosMes)) / restantes, 2);
                linhas.Add(comEntrada
                    ? string.Format("{0}: Entrada de {1:c} + {2} parcela(s) de {3:c}", cond.Descricao, entrada, restantes, valor)
                    : string.Format("{0}: {1} parcela(s) de {2:c}", cond.Descricao, restantes, valor));
            }
            return linhas;
        }
    }
}
