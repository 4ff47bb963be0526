/*
 * Configures a grid showing seven rows per page of processes, with student, process number,
 * process date and service description. The filter SQL is built by dbRelVendasProcessos from a
 * date range and an operator id together with the user id.
 */
using BLBase;
using dbBase;
using dbCnhSystem;
using System;

namespace blCnhSystem.MontaQuerys
{

    public class MontaQueryRelVendasProcessos : IMontaQueryConfig
    {
        
        dbRelVendasProcessos db;

        public DateTime data_inicio { get; set; }
        public DateTime data_conclusao { get; set; }
        public int id_operadores { get; set; }

        /// <summary>
        /// No filter is initialised, so both dates are DateTime.MinValue and id_operadores is 0
        /// until assigned.
        /// </summary>
        public MontaQueryRelVendasProcessos() {
            db = new dbRelVendasProcessos();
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
            return new CamposDataGrid[]
           {
                new CamposDataGrid("Aluno", "nome", "string"),
                new CamposDataGrid("Número processo", "numero_processo", "int"),
                new CamposDataGrid("Data processo", "data_processo", "datetime"),
                new CamposDataGrid("Serviço", "descricao_servico", "string")
           };
        }

        public override TiposCompQuery GetQueryAdicional()
        {
            return TiposCompQuery.Filtro;
        }

        public override string MontaQuery(int id_programa, int id_usuario)
        {
            // The arguments go in the order user id, data_inicio, data_conclusao, id_operadores;
            // id_programa is not used.
            return db.dbMontaQueryAdicional(id_usuario, data_inicio, data_conclusao, id_operadores);
        }
    }
}
