/*
 * Keeps dated values for each parameter in parametros_valores_tbl, where a value applies from its
 * data_base on. Each write through dbWriteSinc ends by calling dbAtualizaParametros, which copies
 * each parameter's current value into parametros_tbl.valor. Deletes only stamp data_hora_exclusao,
 * and the overloads differ in the key they match: the one-argument dbDelete stamps all values of a
 * parameter, while the others stamp a single value row.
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
    public class dbParametrosValores : IDBClass
    {
        private static string _tabela = "parametros_valores_tbl";

        public DataTable dbGetByID(int id)
        {
            DataTable dtbBase = new DataTable();

            // No data_hora_exclusao filter, so stamped value rows are still returned.
            string strSql = string.Format("select * from " + _tabela + " WHERE id_parametros_valores={0}",id);

            dtbBase = SingleConnect.ExecuteQueryLivre(strSql);
            return dtbBase;
        }

        public static DataTable dbGetParametrosValores() 
        {
            DataTable dtbBase = new DataTable();

            string strSql = "select * from " + _tabela + " where data_hora_exclusao is null";


            dtbBase = SingleConnect.ExecuteQueryLivre(strSql);
            return dtbBase;
        }
        
        public static DataTable dbGetParametrosValoresByIdParametro(int IdParametro)
        {
            DataTable dtbBase = new DataTable();

            string strSql = "select * from " + _tabela + string.Format(" where id_parametros={0} and data_hora_exclusao is null ", IdParametro);


            dtbBase = SingleConnect.ExecuteQueryLivre(strSql);
            return dtbBase;
        }

        /// <summary>
        /// Although it overloads the single-row delete, this one matches id_parametros and stamps
        /// every value of that parameter; dbParametros.dbDelete calls it this way.
        /// </summary>
        public void dbDelete(Int32 id_parametros)
        {

            SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela + " set data_hora_exclusao = current_timestamp where id_parametros = {0} ", id_parametros), true);
        }

        /// <summary>
        /// The id here is matched against id_parametros_valores, so only one value row is stamped;
        /// the given time is not used.
        /// </summary>
        public void dbDelete(Int32 id_parametros, DateTime data_hora_exclusao)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela + " set data_hora_exclusao = current_timestamp where id_parametros_valores = {0} ", id_parametros), true);
        }

        /// <summary>
        /// Same effect as the two-argument dbDelete. Like the other deletes, it does not call
        /// dbAtualizaParametros, so parametros_tbl.valor keeps its last copied value until a later
        /// write recomputes it.
        /// </summary>
        public void dbDeleteByParamValores(Int32 id_parametros_Valores)
        {

            SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela + " set data_hora_exclusao = current_timestamp where id_parametros_valores = {0} ", id_parametros_Valores), true);
        }
        public Int32 dbWrite(object[] Args)
        {
            // Slots are unboxed by position: Int32 at 0, 1, 5 and 6, String at 2, and DateTime at
            // 3 and 4; any other boxed type throws InvalidCastException.
            Int32 ID_PARAMETROS_VALORES = (Int32)Args[0];
            Int32 ID_PARAMETROS = (Int32)Args[1];
            String VALOR = (String)Args[2];
            DateTime DATA_BASE = (DateTime)Args[3];
            DateTime DATA_HORA_CADASTRO = (DateTime)Args[4];
            int id_usuarios = (int)Args[5];
            int id_operadores = (int)Args[6];

            return dbWriteSinc(ID_PARAMETROS_VALORES, ID_PARAMETROS, VALOR, DATA_BASE, DATA_HORA_CADASTRO, id_usuarios, id_operadores, 'X');
        }

        public Int32 dbWriteSinc(Int32 ID_PARAMETROS_VALORES, Int32 ID_PARAMETROS, String VALOR, DateTime DATA_BASE, DateTime DATA_HORA_CADASTRO,int ID_USUARIOS,int ID_OPERADORES, char Acao)
        {
            StringBuilder strSQL;

            // 'I' forces an insert even for a nonzero id, replacing it with the id from
            // dbUtil.GetUltId. With the 'X' from dbWrite, 0 inserts and any other id updates that
            // row.
            if (ID_PARAMETROS_VALORES == 0 || Acao == 'I')
            {
                ID_PARAMETROS_VALORES = dbUtil.GetUltId(_tabela, "id_parametros_valores");

                strSQL = new StringBuilder("INSERT INTO " + _tabela + " (id_parametros_valores, id_parametros, valor, data_base, data_hora_cadastro, id_usuarios, id_operadores)");
                strSQL.Append("VALUES (@id_parametros_valores, @id_parametros, @valor, @data_base, @data_hora_cadastro, @id_usuarios, @id_operadores)");
            }
            else
            {
                // Unlike the other write methods, data_hora_cadastro is taken from the argument
                // here instead of current_timestamp.
                strSQL = new StringBuilder("UPDATE " + _tabela + " SET id_parametros=@id_parametros, valor=@valor, data_base=@data_base, data_hora_cadastro=@data_hora_cadastro, id_usuarios=@id_usuarios, id_operadores=@id_operadores");
                strSQL.Append(" WHERE id_parametros_valores = @id_parametros_valores");
            }

            // ToLower covers the whole statement, placeholders included, so parameter names must
            // stay lowercase to match.
            var MyCommand = dbUtil.GetMyCommand(strSQL.ToString().ToLower());
            MyCommand.ChangeCommandType(CommandType.Text);

            MyCommand.AddParameter("@id_parametros_valores", MyDbTypes.Int32, ID_PARAMETROS_VALORES);
            MyCommand.AddParameter("@id_parametros", MyDbTypes.Int32, ID_PARAMETROS);
            MyCommand.AddParameter("@valor", MyDbTypes.String, VALOR);
            MyCommand.AddParameter("@data_base", MyDbTypes.DateTime, DATA_BASE);
            MyCommand.AddParameter("@data_hora_cadastro", MyDbTypes.DateTime, DATA_HORA_CADASTRO);
            MyCommand.AddParameter("@id_usuarios", MyDbTypes.Int32, ID_USUARIOS);
            MyCommand.AddParameter("@id_operadores", MyDbTypes.Int32, ID_OPERADORES);

            SingleConnect.ExecuteCMDLivre(MyCommand.GetCommand(), true);

            // Recomputes parametros_tbl.valor for every parameter, not just this one. A saved
            // value becomes current once it is the latest undeleted value dated no later than now.
            dbAtualizaParametros();

            return ID_PARAMETROS_VALORES;
        }

        public void dbAtualizaDtSinc(Int32 id_parametros_valores)
        {

            SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_parametros_valores = {0}", id_parametros_valores), true);
        }

        public void dbAtualizaParametros()
        {
            // Joins each parameter to its value whose data_base is the latest one not after now.
            // For example, values dated in March and next month leave the March value current.
            // Parameters with no such value keep their old valor. Soft-deleted values are
            // skipped.
            StringBuilder strSQL = new StringBuilder("UPDATE parametros_tbl,parametros_valores_tbl SET parametros_tbl.`valor` = parametros_valores_tbl.valor");
            strSQL.Append(" WHERE  parametros_valores_tbl.id_parametros=parametros_tbl.id_parametros");
            strSQL.Append(" AND parametros_valores_tbl.id_parametros_valores=(SELECT sub.id_parametros_valores FROM parametros_valores_tbl sub WHERE sub.id_parametros=parametros_valores_tbl.id_parametros");
            strSQL.Append(" AND sub.data_base<=CURRENT_TIMESTAMP AND sub.data_hora_exclusao IS NULL ORDER BY sub.data_base DESC LIMIT 1 ) ");

            SingleConnect.ExecuteCMDLivre(strSQL.ToString(), true);
        }

        public string GetFieldExclusao()
        {
            return string.Empty;
        }

        public string GetPkName()
        {
            return "id_parametros_valores";
        }

        public string GetTableName()
        {
            // Returns the same name held in _tabela.
            return "parametros_valores_tbl";
        }

    }
}
