/*
 * Names rel_vendas_processos_grid_vw, keyed by id_processos, for the sales-by-process report and
 * builds its condition text. Its read, write and delete members throw NotImplementedException.
 */
namespace dbCnhSystem
{
    using System;
    using System.Data;

    using dbBase;

    public class dbRelVendasProcessos : IDBClass
    {
        public string GetFieldExclusao()
        {
            return string.Empty;

        }
        public string GetPkName()
        {
            return "id_processos";
        }

        public string GetTableName()
        {
            return "rel_vendas_processos_grid_vw";
        }

        public void dbDelete(int id)
        {
            throw new NotImplementedException();
        }

        public void dbDelete(int id, DateTime dtExclusao)
        {
            throw new NotImplementedException();
        }

        public DataTable dbGetByID(int id)
        {
            throw new NotImplementedException();
        }

        public int dbWrite(object[] Args)
        {
            throw new NotImplementedException();
        }
        /// <summary>
        /// The operator id filters the id_operadores_vendedor column, and both dates bound
        /// data_processo inclusively by day. Zero and DateTime.MinValue are skipped, so (6,
        /// MinValue, MinValue, 11) yields ' cod_usuarios=6 and id_operadores_vendedor=11'.
        /// </summary>
        public string dbMontaQueryAdicional(int id_usuarios,DateTime data_inicio, DateTime data_conclusao, int id_operadores)
        {
            var strCommand = string.Format(" cod_usuarios={0}", id_usuarios);

            if (id_operadores != 0)
            {
                strCommand += string.Format(" and id_operadores_vendedor={0}", id_operadores);
            }

            if (data_inicio != DateTime.MinValue)
            {
                strCommand += string.Format(" and data_processo >='{0}'", data_inicio.ToString("yyyy-MM-dd"));
            }

            if (data_conclusao != DateTime.MinValue)
            {
                strCommand += string.Format(" and data_processo <='{0}'", data_conclusao.ToString("yyyy-MM-dd"));
            }
          
            return strCommand;
        }
    }
}
