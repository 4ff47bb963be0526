/*
 * Collects vehicle, instructor, date and client filters for a practical-lesson schedule report and
 * passes them to a dbRelAgendaMapaPratico instance, which produces the query string. GetDb exposes
 * that same instance, and the grid shows six columns.
 */
using System;
using dbCnhSystem;
using dbBase;
using BLBase;
namespace blCnhSystem.MontaQuerys
{
    public class MontaQueryRelAgendaMapaPratico : IMontaQueryConfig
    {
        private dbRelAgendaMapaPratico db;

        public int idVeiculo { get; set; }
        public int idInstrutor { get; set; }
        public DateTime data { get; set; }
        public int idCliente { get; set; }

        public MontaQueryRelAgendaMapaPratico()
        {
            this.db = new dbRelAgendaMapaPratico();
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
                new CamposDataGrid("Data" , "date(data)" , "datetime"),
                new CamposDataGrid("Placa" , "placa" , "string"),
                new CamposDataGrid("Hora início" , "hora_inicio" , "string"),
                new CamposDataGrid("Hora fim" , "hora_fim" , "string"),
                new CamposDataGrid("Colaborador", "instrutor","string"),
                new CamposDataGrid("Cliente" , "cliente", "string")
            };
        }

        public override TiposCompQuery GetQueryAdicional()
        {
            return TiposCompQuery.BINARIO;
        }


        public override String MontaQuery(Int32 id_programa, Int32 id_usuario)
        {
            // Neither id_usuario nor id_programa reaches the db call, so the query depends only on
            // the four filter properties.
            return this.db.dbMontaQuery(idVeiculo, idInstrutor, data, idCliente);
        }
    }
}
