// Ignore Spelling: Ds

using System;
using System.Linq;
using System.Text;

namespace blCnhSystem {
    public static class blTratamentos {
        /// <summary>
        /// Remover acentos
        /// </summary>
        public static string RemoveAccents(string text) {
            var sb = new StringBuilder();
            // FormD normalization splits an accented letter into its base letter and a combining
            // mark. Dropping the non-spacing marks removes the accents, so "ação" becomes "acao".
            // A null text throws.
            foreach(char c in text.Normalize(NormalizationForm.FormD).ToCharArray()) {
                if(System.Globalization.CharUnicodeInfo.GetUnicodeCategory(c) != System.Globalization.UnicodeCategory.NonSpacingMark) {
                    sb.Append(c);
                }
            }
            
            return sb.ToString();
        }
        /// <summary>
        /// Dicionario de dias da semana, do DayOfWeek para DiasDaSemana
        /// </summary>
        public static DiasDaSemana DayOfWeekToDiasDaSemana(DayOfWeek Ds) {
            // Every defined DayOfWeek value has its own case. TD is returned only for an int cast
            // to DayOfWeek that is outside that range.
            switch(Ds) {
                case DayOfWeek.Friday: return DiasDaSemana.SX;
                case DayOfWeek.Monday: return DiasDaSemana.SE;
                case DayOfWeek.Saturday: return DiasDaSemana.SA;
                case DayOfWeek.Sunday: return DiasDaSemana.DM;
                case DayOfWeek.Thursday: return DiasDaSemana.QI;
                case DayOfWeek.Tuesday: return DiasDaSemana.TE;
                case DayOfWeek.Wednesday: return DiasDaSemana.QR;
                default: return DiasDaSemana.TD;
            }
        }
        /// <summary>
        /// Distribui a hora de uma string em uma TimeSpan
        /// </summary>
        public static TimeSpan HoraToTimeSpan(string Hora) {
            // Only a string of exactly five characters is parsed: the first two characters are the
            // hours and characters 3 and 4 are the minutes. The separator at index 2 is skipped
            // without being checked, so "14:05" gives 14 h 5 min, while "9:30" gives zero.
            if(Hora.Length == 5) {
                return new TimeSpan(Util.Util.ParseInt(Hora.Substring(0, 2)), Util.Util.ParseInt(Hora.Substring(3, 2)), 0);
            } else {
                return new TimeSpan(0, 0, 0);
            }
        }

    }
}
