/*
 * Keeps nacionalidades_tbl rows, which hold only an id and a descricao. dbWrite unpacks a two-slot
 * array into dbWriteSinc. dbWriteSinc inserts under a key from GetUltId when the id is 0 or Acao
 * is 'I', and otherwise updates descricao. Deletes are hard deletes whichever overload is called.
 */
using System;
using System.Linq;
using dbBase;
using System.Data;

namespace dbCnhSystem
{
    public partial class dbNacionalidades : IDBClass 
    {
        private static String _tabela = "nacionalidades_tbl";

        #region IDBClass Members

        public System.Data.DataTable dbGetByID(int id)
        {
            DataTable dt = new DataTable();
            return SingleConnect.ExecuteQueryLivre(String.Format("select * from " + _tabela + " WHERE id_nacionalidades={0}", id));
        }


        public static System.Data.DataTable dbGetNacionalidades()
        {
            DataTable dt = new DataTable();
            return SingleConnect.ExecuteQueryLivre("select * from " + _tabela);
        }


        /// <summary>
        /// Slot 0 must be a boxed Int32 id and slot 1 the descricao string.
        /// </summary>
        public int dbWrite(object[] Args)
        {
            Int32 @ID_NACIONALIDADES = (Int32)Args[0];
            String @DESCRICAO = (String)Args[1];

            return dbWriteSinc(@ID_NACIONALIDADES, @DESCRICAO, 'X');

        }

        public int dbWriteSinc(Int32 @ID_NACIONALIDADES, String @DESCRICAO, char Acao)
        {
            String sqlString;
            // Id 0 or Acao 'I' inserts with a new key; any other id rewrites that row's descricao.
            if (@ID_NACIONALIDADES == 0 || Acao == 'I')
            {
                @ID_NACIONALIDADES = dbUtil.GetUltId(_tabela, "id_nacionalidades");
                sqlString = "INSERT INTO " + _tabela + " (id_nacionalidades, descricao) VALUES (@id_nacionalidades, @descricao)";
            }
            else
                sqlString = "UPDATE " + _tabela + " SET descricao = @descricao WHERE id_nacionalidades = @id_nacionalidades";

            // The lower-cased text keeps the placeholders matching the lower-case parameter names
            // bound next.
            var cmm = dbUtil.GetMyCommand(sqlString.ToLower());
            cmm.ChangeCommandType(System.Data.CommandType.Text);
            cmm.AddParameter("@id_nacionalidades", MyDbTypes._int, @ID_NACIONALIDADES);
            cmm.AddParameter("@descricao", MyDbTypes._longvarchar, @DESCRICAO);
            dbBase.SingleConnect.ExecuteCMDLivre(cmm.GetCommand(), true);
            // Returns the new key after an insert, or the caller's id after an update.
            return ID_NACIONALIDADES;
        }

        #endregion
        #region IDBClass Members

        /// <summary>
        /// The exclusion date is ignored and the row is removed outright.
        /// </summary>
        public void dbDelete(int id, DateTime dtExclusao)
        {
            dbDelete(id);
        }

        public void dbDelete(int id)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("delete from " + _tabela + " where id_nacionalidades = {0}", id), true);
        }

        #endregion

        #region IDBClass Members


        public string GetTableName()
        {
            // Reports the same table that the reads and writes here use.
            return _tabela;
        }

        public string GetPkName()
        {
            return "id_nacionalidades";
        }

        public string GetFieldExclusao()
        {
            return string.Empty;
        }

        #endregion
    }
}
