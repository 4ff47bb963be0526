using dbCnhSystem;
using System.Data;
using System.Collections.Generic;
using Util;

namespace blCnhSystem
{
    /// <summary>
    /// Class CargaHorariaMarcacaoAutomatica
    /// Bean para exibir a carga horária realizada de um aluno em um processo.
    /// </summary>
    public class CargaHorariaMarcacaoAutomatica
    {
        /// <summary>
        /// Id Disciplina do CARRO 
        /// </summary>
        public int IdDisciplinasCarro { get; set; }
        /// <summary>
        /// Aulas necessarias por disciplina
        /// </summary>
        public int AulasNecessarias { get; set; }
        /// <summary>
        /// Numero de aulas realizadas mais sugeridas 
        /// </summary>
        public int AulasRealizadasESugeridas { get; set; }
        /// <summary>
        /// Starts equal to AulasRealizadasESugeridas, since both are read from the same "Realizada"
        /// column; only AulasRealizadasESugeridas is meant to grow as lessons are suggested, so
        /// this keeps the count before any suggestion.
        /// </summary>
        public int AulasRealizadasPreviamente { get; set; }
        /// <summary>
        /// Retorna carga horaria faltante
        /// </summary>
        public int CargaHorariaFaltante
        {
            // Not clamped at zero: when realized plus suggested exceeds the requirement the result
            // is negative, e.g. 20 needed and 22 counted gives -2.
            get
            {
                return AulasNecessarias - AulasRealizadasESugeridas;
            }
        }
        /// <summary>
        /// Retorna todas as aulas realizadas de um processo, agrupadas por disciplina
        /// </summary>
        /// <param name="IdProcesso">int- Id do processo</param>
        /// <returns></returns>
        public static List<CargaHorariaMarcacaoAutomatica> GetCargaHorariaRealizada(int IdProcesso)
        {
            // One row per discipline of the process; an empty table yields an empty list, never
            // null.
            DataTable dt = new dbMarcacaoAutomatica().GetCargaHorariaRealizada(IdProcesso);
            List<CargaHorariaMarcacaoAutomatica> list = new List<CargaHorariaMarcacaoAutomatica>();
            foreach (DataRow dr in dt.Rows)
            {
                list.Add(new CargaHorariaMarcacaoAutomatica
                {
                    
                    IdDisciplinasCarro = Util.Util.ParseInt(dr["id_disciplinas"]),
                    AulasNecessarias = Util.Util.ParseInt(dr["Necessaria"]),
                    AulasRealizadasESugeridas = Util.Util.ParseInt(dr["Realizada"]),
                    AulasRealizadasPreviamente = Util.Util.ParseInt(dr["Realizada"])
                });
            }

            return list;
        }

    }
}
