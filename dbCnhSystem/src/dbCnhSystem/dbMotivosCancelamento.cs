/*
 * Maintains rows of motivos_cancelamento_tbl, each with a descricao and a one-character situacao.
 * It covers fetching by id, listing, hard delete and a write path: dbWrite unpacks a three-slot
 * array, and dbWriteSinc picks INSERT or UPDATE and binds the values as parameters. Two further
 * queries read the view vi_motivos_cancelamentos. Lists from both the table and the view are
 * ordered by descricao.
 */
using System;
using System.Linq;
using System.Text;

using dbBase;
using System.Data;

namespace dbCnhSystem
{
    public partial class dbMotivosCancelamento : IDBClass
    {
        private static String _tabela = "motivos_cancelamento_tbl";

        #region IDBClass Members

        public System.Data.DataTable dbGetByID(int id)
        {
            DataTable dt = new DataTable();
            return SingleConnect.ExecuteQueryLivre(String.Format("select * from " + _tabela + " WHERE id_motivos_cancelamento={0}", id));
        }

        public static System.Data.DataTable dbGetMotivosCancelamento()
        {
            DataTable dt = new DataTable();
            // Sorted by descricao, unlike the unordered lists in the sibling classes.
            return SingleConnect.ExecuteQueryLivre("select * from " + _tabela + " ORDER BY descricao");
        }

        public void dbDelete(int id_motivos_cancelamento)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("delete from " + _tabela + " where id_motivos_cancelamento = {0}", id_motivos_cancelamento), true);
        }

        public void dbDelete(int id_motivos_cancelamento, DateTime data_hora_exclusao)
        {
            // The timestamp is ignored; this overload performs the same hard delete as the one
            // above.
            dbDelete(id_motivos_cancelamento);
        }


        /// <summary>
        /// Slots: 0 the id as Int32, 1 descricao, 2 situacao as a boxed Char. A one-letter string
        /// such as "A" in slot 2 fails the Char unboxing and throws.
        /// </summary>
        public int dbWrite(object[] Args)
        {
            Int32 @ID_MOTIVOS_CANCELAMENTO = (Int32)Args[0];
            String @DESCRICAO = (String)Args[1];
            Char @SITUACAO = (Char)Args[2];

            return dbWriteSinc(@ID_MOTIVOS_CANCELAMENTO, @DESCRICAO, @SITUACAO, 'X');

        }

        public int dbWriteSinc(Int32 @ID_MOTIVOS_CANCELAMENTO, String @DESCRICAO, Char @SITUACAO, char Acao)
        {
            StringBuilder sqlString;
            // Id 0 or Acao 'I' inserts under a fresh key from GetUltId. Any other id updates
            // descricao and situacao of that row, and an id with no row changes nothing.
            if (@ID_MOTIVOS_CANCELAMENTO == 0 || Acao == 'I')
            {
                @ID_MOTIVOS_CANCELAMENTO = dbUtil.GetUltId(_tabela, "id_motivos_cancelamento");
                sqlString = new StringBuilder("INSERT INTO " + _tabela + " (id_motivos_cancelamento, descricao, situacao)");
                sqlString.Append("VALUES (@id_motivos_cancelamento, @descricao, @situacao)");
            }
            else
            {
                sqlString = new StringBuilder("UPDATE " + _tabela + " SET descricao =  @descricao, situacao =  @situacao");
                sqlString.Append(" WHERE id_motivos_cancelamento = @id_motivos_cancelamento");
            }


            // Lower-casing the statement keeps its placeholders in step with the lower-case
            // parameter names bound below.
            var cmm = dbUtil.GetMyCommand(sqlString.ToString().ToLower());
            cmm.ChangeCommandType(System.Data.CommandType.Text);

            cmm.AddParameter("@id_motivos_cancelamento", MyDbTypes._int, @ID_MOTIVOS_CANCELAMENTO);
            cmm.AddParameter("@descricao", MyDbTypes._longvarchar, @DESCRICAO);
            cmm.AddParameter("@situacao", MyDbTypes._char, @SITUACAO);


            dbBase.SingleConnect.ExecuteCMDLivre(cmm.GetCommand(), true);
            // Returns the new key after an insert, or the caller's id after an update.
            return ID_MOTIVOS_CANCELAMENTO;

        }


        public void dbAtualizaDtSinc(int id_motivos_cancelamento)
        {
            // Uses the server's current_timestamp for the sync stamp.
            dbBase.SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_motivos_cancelamento = {0}", id_motivos_cancelamento), true);
        }

        #endregion
        #region IDBClass Members


        public string GetPkName()
        {
            return "id_motivos_cancelamento";
        }

        public string GetTableName()
        {
            return "motivos_cancelamento_tbl";
        }

        public string GetFieldExclusao()
        {
            return string.Empty;
        }

        #endregion

        /// <summary>
        /// An instance field, unlike the static _tabela, so the two view queries below need an
        /// object.
        /// </summary>
        private String _view_cancelamentos = "vi_motivos_cancelamentos";

        public DataTable GetCancelamentos()
        {
            string SQL = string.Format("SELECT * FROM {0} ORDER BY descricao", _view_cancelamentos);
            var dt = new DataTable();
            return SingleConnect.ExecuteQueryLivre(SQL);
        }

        public DataTable GetCancelamentosByMotivo(int motivo)
        {
            // Filters the view by the given id; motivo 3 yields "SELECT * FROM
            // vi_motivos_cancelamentos WHERE id_motivos_cancelamento = 3 ORDER BY descricao".
            string SQL = string.Format("SELECT * FROM {0} WHERE id_motivos_cancelamento = {1} ORDER BY descricao", _view_cancelamentos, motivo);
            var dt = new DataTable();

            return SingleConnect.ExecuteQueryLivre(SQL);
        }
    }
}
