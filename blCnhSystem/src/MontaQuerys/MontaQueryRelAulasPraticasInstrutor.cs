/*
 * Gathers the filters for a report of practical lessons by instructor and forwards them to
 * dbRelAulasPraticasInstrutor, which returns the query text. The db object is built once in the
 * constructor and is also what GetDb hands out. Callers fill the id properties, the DtIni–DtFin
 * range and the string options before calling MontaQuery. The grid shows vehicle plate, lesson
 * date, start and end times, instructor and student.
 */
using System;
using dbCnhSystem;
using dbBase;
using BLBase;

namespace blCnhSystem.MontaQuerys
{
    /// <summary>
    /// Monta consulta para Relatório de aulas práticas por instrutor
    /// </summary>
    public class MontaQueryRelAulasPraticasInstrutor: IMontaQueryConfig
    {
        private dbRelAulasPraticasInstrutor db;
        public int id_clientes { get; set; }
        public int id_colaboradores { get; set; }
        public int id_veiculos { get; set; }

        public DateTime DtIni { get; set; }
        public DateTime DtFin { get; set; }

        public string SitProc { get; set; }
        public string Categoria { get; set; }
        public string hora_inicio { get; set; }
        public string aulas_realizadas { get; set; }
        public string aulas_andamento { get; set; }


        public MontaQueryRelAulasPraticasInstrutor()
        {
            this.db = new dbRelAulasPraticasInstrutor(false);
        }

        public override IDBClass GetDb()
        {
            return this.db;
        }

        public override int GetQtdPag()
        {
            return 7;
        }

        public override CamposDataGrid[] GetCamposDtg()
        {
            return new CamposDataGrid[] {
                new CamposDataGrid("Veículo" , "placa" , "string"),
                new CamposDataGrid("Data aula" , "date(data_aula)" , "datetime"),
                new CamposDataGrid("Hora início" , "hora_programada_inicio" , "string"),
                new CamposDataGrid("Hora fim" , "hora_programada_fim" , "string"),
                new CamposDataGrid("Instrutor", "nome_colaborador","string"),
                new CamposDataGrid("Aluno" , "nome_cliente", "string")
            };
        }



        public override TiposCompQuery GetQueryAdicional()
        {
            return TiposCompQuery.BINARIO;
        }


        public override String MontaQuery(Int32 id_programa, Int32 id_usuario)
        {
            // The db method takes its arguments by position: user, vehicle, client, date range,
            // instructor, then the three strings. Swapping two ints or two strings here would
            // still compile but would filter the wrong fields.
            return this.db.dbMontaQueryAdicional(id_usuario, id_veiculos, id_clientes, DtIni, DtFin, id_colaboradores, hora_inicio, aulas_realizadas, aulas_andamento);
        }
    }


}
