/*
 * Configures a grid showing seven rows per page of theory classes held in a room, with room,
 * subject, opening date, student count, instructor, and start and end times. The filter SQL is
 * built by dbAulasTeoricasSala from a room id, a subject id and a date range.
 */
using BLBase;
using dbBase;
using System;
using dbCnhSystem;

namespace blCnhSystem.MontaQuerys
{
    
    public class MontaQueryRelTSala : IMontaQueryConfig
    {
        dbAulasTeoricasSala db;
        
        public int id_sala  { get; set; }
        public int id_disciplina { get; set; }
        public DateTime DtIni { get; set; }
        public DateTime DtFin { get; set; }

        /// <summary>
        /// All four filters are set explicitly to their defaults: 0 for the ids and
        /// DateTime.MinValue for both dates.
        /// </summary>
        public MontaQueryRelTSala() {
            db = new dbAulasTeoricasSala();
            this.id_sala = 0;
            this.id_disciplina = 0;

            this.DtFin = DateTime.MinValue;
            this.DtIni = DateTime.MinValue;
        }

        public override IDBClass GetDb()
        {
            return db;
        }
        public override int GetQtdPag()
        {
            return 7;
        }

        public override BLBase.CamposDataGrid[] GetCamposDtg()
        {
            // The "Hora início" and "Hora fim" columns apply TIME() to the opening and closing
            // timestamps, so they show only the time of day. The date column reads the same
            // opening timestamp unchanged.
            return new BLBase.CamposDataGrid[]
            {
                new CamposDataGrid("Sala", "desc_sala", "string"),
                new CamposDataGrid("Disciplina", "desc_disciplinas", "string"),
                new CamposDataGrid("Data aula", "data_hora_abertura", "datetime"),
                new CamposDataGrid("Qtd Alunos", "qtd_alunos", "int"),
                new CamposDataGrid("Instrutor", "nome", "string"),
                new CamposDataGrid("Hora início", "TIME(data_hora_abertura)", "datetime"),
                new CamposDataGrid("Hora fim", "TIME(data_hora_fechamento)", "datetime")
            };
        }

        public override TiposCompQuery GetQueryAdicional()
        {
            return TiposCompQuery.Filtro;
        }

        public override string MontaQuery(int id_programa, int id_usuario)
        {
            // This builder passes id_programa, in first position, followed by the user id,
            // id_sala, id_disciplina, DtIni and DtFin.
            return db.dbMontaQuery(id_programa, id_usuario, id_sala, id_disciplina, DtIni, DtFin);
        }
    }
}
