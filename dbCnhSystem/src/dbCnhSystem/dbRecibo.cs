/*
 * Reads and writes receipts in recibo_tbl: a description, an amount, the generation time and the
 * origin given by id_origem and chave_origem. dbWrite unpacks a positional array and hands it to
 * dbWriteSinc, which chooses INSERT or UPDATE, binds parameters and returns the key. The metadata
 * members point to the vw_rel_recibo view, and dbMontaQuery gives the key condition for it.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using dbBase;

namespace dbCnhSystem
{
    public class dbRecibo : IDBClass
    {
        /// <summary>
        /// Table for the reads by key, the writes and the deletes in this class.
        /// </summary>
        private static string _tabela = "recibo_tbl";

        #region IDBClass Members


        public string GetFieldExclusao()
        {
            return string.Empty;
        }

        public string GetPkName()
        {
            return "id_recibo";
        }

        public string GetTableName()
        {
            // Returns a view name, not _tabela; reads by key and writes here use recibo_tbl
            // directly.
            return "vw_rel_recibo";
        }

        public DataTable dbGetByID(int id)
        {
            DataTable dt = new DataTable();
            dt = SingleConnect.ExecuteQueryLivre(string.Format("select * from " + _tabela + " WHERE id_recibo={0}", id));

            return dt;
        }

        public static DataTable dbGetRecibo()
        {
            DataTable dt = new DataTable();
            dt = SingleConnect.ExecuteQueryLivre("select * from " + _tabela);

            return dt;
        }

      

        public void dbDelete(int id_recibo)
        {            
            string sql = string.Format("delete from " + _tabela + " where id_recibo = {0}", id_recibo);
            SingleConnect.ExecuteCMDLivre(sql, true);
        }

        #endregion

        #region IDBClass Members



        /// <summary>
        /// The date is not used; the row is hard-deleted through dbDelete(int).
        /// </summary>
        public void dbDelete(int id, DateTime dtExclusao)
        {
            dbDelete(id);
        }

        public int dbWrite(object[] Args)
        {
            int ID_RECIBO = (int)Args[0];
            int ID_ALUNO = (int)Args[1];
            string DESCRICAO = (string)Args[2];
            // VALOR must be a boxed double. A boxed decimal or int in slot 3 throws
            // InvalidCastException.
            double VALOR = (double)Args[3];
            DateTime DATA_HORA_GERACAO = (DateTime)Args[4];
            int ID_ORIGEM = (int)Args[5];
            string CHAVE_ORIGEM = (string)Args[6];
            
            return dbWriteSinc(ID_RECIBO, ID_ALUNO, DESCRICAO, VALOR, DATA_HORA_GERACAO, ID_ORIGEM, CHAVE_ORIGEM, 'X');
            
        }

        /// <summary>
        /// A zero key or Acao 'I' inserts with a key from dbUtil.GetUltId and ignores the one
        /// passed; otherwise every column except the key is updated. Returns the key written.
        /// </summary>
        public int dbWriteSinc(int ID_RECIBO, int ID_ALUNO, string DESCRICAO, double VALOR, DateTime DATA_HORA_GERACAO, int ID_ORIGEM, string CHAVE_ORIGEM, char Acao)
        {

            StringBuilder sb;

            if (ID_RECIBO == 0 || Acao == 'I')
            {
                ID_RECIBO = dbUtil.GetUltId(_tabela, "id_recibo");
                //monta a string
                sb = new StringBuilder("INSERT INTO " + _tabela + " (id_recibo, id_aluno, descricao, valor, data_hora_geracao, id_origem, chave_origem)");
                    
                sb.Append("VALUES (@id_recibo, @id_aluno, @descricao, @valor, @data_hora_geracao, @id_origem, @chave_origem)");
            }
            else 
            {
                sb = new StringBuilder("UPDATE " + _tabela + " SET id_aluno =  @id_aluno, descricao =  @descricao, valor =  @valor, data_hora_geracao =  @data_hora_geracao, id_origem =  @id_origem, chave_origem =  @chave_origem");
                sb.Append(" WHERE id_recibo = @id_recibo");
            }

            //cria o comando
            IMyCommand IMyCommand = dbUtil.GetMyCommand(sb.ToString().ToLower());
            // The SQL was lowercased as a whole. The parameter names below are lowercase too, so
            // they still match.
            IMyCommand.ChangeCommandType( System.Data.CommandType.Text);

            IMyCommand.AddParameter("@id_recibo", MyDbTypes.Int, ID_RECIBO);
            IMyCommand.AddParameter("@id_aluno", MyDbTypes.Int, ID_ALUNO);
            IMyCommand.AddParameter("@descricao", MyDbTypes.VarChar, DESCRICAO);
            IMyCommand.AddParameter("@valor", MyDbTypes.Double, VALOR);
            IMyCommand.AddParameter("@data_hora_geracao", MyDbTypes.DateTime, DATA_HORA_GERACAO);
            IMyCommand.AddParameter("@id_origem", MyDbTypes.Int, ID_ORIGEM);
            IMyCommand.AddParameter("@chave_origem", MyDbTypes.VarChar, CHAVE_ORIGEM);

            SingleConnect.ExecuteCMDLivre(IMyCommand.GetCommand(), true);

            return ID_RECIBO;
        }


        /// <summary>
        /// Stamps one row's data_sincronizacao with the database's current time.
        /// </summary>
        public void dbAtualizaDtSinc(int id_recibo)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_recibo = {0}", id_recibo), true);
        }

        /// <summary>
        /// Condition text for the view; for example, 7 gives " id=7". It filters on a column named
        /// id rather than id_recibo.
        /// </summary>
        public string dbMontaQuery(int id)
        {
            return string.Format(" id={0}", id);
        }
        #endregion
    }
}
