using System;
using System.Windows.Forms;
using System.Data.OleDb;

using BaseForm;

using blCnhSystem;

namespace UtilCNHSystem
{
    public static class Tratamentos
    {
        /// <summary>
        /// Blank input (only slashes and spaces, as from an empty "  /  /" mask) returns
        /// DateTime.MinValue, not null. Null is returned only when text is present but fails to
        /// parse. A null Value throws.
        /// </summary>
        public static DateTime? TrataDataNaoObrigatoria(string Value)
        {
            if (Value.Replace("/", "").Trim().Length == 0)
                return DateTime.MinValue;
            DateTime a;
            // TryParse uses the current culture, so the expected day/month order follows the
            // machine's regional settings.
            return !DateTime.TryParse(Value, out a) ? (DateTime?)null : a;
        }
        #region Métodos Para Conversão de Hora Fracionada e TimeSpan

        /// <summary>
        /// efetua a quebra de uma hora fracionada em duas variáveis Horas e Minutos
        /// </summary>
        /// <param name="horafracionada">valor numérico de uma hora fracionada ex.: 18,77</param>
        /// <param name="Horas">int onde será atribuída a tripa das horas</param>
        /// <param name="Minutos">int onde será atribuída a tripa dos minutos</param>
        public static void SeparaHoraFracionada(double HoraFracionada, out int Horas, out int Minutos)
        {
            // Example: 18.77 gives 18 hours and 0.77 × 60 = 46.2, rounded to 46 minutes. Rounding
            // can reach 60, as with 1.995 giving 59.7, which becomes 60.
            Horas = (int)Math.Truncate(HoraFracionada);
            HoraFracionada = HoraFracionada - Horas;
            Minutos = (int)Math.Round((60 * HoraFracionada), 0);
        }

        /// <summary>
        /// Faz a transformação de uma hora fracionada em um TimeSpam
        /// </summary>
        /// <param name="horafracionada">valor em hora fracionada</param>
        /// <returns>retorna um TimeSpam</returns>
        public static TimeSpan HoraFracionadaToTimeSpam(double HoraFracionada)
        {
            int Horas;
            int Minutos;
            SeparaHoraFracionada(HoraFracionada, out Horas, out Minutos);
            // The TimeSpan constructor folds 60 minutes into the hour, so (1, 60, 0) becomes 2:00.
            return new TimeSpan(Horas, Minutos, 0);
        }
        #endregion

        /// <summary>
        /// Atribui o valor inteiro de um dia da semana
        /// </summary>
        public static Int32 AtribuiValorDiaSemana(DiasDaSemana Ds)
        {
            // Values 0 to 6 follow Sunday-first order. Fimdesemana and Diasuteis return negative
            // values so they equal no single day. The default case returns 0, the same as Domingo.
            switch (Ds)
            {
                case DiasDaSemana.DM:
                    return 0;
                case DiasDaSemana.SE:
                    return 1;
                case DiasDaSemana.TE:
                    return 2;
                case DiasDaSemana.QR:
                    return 3;
                case DiasDaSemana.QI:
                    return 4;
                case DiasDaSemana.SX:
                    return 5;
                case DiasDaSemana.SA:
                    return 6;
                case DiasDaSemana.FE:
                    return 7;
                case DiasDaSemana.SD:
                    return -4;//retorna errado para não bater as condições
                case DiasDaSemana.SS:
                    return -3;//retorna errado para não bater as condições
                // blCnhSystem's DiasDaSemana has no "dias úteis e feriados" (8) nor "fim de semana e feriados" (9):
                // case DiasDaSemana.DiasuteisFeriado: return 8;  case DiasDaSemana.FimdesemanaFeriado: return 9;
                default:
                    return 0;
            }

        }

        /// <summary>
        /// Faz a extração de um dado em uma string
        /// </summary>
        /// <param name="Pagina">String que contêm o dado</param>
        /// <param name="InicializarEm">Texto de delimitação inicial</param>
        /// <param name="CortarInicio">Texto para no começo</param>
        /// <param name="CotarFim">Texto para no fim</param>
        /// <returns>Retorna o valor entre</returns>
        public static string extraiDado(string Pagina, string InicializarEm, string CortarInicio, string CotarFim)
        {
            // The text is cut after InicializarEm, then cut again between the markers. The value
            // starts after CortarInicio, wherever it sits in the remaining text, and runs up to
            // the first CotarFim of that text. Example: " <b>42</b>" gives start 4 and length
            // 6 − 4 = 2, which is "42". Any exception yields "".
            string resp = Pagina;
            try
            {
                int posInicio = resp.IndexOf(InicializarEm);
                if (posInicio < 0)
                    return "";
                resp = resp.Substring(posInicio + InicializarEm.Length);
                resp = resp.Substring(resp.IndexOf(CortarInicio) + CortarInicio.Length, resp.IndexOf(CotarFim, 0) - resp.IndexOf(CortarInicio) - CortarInicio.Length);
            }
            catch (Exception)
            {
                resp = "";
            }
            return resp;
        }
    }
}
