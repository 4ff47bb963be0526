/*
 * Reads and writes configuration parameters: lookups mostly use the parametros_vw view, while
 * writes and soft deletes go to parametros_tbl. Keys are put into the SQL text after EscapeSql.
 * dbWriteSinc stores only the key, user and base date, and the valor column of parametros_tbl is
 * filled separately by dbParametrosValores.dbAtualizaParametros. Deleting a parameter first stamps
 * all its value rows through dbParametrosValores.
 */
using dbBase;
using System;
using System.Linq;
using System.Text;
using System.Data;
using Util;

namespace dbCnhSystem
{
    public class dbParametros :IDBClass 
    {
        private static string _tabela = "parametros_tbl";

        /// <summary>
        /// Doubles each backslash and each single quote so the key stays inside its quoted SQL
        /// literal; for example it's becomes it''s and a\b becomes a\\b. Null is returned
        /// unchanged.
        /// </summary>
        private static string EscapeSql(string valor)
        {
            if (valor == null)
                return null;
            return valor.Replace("\\", "\\\\").Replace("'", "''");
        }

        public DataTable dbGetByID(int id)
        {
            DataTable dtbBase = new DataTable();

            // No data_hora_exclusao filter is applied here.
            string strSql = string.Format("select * from parametros_vw WHERE id_parametros={0} ", id);

            dtbBase = SingleConnect.ExecuteQueryLivre(strSql);
            return dtbBase;
        }

        public static DataTable dbGetParametro2()
        {
            DataTable dtbBase = new DataTable();

            string strSql = "select * from parametros_vw";

            dtbBase = SingleConnect.ExecuteQueryLivre(strSql);
            return dtbBase;
        }

        public static DataTable dbGetParametroRegulamentadosByUsuario(int IdUsuario)
        {
            DataTable dtbBase = new DataTable();
           
        
            string strSql = @"select * from parametros_vw where regulamentado='S'";
            // A user id of 0 selects regulated parameters with no user, because id_usuarios is
            // then tested with is null instead of being compared with 0.
            if (IdUsuario!=0)
            {
                strSql += string.Format(" and id_usuarios={0}",IdUsuario);
            }
            else
            {
                strSql += " and id_usuarios is null";
            }

            dtbBase = SingleConnect.ExecuteQueryLivre(strSql);

            return dtbBase;
        }

        public static DataTable dbGetParametroRegulamentados()
        {
            DataTable dtbBase = new DataTable();
            string strSql = @"select * from parametros_vw where regulamentado='S'";
           
            dtbBase = SingleConnect.ExecuteQueryLivre(strSql);

            return dtbBase;
        }

        public static DataTable dbGetParametroRegulamentadosSemUsuario()
        {
            DataTable dtbBase = new DataTable();


            // Every row gets the constant 0 as id_usuarios, so DISTINCT folds rows that differed
            // only by user into one. For example, a parameter stored for users 3 and 7 with the
            // other columns equal comes back once, with user 0.
            string strSql = @"SELECT DISTINCT id_parametros,0 id_usuarios,chave,data_base,regulamentado,valor,data_hora_exclusao,regulamentado_formatado FROM parametros_vw WHERE regulamentado='S'";

            dtbBase = SingleConnect.ExecuteQueryLivre(strSql);

            return dtbBase;
        }
        
        public static DataTable dbGetByChave(string chave, int id_usuario)
        {
            DataTable dtbBase = new DataTable();
            // Reads the table, not the view, and compares id_usuarios with =, so an id of 0 does
            // not match rows whose user is null.
            string sql = string.Format("select * from parametros_tbl WHERE chave='{0}' AND id_usuarios = {1} ", EscapeSql(chave), id_usuario);
             dtbBase = SingleConnect.ExecuteQueryLivre(sql);
             return dtbBase;

        }

        public static DataTable dbGetByChave(string [] chaves, int id_usuario)
        {
             DataTable dtbBase = new DataTable();
            string parametros = string.Empty;
            int cont = 0;
            foreach (var item in chaves)
            {
                cont++;
                // Builds a quoted, comma-separated list; keys a and b give 'a','b'. Comparing the
                // running count with the array length leaves out the comma after the last key.
                parametros += "'" + EscapeSql(item) + "'";
                if (cont < chaves.Length)
                {
                    parametros += ",";
                }
            }
             // GROUP BY chave returns one row per key even when several rows share it.
             string sql = string.Format("select * from parametros_tbl WHERE chave in ({0}) AND id_usuarios = {1} GROUP BY chave", parametros, id_usuario);
             dtbBase = SingleConnect.ExecuteQueryLivre(sql);
             return dtbBase;

        }

