/*
 * Manages rows of formas_divulgacao_tbl, each a description plus a one-character situacao. It
 * follows the IDBClass pattern shared with the other table classes. dbWrite unpacks id,
 * description and situacao and calls dbWriteSinc, which inserts under a fresh id or updates the
 * existing row and returns the id used. Deletes remove the row outright, and dbAtualizaDtSinc
 * stamps the sync time of one row.
 */
using System;
using System.Data;
using System.Text;
using dbBase;

namespace dbCnhSystem
{
    public class dbFormasDivulgacao : IDBClass
    {
        private static string _tabela = "formas_divulgacao_tbl";

        #region Eventos

        public DataTable dbGetByID(int id)
        {
            var retorno = new DataTable();
            retorno = SingleConnect.ExecuteQueryLivre(string.Format("select * from " + _tabela + " WHERE id_formas_divulgacao={0}", id));
            return retorno;
        }

        public static DataTable dbGetFormasDivulgacao()
        {
            var retorno = new DataTable();
            retorno = SingleConnect.ExecuteQueryLivre("select * from " + _tabela);
            return retorno;
        }

        public void dbDelete(int id_formas_divulgacao)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("delete from " + _tabela + " where id_formas_divulgacao = {0}", id_formas_divulgacao), true);
        }

        /// <summary>
        /// Delegates to the single-argument overload, so the row is deleted outright.
        /// </summary>
        public void dbDelete(int id_formas_divulgacao, DateTime data_hora_exclusao)
        {
            dbDelete(id_formas_divulgacao);
        }

        /// <summary>
        /// Args order is id, description, situacao. situacao must be a boxed char, so passing "A"
        /// as a string throws InvalidCastException.
        /// </summary>
        public int dbWrite(object[] Args)
        {
            var id_formas_divulgacao = (int)Args[0];
            var descricao = (string)Args[1];
            var situacao = (char)Args[2];
            return dbWriteSinc(id_formas_divulgacao,descricao,situacao,'X');
        }

        public int dbWriteSinc(int ID_FORMAS_DIVULGACAO, string DESCRICAO, char SITUACAO, char Acao)
        {
            StringBuilder SQLUpdate;


            // With id 0 or action 'I' a new id is fetched and the row inserted; otherwise only
            // descricao and situacao of the existing row change.
            if (ID_FORMAS_DIVULGACAO == 0 || Acao == 'I')
            {
                ID_FORMAS_DIVULGACAO = dbUtil.GetUltId(_tabela, "id_formas_divulgacao");


                SQLUpdate = new StringBuilder("INSERT INTO "+ _tabela +" (id_formas_divulgacao, descricao, situacao)");
                SQLUpdate.Append("VALUES (@id_formas_divulgacao, @descricao, @situacao)");
            }
            else
            {

                SQLUpdate = new StringBuilder("UPDATE " + _tabela + " SET descricao =  @descricao, situacao =  @situacao");
                SQLUpdate.Append(" WHERE id_formas_divulgacao = @id_formas_divulgacao");
            }

            // The statement is lowercased before parameters are bound; every parameter name is
            // lowercase, so they still match.
            IMyCommand SQLCmd = dbUtil.GetMyCommand(SQLUpdate.ToString().ToLower());
            SQLCmd.ChangeCommandType(CommandType.Text);
            SQLCmd.AddParameter("@id_formas_divulgacao", MyDbTypes.Int, ID_FORMAS_DIVULGACAO);
            SQLCmd.AddParameter("@descricao", MyDbTypes.VarChar, DESCRICAO);
            SQLCmd.AddParameter("@situacao", MyDbTypes.Char, SITUACAO);
            SingleConnect.ExecuteCMDLivre(SQLCmd.GetCommand(), true);

            return ID_FORMAS_DIVULGACAO;
        }

        /// <summary>
        /// Stamps data_sincronizacao with the database clock for one row.
        /// </summary>
        public void dbAtualizaDtSinc(int id_formas_divulgacao)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_formas_divulgacao = {0}", id_formas_divulgacao), true);
        }

        public string GetFieldExclusao()
        {
            return string.Empty;
        }

        public string GetPkName()
        {
            return "id_formas_divulgacao";
        }

        public string GetTableName()
        {
            return "formas_divulgacao_tbl";
        }
        #endregion
    }
}
