/*
 * Implements IDBClass with fixed table, key and deletion-timestamp column names, while its write,
 * read and delete members do no database work and return 0, an empty table or nothing.
 */
using System;
using Util;
using Mensagens;
using Dialogos;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using System.Data;
using System.Data.SqlClient;

namespace dbBase
{
    public class dbPesquisaSatisfacao : IDBClass
    {
        public int dbWrite(object[] Args)
        {
            return 0;
        }

        public System.Data.DataTable dbGetByID(int id)
        {
            // Callers receive a new table with no columns or rows for any id, never null.
            return new System.Data.DataTable();
        }

        public void dbDelete(int id, DateTime dtExclusao)
        {
        }

        public void dbDelete(int id)
        {
        }

        public string GetTableName()
        {
            return "pesquisa_satisfacao_tbl";
        }

        public string GetPkName()
        {
            return "id_pesquisa_satisfacao";
        }

        public string GetFieldExclusao()
        {
            return "data_hora_exclusao";
        }
    }
}
