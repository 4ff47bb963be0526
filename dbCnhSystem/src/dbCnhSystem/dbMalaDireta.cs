/*
 * Handles mailing records. Reads come from mala_direta_vw, while writes, deletes and sync stamps
 * target mala_direta_tbl. dbWrite unpacks an object array, and dbWriteSinc inserts or updates a
 * row holding a title, binary content, status, type, inclusion and cancellation timestamps and
 * user ids, and the sender email. GetTableName reports the view, so generic IDBClass code
 * addressing this class by table name reads the view while this class writes the table.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using dbBase;
using System.Data.Common;

namespace dbCnhSystem
{
    public class dbMalaDireta : IDBClass
    {
        /// <summary>
        /// Used only by the writing, deleting and sync statements; the reads name mala_direta_vw
        /// directly.
        /// </summary>
        private static string _tabela = "mala_direta_tbl";

        /// <summary>
        /// Reads from the view rather than from _tabela, so columns the view adds are present in
        /// the result.
        /// </summary>
        public DataTable dbGetByID(int id)
        {            
            DataTable dtRetorno = new DataTable();
            dtRetorno = SingleConnect.ExecuteQueryLivre(string.Format("select * from mala_direta_vw WHERE id_mala_direta={0}", id));
            return dtRetorno;
        }

        public static DataTable dbGetMalaDireta()
        {
            DataTable dtRetorno = new DataTable();
            dtRetorno = SingleConnect.ExecuteQueryLivre("select * from mala_direta_vw");
            return dtRetorno;
        }

        public void dbDelete(int id_mala_direta)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("delete from " + _tabela + " where id_mala_direta = {0}", id_mala_direta), true);
        }

        public void dbDelete(int id, DateTime dtExclusao)
        {
            this.dbDelete(id);
        }

        /// <summary>
        /// Reads indexes 0 to 2, 4 to 9 and 11, so Args needs at least twelve elements. Index 2
        /// must be a byte array or null, and indexes 6 and 8 must be boxed DateTime values, because
        /// each element is unboxed with an exact cast.
        /// </summary>
        public int dbWrite(object[] Args)
        {
            int ID_MALA_DIRETA = (int)Args[0];
            string TITULO = (string)Args[1];
            byte[] CONTEUDO = (byte[])Args[2];
            int SITUACAO = (int)Args[4];
            int TIPO = (int)Args[5];
            DateTime DATA_HORA_INCLUSAO = (DateTime)Args[6];
            int ID_USUARIOS_INCLUSAO = (int)Args[7];
            DateTime DATA_HORA_CANCELAMENTO = (DateTime)Args[8];
            int ID_USUARIOS_CANCELAMENTO = (int)Args[9];

            string EMAIL_REMETENTE = (string)Args[11];

            return (int)this.dbWriteSinc(ID_MALA_DIRETA,TITULO,CONTEUDO,SITUACAO,TIPO,DATA_HORA_INCLUSAO,ID_USUARIOS_INCLUSAO,DATA_HORA_CANCELAMENTO,ID_USUARIOS_CANCELAMENTO,EMAIL_REMETENTE,'X');
        }

        /// <summary>
        /// Inserts when the id is 0 or Acao is 'I', taking the key from dbUtil.GetUltId. Otherwise
        /// it updates every column except the key, including both timestamps and the sender email.
        /// Returns the key that was written.
        /// </summary>
        public int dbWriteSinc(int ID_MALA_DIRETA, string TITULO, byte[] CONTEUDO, int SITUACAO, int TIPO, DateTime DATA_HORA_INCLUSAO, int ID_USUARIOS_INCLUSAO, DateTime DATA_HORA_CANCELAMENTO, int ID_USUARIOS_CANCELAMENTO, string EMAIL_REMETENTE, char Acao)
        {
            StringBuilder sb;

            if (ID_MALA_DIRETA == 0 || Acao == 'I')
            {
                ID_MALA_DIRETA = dbUtil.GetUltId(_tabela, "id_mala_direta");
                sb = new StringBuilder("INSERT INTO " + _tabela + " (id_mala_direta, titulo, conteudo, situacao, tipo, data_hora_inclusao, id_usuarios_inclusao, data_hora_cancelamento, id_usuarios_cancelamento, email_remetente)");
sb.Append("VALUES (@id_mala_direta, @titulo, @conteudo, @situacao, @tipo, @data_hora_inclusao, @id_usuarios_inclusao, @data_hora_cancelamento, @id_usuarios_cancelamento, @email_remetente)");
            }
            else
            {
                sb = new StringBuilder("UPDATE " + _tabela + " SET titulo =  @titulo, conteudo =  @conteudo, situacao =  @situacao, tipo =  @tipo, data_hora_inclusao =  @data_hora_inclusao, id_usuarios_inclusao =  @id_usuarios_inclusao, data_hora_cancelamento =  @data_hora_cancelamento, id_usuarios_cancelamento =  @id_usuarios_cancelamento, email_remetente = @email_remetente");
                sb.Append(" WHERE id_mala_direta = @id_mala_direta");
            }

            // The statement is lowercased before the parameters are bound, so the lowercase names
            // below line up with the placeholders.
            IMyCommand cmd = dbUtil.GetMyCommand((sb.ToString().ToLower()));
            cmd.ChangeCommandType(CommandType.Text);
            cmd.AddParameter("@id_mala_direta", MyDbTypes.NUMERICO, (object)ID_MALA_DIRETA);
            cmd.AddParameter("@titulo", MyDbTypes.STRING, (object)TITULO);
            // The content bytes are bound with the BLOB type, so they are passed as a parameter
            // value and never formatted into the SQL text.
            cmd.AddParameter("@conteudo", MyDbTypes.BLOB, (object)CONTEUDO);
            cmd.AddParameter("@situacao", MyDbTypes.NUMERICO, (object)SITUACAO);
            cmd.AddParameter("@tipo", MyDbTypes.NUMERICO, (object)TIPO);
            cmd.AddParameter("@data_hora_inclusao", MyDbTypes.DATE, (object)DATA_HORA_INCLUSAO);
            cmd.AddParameter("@id_usuarios_inclusao", MyDbTypes.NUMERICO, (object)ID_USUARIOS_INCLUSAO);
            cmd.AddParameter("@data_hora_cancelamento", MyDbTypes.DATE, (object)DATA_HORA_CANCELAMENTO);
            cmd.AddParameter("@id_usuarios_cancelamento", MyDbTypes.NUMERICO, (object)ID_USUARIOS_CANCELAMENTO);
            cmd.AddParameter("@email_remetente", MyDbTypes.STRING, (object)EMAIL_REMETENTE);


            SingleConnect.ExecuteCMDLivre(cmd.GetCommand(), true);

            return ID_MALA_DIRETA;
        }

        public void dbAtualizaDtSinc(int id_mala_direta)
        {
            // Stamps data_sincronizacao on the table row, not on the view.
            SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_mala_direta = {0}", id_mala_direta), true);
        }

        public string  GetFieldExclusao()
        {
            return string.Empty;
        }

        public string GetPkName()
        {
            return "id_mala_direta";
        }
        /// <summary>
        /// Returns the view name, unlike the other classes here, which return the table they write
        /// to.
        /// </summary>
        public string GetTableName()
        {
            return "mala_direta_vw";
        }

    }
}
