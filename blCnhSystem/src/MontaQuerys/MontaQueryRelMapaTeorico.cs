/*
 * Configures a grid showing seven rows per page of scheduled theory lessons, with room, subject,
 * date, start and end hours, instructor and student. The filter SQL comes from dbRelMapaTeorico
 * and uses the room, subject, client and collaborator ids, a date range and a start hour, all set
 * on this object before the grid queries.
 */
using BLBase;
using dbBase;
using dbCnhSystem;
using System;

namespace blCnhSystem.MontaQuerys
{
    
    public class MontaQueryRelMapaTeorico : IMontaQueryConfig
    {
       
        dbRelMapaTeorico db;
        
        public int id_clientes { get; set; }
        public int id_colaboradores { get; set; }
        public int id_salas { get; set; }
        public int id_disciplina { get; set; }
        public DateTime DtIni { get; set; }
        public DateTime DtFin { get; set; }
        
        public string SitProc { get; set; }
        public string Categoria { get; set; }
        public string hora_inicio { get; set; }
        
        /// <summary>
        /// The constructor sets no filters, so the ids start at 0, the dates at DateTime.MinValue
        /// and the strings at null.
        /// </summary>
        public MontaQueryRelMapaTeorico() {
            db = new dbRelMapaTeorico();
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
            return new BLBase.CamposDataGrid[]
            {
                new CamposDataGrid("Sala", "sala", "string"),
                new CamposDataGrid("Disciplina", "disciplina", "string"),
                new CamposDataGrid("Data aula", "date(data_aula)", "datetime"),
                new CamposDataGrid("Hora início", "hora_programada_inicio", "string"),
                new CamposDataGrid("Hora fim", "hora_programada_fim", "string"),
                new CamposDataGrid("Instrutor", "nome_colaborador", "string"),
                new CamposDataGrid("Aluno", "nome_cliente", "string")
            };
        }

        public override TiposCompQuery GetQueryAdicional()
        {
            return TiposCompQuery.Filtro;
        }

        public override string MontaQuery(int id_programa, int id_usuario)
        {
            // The argument order is user id, id_salas, id_disciplina, id_clientes, DtIni, DtFin,
            // id_colaboradores, hora_inicio. The collaborator comes after the date range, unlike
            // in the property order, and id_programa is not used.
            return db.dbMontaQueryAdicional(
                    id_usuario,
                    id_salas,
                    id_disciplina,
                    id_clientes,
                    DtIni,
                    DtFin,
                    id_colaboradores,
                    hora_inicio);
        }
    }
}
