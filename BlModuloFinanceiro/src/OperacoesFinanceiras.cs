using System;
using System.Collections.Generic;
using System.Linq;
using BLBase;
using Util;

namespace BlModuloFinanceiro
{
    /// <summary>
    /// Static helpers for money and instalment arithmetic; every result is rounded to 2 decimal
    /// places with Math.Round, which uses banker's rounding by default.
    /// </summary>
    public static class OperacoesFinanceiras
    {
        /// <summary>
        /// Simple interest: Taxa is a percentage per month. Example: 1000 at 2% for 3 months gives
        /// 1000 * 0.02 * 3 = 60.00.
        /// </summary>
        public static double CalculaJurosSimples(double Montante, int Meses, double Taxa)
        {
            return Math.Round((Montante * (Taxa / 100)) * Meses, 2);
        }

        /// <summary>
        /// PercDesc is a percentage; 200 with 10 gives 200 - 20 = 180.00.
        /// </summary>
        public static double CalculaDesconto(double Montante, double PercDesc)
        {
            return Math.Round(Montante - (Montante * (PercDesc / 100)), 2);
        }

        /// <summary>
        /// Montante plus its simple interest; 1000 at 2% for 3 months gives 1060.00.
        /// </summary>
        public static double ValorPresenteSimples(double Montante, int Meses, double Taxa)
        {
            return Math.Round(Montante + CalculaJurosSimples(Montante, Meses, Taxa), 2);
        }

        /// <summary>
        /// Retorna uma Lista com as Parcelas condicionais e seus respectivos vencimentos calculados.
        /// </summary>
        /// <param name="ValorFinal">Valor final a ser dividido.</param>
        /// <param name="CondPag">Condição de pagamento com as parcelas e a quantidade de dias de cada uma</param>
        /// <param name="Feriados">Lista de Feriados ESTADUAIS, NACIONAIS E NÃO OFICIAIS</param>
        /// <param name="PermiteDomingos">Permite que as parcelas caiam no dia de domingo</param>
        /// <returns>Retorna uma Lista com as Parcelas condicionais e seus respectivos vencimentos calculados.</returns>
        public static List<Titulos> CalculaParcelas(double ValorFinal, CondicoesPagamento CondPag, List<DateTime> Feriados = null, bool PermiteDomingos = false, double Entrada = 0)
        {
            List<Titulos> lstPac = new List<Titulos>();
            DateTime dtAtual = Functions.GetDataHoraAtual();

            // Throws DivideByZeroException if the condition has no instalments.
            double parcelaValue = Math.Round((ValorFinal - Entrada) / CondPag.lstParcelas.Count, 2);

            double vf = ValorFinal;
            int vezes = CondPag.lstParcelas.Count;
            int i = 0;
            foreach (var item in CondPag.lstParcelas)
            {
                // A zero-day instalment takes the whole down payment; the instalments after it
                // share the remainder. Example: 1000 with 100 down over 4 instalments gives 100,
                // then 300, 300, 300.
                if (item.QuantidadeDias == 0 && Entrada > 0)
                {
                    parcelaValue = Entrada;
                    vezes = CondPag.lstParcelas.Count - 1;
                    vf = ValorFinal - Entrada;
                }
                else
                {
                    // Only the instalments seen after a zero-day entry use the reduced vf and
                    // vezes; ones before it still divide the full ValorFinal.
                    parcelaValue = Math.Round(vf / vezes, 2);
                }

                //Insere parcela na lista
                lstPac.Add(new Titulos { DataVencimento = dtAtual.AddDays(item.QuantidadeDias), Parcela = item.NumeroParcela, ValorDocumento = parcelaValue });

                //gerencia se no dia do vencimento era um feriado OU Se era domingo AND a Parcela def não permitir dom
                //avança (+1 dia) até a proxima data válida
                while ((Feriados != null && Feriados.Any(p => p.Date == lstPac[i].DataVencimento.Date)) || (lstPac[i].DataVencimento.Date.DayOfWeek == DayOfWeek.Sunday && !PermiteDomingos))
                {
                    lstPac[i].DataVencimento = lstPac[i].DataVencimento.AddDays(1);
                }

                i++;
            }

            //joga o resto na ultima parcela pra n dar a dizima e fechar a conta
            lstPac[lstPac.Count - 1].ValorDocumento += ValorFinal - lstPac.Sum(p => p.ValorDocumento);

            return lstPac;
        }

        public static List<double> CalculaValorParcelas(double ValorFinal, int QtdParc)
        {
            List<double> ListaValores = new List<double>();

            // Zero or negative QtdParc returns an empty list.
            if (QtdParc > 0)
            {
                double ValorParcela = Math.Round(ValorFinal / QtdParc, 2);
                // This is the cent left over after rounding. Example: 100/3 leaves 100 - 99.99 =
                // 0.01, which goes to the last value.
                double Ajuste = ValorFinal - (ValorParcela * QtdParc);
                for (int i = 0; i < QtdParc; i++)
                {
                    ListaValores.Add(ValorParcela);
                }
                //joga o resto na ultima parcela pra n dar a dizima e fechar a conta
                ListaValores[QtdParc - 1] += Ajuste;
            }

            return ListaValores;
        }
    }
}
