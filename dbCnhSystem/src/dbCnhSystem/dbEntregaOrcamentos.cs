/*
 * Stores rows of entrega_orcamentos_tbl, each holding an id_orcamentos, a data_hora_entrega
 * timestamp and a one-character tipo. dbWrite unpacks four positional values and passes them to
 * dbWriteSinc, which inserts under a key from dbUtil.GetUltId or updates by key and returns the
 * key it used. The other members read rows, delete by key, stamp the sync time, and report the key
 * and table names for IDBClass.
 */
using System;
using System.Text;
using System.Data;
using dbBase;

namespace dbCnhSystem
{
    public class dbEntregaOrcamentos : IDBClass
    {
        #region Variaveis
        private static string _tabela = "entrega_orcamentos_tbl";
        #endregion

        #region Métodos


        public DataTable dbGetByID(int id)
        {
            DataTable dt = new DataTable();

            dt = SingleConnect.ExecuteQueryLivre(string.Format(@"select * from " + _tabela + " WHERE id_entrega_orcamentos={0}", id));

            return dt;
        }

        public static DataTable dbGetEntregaOrcamentos()
        {
            DataTable dt = new DataTable();

            dt = SingleConnect.ExecuteQueryLivre(@"select * from " + _tabela);

            return dt;
        }

        public void dbDelete(int id_entrega_orcamentos)
        {
            SingleConnect.ExecuteCMDLivre(String.Format(@"delete from " + _tabela + " where id_entrega_orcamentos = {0}", id_entrega_orcamentos), true);
        }

        /// <summary>
        /// Args holds the key, id_orcamentos, data_hora_entrega and tipo, in that order. tipo must
        /// be a boxed char, so a one-letter string there throws InvalidCastException.
        /// </summary>
        public int dbWrite(object[] Args)
        {
            int _ID_ENTREGA_ORCAMENTOS = (int)Args[0];
            int _ID_ORCAMENTOS = (int)Args[1];
            DateTime _DATA_HORA_ENTREGA = (DateTime)Args[2];
            char _TIPO = (char)Args[3];
            return dbWriteSinc(_ID_ENTREGA_ORCAMENTOS,_ID_ORCAMENTOS,_DATA_HORA_ENTREGA,_TIPO,'X');
        }

            public int dbWriteSinc(int ID_ENTREGA_ORCAMENTOS, int ID_ORCAMENTOS, System.DateTime DATA_HORA_ENTREGA, char TIPO, char Acao)
            {
            StringBuilder strQuery;

              // Example: key 0 inserts and returns the new id; key 42 with Acao 'X' updates row 42
              // and returns 42; key 42 with 'I' inserts and discards 42.
              if (ID_ENTREGA_ORCAMENTOS == 0 ||  Acao == 'I')
              {
                  ID_ENTREGA_ORCAMENTOS = dbUtil.GetUltId(_tabela, "id_entrega_orcamentos");
                  strQuery = new StringBuilder("INSERT INTO " + _tabela + " (id_entrega_orcamentos, id_orcamentos, data_hora_entrega, tipo)");
                  strQuery.Append("VALUES (@id_entrega_orcamentos, @id_orcamentos, @data_hora_entrega, @tipo)");
              }
              else
              {
                  // The UPDATE rewrites all three non-key columns, so the caller must supply each
                  // of them.
                  strQuery = new StringBuilder("UPDATE " + _tabela + " SET id_orcamentos =  @id_orcamentos, data_hora_entrega =  @data_hora_entrega, tipo =  @tipo");
                  strQuery.Append(" WHERE id_entrega_orcamentos = @id_entrega_orcamentos");
              }

              IMyCommand command = dbUtil.GetMyCommand(strQuery.ToString().ToLower());

              command.ChangeCommandType(CommandType.Text);
              command.AddParameter("@id_entrega_orcamentos", MyDbTypes.Lint, ID_ENTREGA_ORCAMENTOS);
              command.AddParameter("@id_orcamentos", MyDbTypes.Lint, ID_ORCAMENTOS);
              command.AddParameter("@data_hora_entrega", MyDbTypes.DateTime, DATA_HORA_ENTREGA);
              // tipo is bound with the single-character type, which matches the char cast in
              // dbWrite.
              command.AddParameter("@tipo", MyDbTypes.Character, TIPO);

              SingleConnect.ExecuteCMDLivre(command.GetCommand(), true);

              return ID_ENTREGA_ORCAMENTOS;
        }

        /// <summary>
        /// Sets data_sincronizacao to the database clock; writes through dbWriteSinc do not change
        /// it.
        /// </summary>
        public void dbAtualizaDtSinc(int id_entrega_orcamentos)
        {
            SingleConnect.ExecuteCMDLivre(String.Format(@"update " + _tabela + " set data_sincronizacao = current_timestamp where id_entrega_orcamentos = {0}", id_entrega_orcamentos), true);
        }

        public string GetFieldExclusao()
        {
            return string.Empty;
        }
        public string GetPkName()
        {
            return "id_entrega_orcamentos";
        }

        /// <summary>
        /// Returns the table name as a literal, the same text as _tabela.
        /// </summary>
        public string GetTableName()
        {
            return "entrega_orcamentos_tbl";
        }

        /// <summary>
        /// dtExclusao is ignored; the one-argument overload removes the row.
        /// </summary>
        public void dbDelete(int id, DateTime dtExclusao)
        {
            this.dbDelete(id);
        }

        #endregion
    }
}
