/*
 * Configures a grid showing seven rows per page with one row per CFC. Each row carries process
 * totals, the concluded count and five value columns taken from aggregate column names. The filter
 * SQL is built by dbRelComissaoCFC from a date range and a CFC id.
 */
using BLBase;
using dbBase;
using dbCnhSystem;
using System;

namespace blCnhSystem.MontaQuerys
{

    public class MontaQueryRelComissaoCFC : IMontaQueryConfig
    {
        dbRelComissaoCFC db;

        public DateTime data_inicio { get; set; }
        public DateTime data_conclusao { get; set; }
        public int id_cfc { get; set; }

        /// <summary>
        /// Filters are left at their defaults: both dates are DateTime.MinValue and id_cfc is 0
        /// until the caller sets them.
        /// </summary>
        public MontaQueryRelComissaoCFC()
        {
            db = new dbRelComissaoCFC();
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
            // Every column after the name maps to a precomputed column such as total_de_processos
            // or valores_avencer, so no SQL expression is evaluated here.
            return new CamposDataGrid[]
           {
                new CamposDataGrid("CFC", "nome", "string"),
                new CamposDataGrid("Total de processos", "total_de_processos", "int"),
                new CamposDataGrid("Processos concluídos", "processos_concluidos", "int"),
                new CamposDataGrid("Valor total processo", "valor_total_processo", "int"),
                new CamposDataGrid("Valor total pago", "valor_pago_processo", "int"),
                new CamposDataGrid("Valor total vencido", "valores_vencidos", "int"),
                new CamposDataGrid("Valor total vencer", "valores_avencer", "int")
           
           };
        }

        public override TiposCompQuery GetQueryAdicional()
        {
            return TiposCompQuery.Filtro;
        }

        public override string MontaQuery(int id_programa, int id_usuario)
        {
            // The arguments go in the order user id, data_inicio, data_conclusao, id_cfc;
            // id_programa is not used.
            return db.dbMontaQueryAdicional(id_usuario, data_inicio, data_conclusao, id_cfc);
        }
    }
}
