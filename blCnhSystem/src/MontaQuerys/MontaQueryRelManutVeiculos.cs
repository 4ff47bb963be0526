/*
 * Configures a grid showing seven rows per page of vehicle expenses, with plate, vehicle, date,
 * expense kind, maintenance description and a formatted value. The filter SQL comes from
 * dbRelManutVeiculos and uses a vehicle id and a date range.
 */
using BLBase;
using dbBase;
using dbCnhSystem;
using System;

namespace blCnhSystem.MontaQuerys
{

    public class MontaQueryRelManutVeiculos : IMontaQueryConfig
    { 
        
        dbRelManutVeiculos db;
        
        public int id_veiculos { get; set; }
        public DateTime DtIni { get; set; }
        public DateTime DtFin { get; set; }

        /// <summary>
        /// Filters are not initialised, so id_veiculos is 0 and both dates are DateTime.MinValue
        /// until the caller assigns them.
        /// </summary>
        public MontaQueryRelManutVeiculos() {
            db = new dbRelManutVeiculos();
        }

        public override IDBClass GetDb()
        {
            return db;
        }
        public override int GetQtdPag()
        {
            return 7;
        }

        public override CamposDataGrid[] GetCamposDtg()
        {
            // valor_formatado is shown as a string column, so any formatting of the value has
            // already been done before the grid receives it.
            return new CamposDataGrid[]
           {
                new CamposDataGrid("Placa", "placa", "string"),
                new CamposDataGrid("Veículo", "veiculo", "string"),
                new CamposDataGrid("Data realização", "date(data_realizacao)", "datetime"),
                new CamposDataGrid("Gasto", "tipo", "string"),
                new CamposDataGrid("Tipo", "descricao_manutencao", "string"),
                new CamposDataGrid("Valor", "valor_formatado", "string")
           };
        }

        public override TiposCompQuery GetQueryAdicional()
        {
            return TiposCompQuery.Filtro;
        }

        public override string MontaQuery(int id_programa, int id_usuario)
        {
            // The arguments go in the order user id, id_veiculos, DtIni, DtFin; id_programa is
            // ignored.
            return db.dbMontaQueryAdicional(id_usuario, id_veiculos, DtIni, DtFin);
        }
    }
}
