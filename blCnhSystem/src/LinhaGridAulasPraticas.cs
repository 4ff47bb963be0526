/*
 * Builds one grid row per practical lesson from AulasAlunos. Each row holds the date as
 * dd/MM/yyyy, the vehicle description, the category, the period and a workload rounded to whole
 * lesson blocks. Each row starts with Incluir false.
 */
using blCnhSystem;
using BLBase;
using MenuBase;

namespace blCnhSystem {
    using System;
    using System.Collections.Generic;
    using Util;

    public class LinhaGridAulasPraticas {
        
        #region Atributos
        public Boolean Incluir { get; set; }

        public String DataHoraAula { get; set; }

        public String Veiculos { get; set; }

        public int CargaHoraria { get;  set; }
        
        public AulasAlunos Aula { get; set; }

        public string Categoria { get; set; }

        public string Periodo { get; set; }
        #endregion

        #region Métodos
        public static List<LinhaGridAulasPraticas> fromAulasAlunos(List<AulasAlunos> lst)
        {
            List<LinhaGridAulasPraticas> lstOut = new List<LinhaGridAulasPraticas>();
            foreach (AulasAlunos aul in lst)
            {
                // Only lessons of type 'P' produce rows; all others are dropped.
                if (aul.Tipo == 'P')
                {
                    // Each row triggers a VeiculosControl.getById lookup, and each
                    // CalculaCargaHoraria call reads TEMPO_AULA_PRATICA again.
                    lstOut.Add(new LinhaGridAulasPraticas
                    {CargaHoraria = CalculaCargaHoraria(aul.DataHoraAbertura,aul.DataHoraFechamento), DataHoraAula = aul.DataHoraAbertura.ToString("dd/MM/yyyy") 
                        , Incluir = false , Veiculos = new VeiculosControl("").getById(aul.IDVeiculos).GetDescription(), Aula = aul,
                        Categoria=aul.CategoriaVeiculo, Periodo=aul.PeriodoFormatado});
                }
            }
            return lstOut;
        }
        private static int CalculaCargaHoraria(DateTime DtIni, DateTime DtFin)
        {
            // An unset start or end gives 0 rather than a span measured from DateTime.MinValue.
            if (DtFin == DateTime.MinValue || DtIni == DateTime.MinValue)
            {
                return 0;
            }
            int tempoAula = Util.ParseInt(new ParametrosControl().GetByChave("TEMPO_AULA_PRATICA", VariaveisSistema.IdUsuarios).Valor);
            // Minutes are rounded to the nearest number of lessons, then multiplied back. Example
            // with TEMPO_AULA_PRATICA 50: 95 minutes gives 1.9, which rounds to 2 and returns 100.
            // 125 minutes gives 2.5, which Math.Round's default round-to-even rule takes to 2,
            // also returning 100.
            return (int)Math.Truncate(Math.Round(DtFin.Subtract(DtIni).TotalMinutes  / tempoAula))*tempoAula;
        }
        #endregion
    }
}