        public static DataTable dbGetByChave(string chave)
        {
           DataTable dtbBase = new DataTable();
            // Only rows whose data_base is not after now are returned, and with no user filter one
            // key can come back once per user.
            string sql = string.Format("select * from parametros_vw WHERE data_base <= current_timestamp and chave='{0}' ", EscapeSql(chave));
            dtbBase = SingleConnect.ExecuteQueryLivre(sql);
            return dtbBase;
        }

        public void dbDelete(Int32 id_parametros2)
        {            
            // The one-argument dbParametrosValores.dbDelete stamps all value rows with this
            // id_parametros before the parameter row itself is stamped.
            dbParametrosValores pmv = new dbParametrosValores();
            pmv.dbDelete(id_parametros2);
            
            SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela + " set data_hora_exclusao = current_timestamp where id_parametros = {0} ", id_parametros2), true);

        }

        public void dbDelete(Int32 id_parametros2, DateTime data_hora_exclusao)
        {
            // The given time is not used; the row is stamped with current_timestamp.
            dbDelete(id_parametros2);
        }

        public Int32 dbWrite(object[] Args)
        {
             Int32 ID_PARAMETROS = (Int32)Args[0];
             Int32 ID_USUARIOS = (Int32)Args[1];
             String CHAVE = (String)Args[2];
             String VALOR = (String)Args[3];
             // Args[4] is skipped and the base date comes from Args[5]; each slot is unboxed, so
             // the boxed types must match exactly.
             DateTime DATA_BASE = (DateTime)Args[5];


             // VALOR is passed on, but neither SQL branch in dbWriteSinc writes it.
             return dbWriteSinc(ID_PARAMETROS, ID_USUARIOS, CHAVE, VALOR, DATA_BASE, 'X');
        }

        public Int32 dbWriteSinc(Int32 ID_PARAMETROS, Int32 ID_USUARIOS, String CHAVE, String VALOR, DateTime DATA_BASE, char Acao)
        {
            StringBuilder strSQL;

            if (ID_PARAMETROS == 0 || Acao == 'I')
            {
                ID_PARAMETROS = dbUtil.GetUltId(_tabela, "id_parametros");

                strSQL = new StringBuilder("INSERT INTO " + _tabela + " (id_usuarios, chave, data_base,regulamentado,id_parametros)");
                // New rows always start with regulamentado set to 'N'; the update branch leaves
                // that column unchanged.
                strSQL.Append("VALUES (@id_usuarios, @chave, @data_base,'N',@id_parametros)");
            }
            else
            {
                strSQL = new StringBuilder("UPDATE " + _tabela + " SET  id_usuarios=@id_usuarios,chave = @chave,data_base=@data_base");
                strSQL.Append(" WHERE id_parametros = @id_parametros");
            }

            // ToLower lowercases the whole statement, the 'N' literal included, while values bound
            // as parameters keep their case.
            var MyCommand = dbUtil.GetMyCommand(strSQL.ToString().ToLower());
            MyCommand.ChangeCommandType(CommandType.Text);


            MyCommand.AddParameter("@id_usuarios", MyDbTypes.Int32, ID_USUARIOS);
            MyCommand.AddParameter("@chave", MyDbTypes.String, CHAVE);
            MyCommand.AddParameter("@data_base", MyDbTypes.DateTime, DATA_BASE);
            MyCommand.AddParameter("@id_parametros", MyDbTypes.Int32, ID_PARAMETROS);

            SingleConnect.ExecuteCMDLivre(MyCommand.GetCommand(), true);

            return ID_PARAMETROS;
        }

        public void dbAtualizaDtSinc(Int32 id_parametros2)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_parametros = {0}", id_parametros2), true);
        }

        public string GetFieldExclusao()
        {
            return string.Empty;
        }

        public string GetPkName()
        {
            return "id_parametros";
        }

        public string GetTableName()
        {
            // Returns the view name, while deletes and writes target _tabela.
            return "parametros_vw";
        }
        
        public static DataTable dbGetNomeUsuario(Int32 id_usuario)
        {
            DataTable dtbBase = new DataTable();
            // Reads a user row from usuarios_vw by id rather than from this class's table.
            string sql = string.Format("select * from usuarios_vw WHERE id_usuarios = {0} ", id_usuario);
            dtbBase = SingleConnect.ExecuteQueryLivre(sql);
            return dtbBase;


        }
       
      
    } 
}
