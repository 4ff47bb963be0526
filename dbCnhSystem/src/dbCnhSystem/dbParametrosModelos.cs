/*
 * Reads, writes and physically deletes rows of parametros_modelos_tbl, each pairing a parameter
 * name with a model id. Lookups build SQL text by formatting integer ids into it. dbWrite unpacks
 * an object array and hands it to dbWriteSinc, which chooses insert or update and binds every
 * value as a command parameter. Unlike the soft-delete tables, reads here apply no deletion
 * filter.
 */
using System;
using System.Linq;
using System.Text;
using dbBase;
using System.Data;
using Util;
using dbModuloFinanceiro;
using System.Security.Cryptography;

namespace dbCnhSystem
{
    /// <summary>
    /// Data access for model parameters, which link a parameter name to a model. Deletes here are
    /// physical, not soft.
    /// </summary>
    public class dbParametrosModelos : IDBClass
    {
        private static string _tabela = "parametros_modelos_tbl";

        public DataTable dbGetByID(int id)
        {
            DataTable dtbBase = new DataTable();

            // No deletion column is checked, because a deleted row is gone from the table.
            string strSql = string.Format("select * from " + _tabela + " WHERE id_parametros_modelos={0}", id);

            dtbBase = SingleConnect.ExecuteQueryLivre(strSql);
            return dtbBase;
        }

        public static DataTable dbGetParametrosModelos()
        {
            DataTable dtbBase = new DataTable();

            string strSql = "select * from " + _tabela;

            dtbBase = SingleConnect.ExecuteQueryLivre(strSql);
            return dtbBase;
        }

        public void dbDelete(Int32 id_parametros_modelos)
        {
            // The row is removed for good; nothing else is touched.
            SingleConnect.ExecuteCMDLivre(string.Format("delete from " + _tabela + " where id_parametros_modelos = {0}", id_parametros_modelos), true);
        }

        public void dbDelete(int id_parametros_modelos, DateTime data_hora_exclusao)
        {
            // The deletion time plays no part in a hard delete.
            dbDelete(id_parametros_modelos);
        }

        public static DataTable dbGetParametrosModelosByIdModelos(int id_modelos)
        {
            DataTable dtbBase = new DataTable();

            // Returns every parameter linked to the model with no ORDER BY, so row order is
            // whatever the database gives.
            string strSql = string.Format(@"select * from parametros_modelos_tbl where id_modelos={0}", id_modelos);

            dtbBase = SingleConnect.ExecuteQueryLivre(strSql);
            return dtbBase;
        }

        public Int32 dbWrite(object[] Args)
        {
            // Args layout: 0 id, 1 parameter name, 2 model. Each cast throws InvalidCastException
            // if the boxed type differs, for example a long id.
            Int32 ID_PARAMETROS_MODELOS = (Int32)Args[0];
            String NOME_PARAMETRO = (String)Args[1];
            Int32 ID_MODELOS = (Int32)Args[2];

            // 'X' updates when the id is non-zero and inserts when it is 0.
            return dbWriteSinc(ID_PARAMETROS_MODELOS, NOME_PARAMETRO, ID_MODELOS, 'X');
        }

        public Int32 dbWriteSinc(Int32 ID_PARAMETROS_MODELOS, String NOME_PARAMETRO, Int32 ID_MODELOS, char Acao)
        {
            StringBuilder strSQL;

            // An id of 0 or action 'I' inserts under a newly fetched id.
            if (ID_PARAMETROS_MODELOS == 0 || Acao == 'I')
            {
                // The caller's id is replaced here, so callers must use the returned value to
                // learn the new key.
                ID_PARAMETROS_MODELOS = dbUtil.GetUltId(_tabela, "id_parametros_modelos");

                strSQL = new StringBuilder("INSERT INTO " + _tabela + " (id_parametros_modelos, nome_parametro, id_modelos)");
                strSQL.Append("VALUES (@id_parametros_modelos, @nome_parametro, @id_modelos)");
            }
            else
            {
                strSQL = new StringBuilder("UPDATE " + _tabela + " SET nome_parametro =  @nome_parametro, id_modelos =  @id_modelos");
                strSQL.Append(" WHERE id_parametros_modelos = @id_parametros_modelos");
            }

            // Lower-casing affects only the SQL text and parameter names; the names added below
            // are already lower-case, and the bound nome_parametro value keeps its case.
            var MyCommand = dbUtil.GetMyCommand(strSQL.ToString().ToLower());
            MyCommand.ChangeCommandType(CommandType.Text);

            MyCommand.AddParameter("@id_parametros_modelos", MyDbTypes.Int32, ID_PARAMETROS_MODELOS);
            MyCommand.AddParameter("@nome_parametro", MyDbTypes.String, NOME_PARAMETRO);
            MyCommand.AddParameter("@id_modelos", MyDbTypes.Int32, ID_MODELOS);

            SingleConnect.ExecuteCMDLivre(MyCommand.GetCommand(), true);

            return ID_PARAMETROS_MODELOS;
        }

        public void dbAtualizaDtSinc(Int32 id_parametros_modelos)
        {
            // The sync time comes from the database clock, not the application's.
            SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_parametros_modelos = {0}", id_parametros_modelos), true);
        }


        public string GetFieldExclusao()
        {
            // An empty name means no deletion column is reported, matching the hard deletes above.
            return string.Empty;
        }

        public string GetPkName()
        {
            // Differs from the column used in queries, id_parametros_modelos, so generic code
            // keyed on this name will not find that column.
            return "id_parametros_modelo";
        }

        public string GetTableName()
        {
            // The same literal as _tabela, so the two must be changed together.
            return "parametros_modelos_tbl";
        }
    }
}
