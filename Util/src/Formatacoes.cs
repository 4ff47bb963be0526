using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Util
{
    /// <summary>
    /// Display formats for documents, grids and labels. Text that does not fit the expected
    /// number of digits is returned unchanged.
    /// </summary>
    public static class Formatacoes
    {
        public static string FormataCpf(string cpf)
        {
            string d = Digitos(cpf);
            return d.Length == 11 ? Convert.ToInt64(d).ToString(@"000\.000\.000\-00") : cpf;
        }

        public static string FormataCep(string cep)
        {
            string d = Digitos(cep);
            return d.Length == 8 ? d.Substring(0, 5) + "-" + d.Substring(5) : cep;
        }

        /// <summary>
        /// A date typed in a filter, as dd/MM/yyyy.
        /// </summary>
        public static string FormataData(string texto)
        {
            DateTime data;
            return DateTime.TryParse(texto, out data) ? data.ToString("dd/MM/yyyy") : texto;
        }

        /// <summary>
        /// Hours and minutes, e.g. "1 hrs 30 min" or "50 min".
        /// </summary>
        public static string FormataTempoEmTextoAbreviado(this TimeSpan tempo)
        {
            int horas = (int)tempo.TotalHours;
            string ret = horas > 0 || tempo.Minutes == 0 ? horas + " hrs" : string.Empty;
            if (tempo.Minutes > 0) ret = (ret + " " + tempo.Minutes + " min").Trim();
            return ret;
        }

        /// <summary>
        /// A money amount (e.g. "R$ 1.234,56" or "1234,56" in the current culture) in words:
        /// "mil duzentos e trinta e quatro reais e cinquenta e seis centavos". Text that is not a
        /// number gives an empty string.
        /// </summary>
        public static string FormataValorPorExtenso(string valor)
        {
            decimal v;
            string limpo = (valor ?? string.Empty).Replace(NumberFormatInfo.CurrentInfo.CurrencySymbol, string.Empty).Trim();
            if (!decimal.TryParse(limpo, NumberStyles.Number, CultureInfo.CurrentCulture, out v)) return string.Empty;
            v = Math.Abs(Math.Round(v, 2));
            long reais = (long)Math.Truncate(v);
            int centavos = (int)((v - reais) * 100);

            string ret = string.Empty;
            if (reais > 0 || centavos == 0)
            {
                ret = Extenso(reais);
                if (reais >= 1000000 && reais % 1000000 == 0) ret += " de";
                ret += reais == 1 ? " real" : " reais";
            }
            if (centavos > 0)
                ret += (ret.Length > 0 ? " e " : string.Empty) + Extenso(centavos) + (centavos == 1 ? " centavo" : " centavos");
            return ret;
        }

        private static readonly string[] Unidades = { "zero", "um", "dois", "três", "quatro", "cinco", "seis", "sete", "oito", "nove", "dez",
            "onze", "doze", "treze", "quatorze", "quinze", "dezesseis", "dezessete", "dezoito", "dezenove" };
        private static readonly string[] Dezenas = { "", "", "vinte", "trinta", "quarenta", "cinquenta", "sessenta", "setenta", "oitenta", "noventa" };
        private static readonly string[] Centenas = { "", "cento", "duzentos", "trezentos", "quatrocentos", "quinhentos", "seiscentos",
            "setecentos", "oitocentos", "novecentos" };

        private static string Extenso(long n)
        {
            if (n == 0) return Unidades[0];
            string[] singular = { "", "mil", "milhão", "bilhão" };
            string[] plural = { "", "mil", "milhões", "bilhões" };
            string ret = string.Empty;
            for (int g = 3; g >= 0; g--)
            {
                int grupo = (int)(n / (long)Math.Pow(1000, g) % 1000);
                if (grupo == 0) continue;
                string texto = g == 1 && grupo == 1 ? "mil" : Centena(grupo) + (g > 0 ? " " + (grupo == 1 ? singular[g] : plural[g]) : string.Empty);
                // The last group is joined with "e" when it is below 100 or a round hundred.
                if (ret.Length > 0) ret += g == 0 && (grupo < 100 || grupo % 100 == 0) ? " e " : " ";
                ret += texto;
            }
            return ret;
        }

        private static string Centena(int n)
        {
            if (n == 100) return "cem";
            List<string> p = new List<string>();
            if (n >= 100) p.Add(Centenas[n / 100]);
            int d = n % 100;
            if (d >= 20)
            {
                p.Add(Dezenas[d / 10]);
                if (d % 10 > 0) p.Add(Unidades[d % 10]);
            }
            else if (d > 0) p.Add(Unidades[d]);
            return string.Join(" e ", p);
        }

        private static string Digitos(string texto)
        {
            return new string((texto ?? string.Empty).Where(char.IsDigit).ToArray());
        }
    }
}
