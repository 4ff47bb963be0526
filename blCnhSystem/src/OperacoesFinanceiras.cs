/*
 * Provides simple-interest, discount and instalment arithmetic on doubles, rounded to two
 * decimals. CalculaParcelas splits a total evenly over a payment condition's parcel list, dates
 * each parcel from the current date plus its day offset, and puts the rounding difference on the
 * last parcel. LinhaParcela holds one result and rounds its value on every set.
 */
using BlModuloFinanceiro;
using BLBase;
using System.Collections.Generic;
using System.Linq;
using System;

namespace blCnhSystem
{
    public class LinhaParcela
    {
        private double _Valor;
        public LinhaParcela(DateTime Vencimento, int Numero, double Valor)
        {
            this.Vencimento = Vencimento;
            this.Numero = Numero;
            this.Valor = Valor;
        }
        public DateTime Vencimento { get; set; }
        public int Numero { get; set; }
        public double Valor
        {
            get { return this._Valor; }
            // Each assignment, including the one in the constructor and the += adjustment, rounds
            // to two decimals.
            set { this._Valor = System.Math.Round(value, 2); }
        }

        public String ValorFormatado
        {
            // "{0:c}" formats with the current culture's currency symbol and rules.
            get { return String.Format("{0:c}", Valor); }
        }
        public String DataFormatada
        {
            get { return Vencimento.ToString("dd/MM/yyyy"); }
        }
    }
    public static class OperacoesFinanceiras
    {
        public static Double CalculaJurosSimples(Double Montante, Int32 Meses, Double Taxa)
        {
            // Taxa is a percent per month, for example 1000 at 2% for 3 months gives 1000 × 0.02 ×
            // 3 = 60.
            return System.Math.Round(Montante * (Taxa / 100) * Meses, 2);
        }
        public static Double CalculaDesconto(Double Montante, Double PercDesc)
        {
            // For example, 200 less 10% gives 180.
            return System.Math.Round(Montante - (Montante * (PercDesc / 100)), 2);
        }


        public static Double ValorPresenteSimples(Double Montante, Int32 Meses, Double Taxa)
        {
            // Adds the simple interest to the principal, for example 1000 + 60 = 1060.
            return System.Math.Round(Montante + CalculaJurosSimples(Montante, Meses, Taxa), 2);
        }

        public static List<LinhaParcela> CalculaParcelas(Double ValorFinal, CondicoesPagamento CondPag)
        {
            List<LinhaParcela> retorno = new List<LinhaParcela>();

            DateTime Hoje = Functions.GetDataHoraAtual();

            // An empty lstParcelas makes retorno empty, and reading its last element below then
            // throws.
            Double ValorParcela = Math.Round(ValorFinal / CondPag.lstParcelas.Count,2);

            for(int i = 0;i < CondPag.lstParcelas.Count;i++)
            {
                // Each due date is the current date plus the parcel's QuantidadeDias offset.
                retorno.Add(new LinhaParcela(Hoje.AddDays(CondPag.lstParcelas[i].QuantidadeDias), CondPag.lstParcelas[i].NumeroParcela, ValorParcela));
            }

            // Ajusta a diferença nos cálculos na última parcela
            retorno[retorno.Count - 1].Valor += (ValorFinal - retorno.Sum(p => p.Valor));

            // For example, 100 over 3 parcels gives 33.33 each, totalling 99.99, so the last
            // parcel becomes 33.34.
            return retorno;

        }

    }
}
