/*
 * Configures a grid showing seven rows per page of scheduled practical lessons, with vehicle
 * plate, lesson date, start and end hours, student, CPF and instructor. Callers set the client,
 * collaborator and vehicle ids, the date range, the situation, the category and a start hour.
 * MontaQuery forwards all of these with the user id to dbRelMapaPratico.
 */
using BLBase;
using dbBase;
using dbCnhSystem;


namespace blCnhSystem.MontaQuerys
{
    public class MontaQueryRelMapaPratico : IMontaQueryConfig
    {
        dbRelMapaPratico db;
        
        public int id_clientes { get; set; }
        public int id_colaboradores { get; set; }
        public int id_veiculos { get; set; }
        public System.DateTime DtIni { get; set; }
        public System.DateTime DtFin { get; set; }
        
        public string SitProc { get; set; }
        public string Categoria { get; set; }
        public string hora_inicio { get; set; }
        
        /// <summary>
        /// No filter is initialised, so the ids are 0, the dates are DateTime.MinValue and SitProc,
        /// Categoria and hora_inicio are null until assigned.
        /// </summary>
        public MontaQueryRelMapaPratico()
        {
            db = new dbRelMapaPratico();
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
            // The hour columns are typed as strings, while date(data_aula) keeps only the date
            // part of the lesson timestamp.
            return new BLBase.CamposDataGrid[]
            {
                new CamposDataGrid("Veículo", "placa", "string"),
                new CamposDataGrid("Data aula", "date(data_aula)", "datetime"),
                new CamposDataGrid("Hora início", "hora_programada_inicio", "string"),
                new CamposDataGrid("Hora fim", "hora_programada_fim", "string"),
                new CamposDataGrid("Aluno", "nome_cliente", "string"),
                new CamposDataGrid("CPF", "cpf", "string"),
                new CamposDataGrid("Instrutor", "nome_colaborador", "string")
            };
        }

        public override TiposCompQuery GetQueryAdicional()
        {
            return TiposCompQuery.Filtro;
        }

        public override string MontaQuery(int id_programa, int id_usuario)
        {
            // The argument order differs from the property order: Categoria comes before SitProc,
            // and hora_inicio is passed last as a raw string. id_programa is ignored.
            return db.dbMontaQueryAdicional(
                    id_usuario,
                    id_clientes,
                    id_colaboradores,
                    id_veiculos,
                    Categoria,
                    SitProc,
                    DtIni,
                    DtFin,
                    hora_inicio);
        }
    }
}
