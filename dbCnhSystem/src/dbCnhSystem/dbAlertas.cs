/*
 * Reads and writes alert rows in alertas_tbl through SingleConnect and dbUtil, and returns query
 * results as DataTables. Lookups and deletes format integer keys directly into the SQL text.
 * dbWrite unpacks a positional argument array and hands the values to dbWriteSinc, which chooses
 * INSERT or UPDATE and sends a parameterized command. The Get* methods report the table and key
 * names so generic IDBClass code can address this table.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using dbBase;
using System.Data.Common;

namespace dbCnhSystem
{
    public class dbAlertas : IDBClass
    {
        /// <summary>
        /// Concatenated into every statement in this class and returned by GetTableName.
        /// </summary>
        private static string _tabela = "alertas_tbl";

        public DataTable dbGetByID(int id)
        {            
            DataTable dtRetorno = new DataTable();
            dtRetorno = SingleConnect.ExecuteQueryLivre(string.Format("select * from " + _tabela + " WHERE id_alertas={0}", id));
            return dtRetorno;
        }

        public static DataTable dbGetByTipo(int tipo)
        {
            DataTable dtRetorno = new DataTable();
            dtRetorno = SingleConnect.ExecuteQueryLivre(string.Format("select * from " + _tabela + " WHERE tipo={0}", tipo));
            return dtRetorno;
        }

        public static DataTable dbGetAlertas()
        {
            DataTable dtRetorno = new DataTable();
            dtRetorno = SingleConnect.ExecuteQueryLivre("select * from " + _tabela);
            return dtRetorno;
        }

        public void dbDelete(int id_alertas)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("delete from " + _tabela + " where id_alertas = {0}", id_alertas), true);
        }


        /// <summary>
        /// Runs a DELETE with no WHERE clause, so every row of alertas_tbl is removed.
        /// </summary>
        public void dbDeleteTabela2()
        {
            SingleConnect.ExecuteCMDLivre(string.Format("delete from " + _tabela), true);
        }

        /// <summary>
        /// Args needs at least seven elements, in the order of the locals below. Each element is
        /// unboxed with an exact cast, so a boxed long where an int is expected throws
        /// InvalidCastException. Passing 'X' as the action means an id of 0 inserts and any other
        /// id updates.
        /// </summary>
        public int dbWrite(object[] Args)
        {
            int ID_ALERTAS = (int)Args[0];
            int TIPO = (int)Args[1];
            string DESCRICAO = (string)Args[2];
            int FINANCEIRO = (int)Args[3];
            int DOCUMENTACAO = (int)Args[4];
            int MANUTENCAO = (int)Args[5];
            int ID_CLIENTES = (int)Args[6];

            return (int)this.dbWriteSinc(ID_ALERTAS, TIPO, DESCRICAO, FINANCEIRO, DOCUMENTACAO, MANUTENCAO, ID_CLIENTES,'X');
        }

        /// <summary>
        /// Inserts when the id is 0 or Acao is 'I', and in that case takes the key from
        /// dbUtil.GetUltId. Otherwise it updates the row whose id_alertas matches. It returns the
        /// key that was written, so a caller that passes 0 gets the new key back.
        /// </summary>
        public int dbWriteSinc(int ID_ALERTAS, int TIPO, string DESCRICAO, int FINANCEIRO, int DOCUMENTACAO, int MANUTENCAO, int ID_CLIENTES, char Acao)
        {
            StringBuilder sb;

            if (ID_ALERTAS == 0 || Acao == 'I')
            {
                ID_ALERTAS = dbUtil.GetUltId(_tabela, "id_alertas");
                sb = new StringBuilder("INSERT INTO " + _tabela + " (id_alertas, tipo, descricao, financeiro, documentacao, manutencao, id_clientes)");
sb.Append("VALUES (@id_alertas, @tipo, @descricao, @financeiro, @documentacao, @manutencao, @id_clientes)");
            }
            else
            {
                sb = new StringBuilder("UPDATE " + _tabela + " SET tipo =  @tipo, descricao =  @descricao, financeiro =  @financeiro, documentacao =  @documentacao, manutencao =  @manutencao, id_clientes =  @id_clientes");
                sb.Append(" WHERE id_alertas = @id_alertas");
            }

            // The whole statement is lowercased before the command is built, so the parameter
            // names added below must stay lowercase to match the placeholders.
            IMyCommand cmd = dbUtil.GetMyCommand((sb.ToString().ToLower()));
            cmd.ChangeCommandType(CommandType.Text);
            cmd.AddParameter("@id_alertas", MyDbTypes.NUMERICO, (object)ID_ALERTAS);
            cmd.AddParameter("@tipo", MyDbTypes.NUMERICO, (object)TIPO);
            cmd.AddParameter("@descricao", MyDbTypes.STRING, (object)DESCRICAO);
            cmd.AddParameter("@financeiro", MyDbTypes.NUMERICO, (object)FINANCEIRO);
            cmd.AddParameter("@documentacao", MyDbTypes.NUMERICO, (object)DOCUMENTACAO);
            cmd.AddParameter("@manutencao", MyDbTypes.NUMERICO, (object)MANUTENCAO);
            cmd.AddParameter("@id_clientes", MyDbTypes.NUMERICO, (object)ID_CLIENTES);

            SingleConnect.ExecuteCMDLivre(cmd.GetCommand(), true);

            return ID_ALERTAS;
        }

        public void dbAtualizaDtSinc(int id_alertas)
        {
            // Sets data_sincronizacao to the database's current_timestamp for one row, with the id
            // formatted in as an integer literal.
            SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_alertas = {0}", id_alertas), true);
        }

        public string  GetFieldExclusao()
        {
            return string.Empty;
        }

        public string GetPkName()
        {
            return "id_alertas";
        }

        public string GetTableName()
        {
            return _tabela;
        }

		/// <summary>
		/// The exclusion date is ignored, and the row is physically removed through the
		/// single-argument dbDelete.
		/// </summary>
		public void dbDelete(int id, DateTime dtExclusao)
        {
            this.dbDelete(id);
        }
    }
}
