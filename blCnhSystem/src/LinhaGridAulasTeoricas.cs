/*
 * Builds one grid row per theory lesson from AulasAlunos, looking up the subject description and
 * computing a workload from TEMPO_AULA_TEORICA; each row starts with Incluir false.
 */
using blCnhSystem;
using BLBase;
using MenuBase;

namespace blCnhSystem {
    using System;
    using System.Collections.Generic;
    using Util;

    public class LinhaGridAulasTeoricas {
        #region Atributos
        public Boolean Incluir { get; set; }

        public String DataHoraAula { get; set; }

        public String Disciplina { get; set; }

        public int CargaHoraria { get;  set; }

        public AulasAlunos Aulas { get; set; }
        #endregion

        #region Métodos
        public static List<LinhaGridAulasTeoricas> fromAulasAlunos(List<AulasAlunos> lst)
        {
            List<LinhaGridAulasTeoricas> lstOut = new List<LinhaGridAulasTeoricas>();
            foreach (AulasAlunos aul in lst)
            {
                // Only type 'T' lessons are kept; each kept lesson costs one DisciplinasControl
                // lookup and one parameter read.
                if (aul.Tipo == 'T')
                {
                    lstOut.Add(new LinhaGridAulasTeoricas
                    {CargaHoraria = CalculaCargaHoraria(aul.DataHoraAbertura,aul.DataHoraFechamento), DataHoraAula = aul.DataHoraAbertura.ToString("dd/MM/yyyy") 
                        , Incluir = false , Disciplina = new DisciplinasControl("").getById(aul.IDDisciplinas).GetDescription(), Aulas = aul});
                }
            }
            
            return lstOut;
        }
        private static int CalculaCargaHoraria(DateTime DtIni, DateTime DtFin)
        {
            // Either date unset gives a workload of 0.
            if (DtFin == DateTime.MinValue || DtIni == DateTime.MinValue)
            {
                return 0;
            }
            int tempoAula = Util.ParseInt(new ParametrosControl().GetByChave("TEMPO_AULA_TEORICA", VariaveisSistema.IdUsuarios).Valor);

            // Example with TEMPO_AULA_TEORICA 45: 100 minutes gives about 2.22, which rounds to 2
            // and returns 90.
            return (int)Math.Truncate(Math.Round(DtFin.Subtract(DtIni).TotalMinutes / tempoAula))*tempoAula;
           
        }
        #endregion
    }
}
