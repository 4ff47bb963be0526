/*
 * Prepares a fleet management report query from a vehicle id and a date range, delegating the
 * query text to dbRelGerenciamentoFrota. The grid has only two columns: plate and the date taken
 * from date(data).
 */
using System;
using dbCnhSystem;
using dbBase;
using BLBase;

namespace blCnhSystem.MontaQuerys
{
    public class MontaQueryRelGerenciamentoFrota : IMontaQueryConfig
    {
        private dbRelGerenciamentoFrota db;
        public int id_veiculos { get; set; }
        public DateTime DtIni { get; set; }
        public DateTime DtFin { get; set; }

        public MontaQueryRelGerenciamentoFrota()
        {
            this.db = new dbRelGerenciamentoFrota();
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
                new CamposDataGrid("Data abastecimento" , "date(data)" , "datetime"),
            };
        }

        public override TiposCompQuery GetQueryAdicional()
        {
            return TiposCompQuery.BINARIO;
        }


        public override String MontaQuery(Int32 id_programa, Int32 id_usuario)
        {
            // The user id, vehicle and both dates are passed. id_programa is ignored.
            return this.db.dbMontaQueryAdicional(id_usuario, id_veiculos, DtIni, DtFin);
        }
    }
}
