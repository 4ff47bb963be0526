/*
 * Prepares a vehicle expense report query from one vehicle id and a DtIni–DtFin range, which
 * dbRelatorioGastosVeiculos turns into the query text. The same db instance backs GetDb. The grid
 * lists plate, vehicle, date done, two descriptive columns and value.
 */
using System;
using dbCnhSystem;
using dbBase;
using BLBase;

namespace blCnhSystem.MontaQuerys
{
    /// <summary>
    /// Monta consulta para Relatório de gastos de veículos
    /// </summary>
    public class MontaQueryRelGastosVei : IMontaQueryConfig
    {
        private dbRelatorioGastosVeiculos db;
        public int id_veiculos { get; set; }
        public DateTime DtIni { get; set; }
        public DateTime DtFin { get; set; }

        public MontaQueryRelGastosVei()
        {
            this.db = new dbRelatorioGastosVeiculos();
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
                new CamposDataGrid("Placa" , "placa" , "string"),
                new CamposDataGrid("Veículo" , "veiculo" , "string"),
                new CamposDataGrid("Data realização" , "date(data_realizacao)" , "datetime"),
                new CamposDataGrid("Gasto", "tipo","string"),
                new CamposDataGrid("Tipo" , "descricao_manutencao" , "string"),
                new CamposDataGrid("Valor" , "valor_formatado" , "string")
            };
        }

        public override TiposCompQuery GetQueryAdicional()
        {
            return TiposCompQuery.BINARIO;
        }


        public override String MontaQuery(Int32 id_programa, Int32 id_usuario)
        {
            // Same argument shape as the fleet builder: user, vehicle, start date and end date.
            return this.db.dbMontaQueryAdicional(id_usuario, id_veiculos, DtIni, DtFin);
        }
    }
}
