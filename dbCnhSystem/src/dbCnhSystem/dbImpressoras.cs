/*
 * Stores printer records (model and port) in a single table through SingleConnect, and implements
 * IDBClass so generic code can read the table name and key through GetTableName and GetPkName.
 * dbWrite unpacks an argument array and passes it to dbWriteSinc, which chooses insert or update,
 * binds the parameters and returns the row id. dbAtualizaDtSinc stamps a row's synchronization
 * time.
 */
using System;
using System.Text;
using System.Data;
using dbBase;

namespace dbCnhSystem
{
    public class dbImpressoras : IDBClass
    {
        #region IDBClass Members

        /// <summary>
        /// The table name is used by every query and by GetTableName, and it is static so the
        /// static methods can use it too.
        /// </summary>
        private static string _tabela = "impressoras_tbl";

        public DataTable dbGetByID(int id)
        {
            DataTable dt = new DataTable();

                return SingleConnect.ExecuteQueryLivre(string.Format(
                    "select * from " + _tabela + " limit 1; ", id));
        }

        public static DataTable dbGetImpressoras()
        {
            DataTable dt = new DataTable();


                return SingleConnect.ExecuteQueryLivre("select * from " + _tabela);
        }

        public void dbDelete(int id)
        {
            SingleConnect.ExecuteCMDLivre(
                    string.Format("delete from " + _tabela), true);
        }

        public static void dbDeleteNew()
        {
            SingleConnect.ExecuteCMDLivre(
                    string.Format("delete from " + _tabela), true);
        }

        public int dbWrite(object[] Args)
        {
            // Args must hold an int id, then the model and port strings, in that order. A wrong
            // type or a shorter array throws at the cast or index. Passing 'X' as the action
            // leaves the choice between insert and update to the id alone.
            int ID_IMPRESSORAS = (int)Args[0];
            string MODELO = (string)Args[1];
            string PORTA = (string)Args[2];
            return dbWriteSinc(ID_IMPRESSORAS, MODELO, PORTA, 'X');
        }

        public int dbWriteSinc(int ID_IMPRESSORAS, string MODELO, string PORTA, char Acao)
        {
            StringBuilder sql;
            // An id of 0 or an action of 'I' forces an insert with an id taken from
            // dbUtil.GetUltId, replacing any id passed in. For example, dbWriteSinc(5, m, p, 'I')
            // inserts a row rather than updating row 5.
            if (ID_IMPRESSORAS == 0 || Acao == 'I')
            {
                ID_IMPRESSORAS = dbUtil.GetUltId(_tabela, "id_impressoras");
                sql = new StringBuilder("INSERT INTO " + _tabela + " (id_impressoras, modelo, porta)");
                sql.Append("VALUES (@id_impressoras, @modelo, @porta)");
            }
            else
            {
                sql = new StringBuilder("UPDATE " + _tabela + " SET modelo =  @modelo, porta =  @porta");
                sql.Append(" WHERE id_impressoras = @id_impressoras");
            }
            // The whole statement, parameter names included, is lowercased, and the names bound
            // below are already lowercase, so they still match.
            IMyCommand cmm = dbUtil.GetMyCommand(sql.ToString().ToLower());
            cmm.ChangeCommandType(CommandType.Text);
            cmm.AddParameter("@id_impressoras", MyDbTypes.Int32, ID_IMPRESSORAS);
            cmm.AddParameter("@modelo", MyDbTypes.Char, MODELO);
            cmm.AddParameter("@porta", MyDbTypes.Char, PORTA);
            SingleConnect.ExecuteCMDLivre(cmm.GetCommand(), true);
            // Returns the id actually used, so the caller of an insert gets the new key.
            return ID_IMPRESSORAS;
        }


        public void dbAtualizaDtSinc(int id_impressoras)
        {
            // The id is formatted into the SQL text instead of being bound as a parameter, and the
            // timestamp comes from the database clock.
            SingleConnect.ExecuteCMDLivre(
                    string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp " +
                                  "where id_impressoras = {0}", id_impressoras), true);
        }


        public string GetFieldExclusao()
        {
            return string.Empty;
        }

        public string GetPkName()
        {
            return "id_impressoras";
        }

        public string GetTableName()
        {
            return _tabela;
        }

        public void dbDelete(int id, DateTime dtExclusao)
        {
            // The exclusion date is ignored, and the call goes to the one-argument overload.
            dbDelete(id);
        }


        #endregion
    }
}
