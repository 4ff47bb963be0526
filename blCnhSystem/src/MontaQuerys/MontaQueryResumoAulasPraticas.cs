/*
 * Configures a grid showing seven rows per page of practical lessons per instructor, with
 * instructor, vehicle plate, lesson date and programmed start and end hours. The filter SQL comes
 * from dbRelAulasPraticasInstrutor and uses a vehicle id, a date range and a collaborator id.
 */
using BLBase;
using dbBase;
using dbCnhSystem;
using System;

namespace blCnhSystem.MontaQuerys
{
    
    public class MontaQueryResumoAulasPraticas : IMontaQueryConfig
    {
        
        /// <summary>
        /// Starts as null and is replaced in the constructor. GetDb and MontaQuery both rely on it,
        /// so they must not run before construction finishes.
        /// </summary>
        dbRelAulasPraticasInstrutor db = null;

        public int IdVeiculos { get; set; }
        public int IdColaboradores { get; set; }
        public DateTime DtIni { get; set; }
        public DateTime DtFin { get; set; } 

        public override BLBase.CamposDataGrid[] GetCamposDtg()
        {
            return new CamposDataGrid[]
            {
                new CamposDataGrid("Instrutor", "instrutor", "string"),
                new CamposDataGrid("Veículo", "placa", "string"),
                new CamposDataGrid("Data aula", "date(data_aula)", "datetime"),
                new CamposDataGrid("Hora início", "hora_programada_inicio", "string"),
                new CamposDataGrid("Hora fim", "hora_programada_fim", "string")
            };
        }

        public MontaQueryResumoAulasPraticas()
        {
            
            // The db class is built with the argument true; GetDb and MontaQuery use this same
            // instance.
            db = new dbRelAulasPraticasInstrutor(true);
        }

        public override TiposCompQuery GetQueryAdicional()
        {
            return TiposCompQuery.Filtro;
        }

        public override string MontaQuery(int id_programa, int id_usuario)
        {
            // The argument order is user id, IdVeiculos, DtIni, DtFin, IdColaboradores, with the
            // collaborator last. Unset filters pass 0 and DateTime.MinValue, and id_programa is
            // ignored.
            return db.dbMontaQueryAdicional(
                    id_usuario,
                    IdVeiculos,
                    DtIni,
                    DtFin,
                    IdColaboradores);
        }

        public override int GetQtdPag()
        {
            return 7;
        }

        public override IDBClass GetDb()
        {
            return db;
        }
    }
}
