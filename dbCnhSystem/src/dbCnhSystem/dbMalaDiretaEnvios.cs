/*
 * Records individual sends of a mailing in mala_direta_envios_tbl. Each send row stores its
 * mailing id, send time, recipient id and type, status, recipient email and phone. dbWrite unpacks
 * an object array and calls dbWriteSinc, which inserts or updates through a parameterized command.
 * Lookups return sends by key, for all rows, for one mailing, or those scheduled up to a given
 * time. The scheduled query joins to mala_direta_tbl, so it depends on both tables.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using dbBase;
using System.Data.Common;

namespace dbCnhSystem
{
    public class dbMalaDiretaEnvios : IDBClass
    {
        private static string _tabela = "mala_direta_envios_tbl";

        public DataTable dbGetByID(int id)
        {            
            DataTable dtRetorno = new DataTable();
            // The id is formatted as an integer literal into the WHERE clause.
            dtRetorno = SingleConnect.ExecuteQueryLivre(string.Format("select * from " + _tabela + " WHERE id_mala_direta_envios={0}", id));
            return dtRetorno;
        }

        public static DataTable dbGetMalaDiretaEnvios()
        {
            DataTable dtRetorno = new DataTable();
            dtRetorno = SingleConnect.ExecuteQueryLivre("select * from " + _tabela);
            return dtRetorno;
        }

        public void dbDelete(int id_mala_direta_envios)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("delete from " + _tabela + " where id_mala_direta_envios = {0}", id_mala_direta_envios), true);
        }

        public void dbDelete(int id, DateTime dtExclusao)
        {
            this.dbDelete(id);
        }

        /// <summary>
        /// Args needs at least eight elements, in the order of the locals below. Index 2 must be a
        /// boxed DateTime and the integer slots boxed ints, because each element is unboxed with an
        /// exact cast. Telefone is passed after the 'X' action, matching dbWriteSinc's parameter
        /// order.
        /// </summary>
        public int dbWrite(object[] Args)
        {
            int ID_MALA_DIRETA_ENVIOS = (int)Args[0];
            int ID_MALA_DIRETA = (int)Args[1];
            DateTime DATA_HORA_ENVIO = (DateTime)Args[2];
            int ID_DESTINATARIO = (int)Args[3];
            int DESTINATARIO_TIPO = (int)Args[4];
            int SITUACAO = (int)Args[5];
            string EMAIL_DESTINATARIO = (string)Args[6];
            string Telefone = (string)Args[7];

            return (int)this.dbWriteSinc(ID_MALA_DIRETA_ENVIOS, ID_MALA_DIRETA, DATA_HORA_ENVIO, ID_DESTINATARIO, DESTINATARIO_TIPO, SITUACAO, EMAIL_DESTINATARIO,'X',Telefone);
        }

        /// <summary>
        /// Telefone is the last parameter and follows Acao. Inserts when the id is 0 or Acao is
        /// 'I', using the key from dbUtil.GetUltId. Otherwise it updates the matching send. Returns
        /// the key that was written.
        /// </summary>
        public int dbWriteSinc(int ID_MALA_DIRETA_ENVIOS, int ID_MALA_DIRETA, DateTime DATA_HORA_ENVIO, int ID_DESTINATARIO, int DESTINATARIO_TIPO, int SITUACAO, string EMAIL_DESTINATARIO, char Acao, string Telefone)
        {
            StringBuilder sb;

            if (ID_MALA_DIRETA_ENVIOS == 0 || Acao == 'I')
            {
                ID_MALA_DIRETA_ENVIOS = dbUtil.GetUltId(_tabela, "id_mala_direta_envios");
                sb = new StringBuilder("INSERT INTO " + _tabela + " (id_mala_direta_envios, id_mala_direta, data_hora_envio, id_destinatario, destinatario_tipo, situacao, email_destinatario,telefone)");
sb.Append("VALUES (@id_mala_direta_envios, @id_mala_direta, @data_hora_envio, @id_destinatario, @destinatario_tipo, @situacao, @email_destinatario,@telefone)");
            }
            else
            {
                sb = new StringBuilder("UPDATE " + _tabela + " SET id_mala_direta =  @id_mala_direta, data_hora_envio =  @data_hora_envio, id_destinatario =  @id_destinatario, destinatario_tipo =  @destinatario_tipo, situacao =  @situacao, email_destinatario = @email_destinatario,telefone=@telefone");
                sb.Append(" WHERE id_mala_direta_envios = @id_mala_direta_envios");
            }

            // The statement is lowercased as a whole, so the parameter names below, including
            // @telefone, must be lowercase to match.
            IMyCommand cmd = dbUtil.GetMyCommand((sb.ToString().ToLower()));
            cmd.ChangeCommandType(CommandType.Text);
            cmd.AddParameter("@id_mala_direta_envios", MyDbTypes.NUMERICO, (object)ID_MALA_DIRETA_ENVIOS);
            cmd.AddParameter("@id_mala_direta", MyDbTypes.NUMERICO, (object)ID_MALA_DIRETA);
            cmd.AddParameter("@data_hora_envio", MyDbTypes.DATE, (object)DATA_HORA_ENVIO);
            cmd.AddParameter("@id_destinatario", MyDbTypes.NUMERICO, (object)ID_DESTINATARIO);
            cmd.AddParameter("@destinatario_tipo", MyDbTypes.NUMERICO, (object)DESTINATARIO_TIPO);
            cmd.AddParameter("@situacao", MyDbTypes.NUMERICO, (object)SITUACAO);
            cmd.AddParameter("@email_destinatario", MyDbTypes.STRING, (object)EMAIL_DESTINATARIO);
            cmd.AddParameter("@telefone", MyDbTypes.STRING, (object)Telefone);

            SingleConnect.ExecuteCMDLivre(cmd.GetCommand(), true);

            return ID_MALA_DIRETA_ENVIOS;
        }

        public void dbAtualizaDtSinc(int id_mala_direta_envios)
        {
            // Sets data_sincronizacao to current_timestamp for one send row.
            SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_mala_direta_envios = {0}", id_mala_direta_envios), true);
        }

        public string  GetFieldExclusao()
        {
            return string.Empty;
        }

        public string GetPkName()
        {
            return "id_mala_direta_envios";
        }
        public string GetTableName()
        {
            return _tabela;
        }


        /// <summary>
        /// Returns every send row belonging to one mailing, with the mailing id formatted as an
        /// integer literal.
        /// </summary>
        public DataTable GetMalaDiretaEnviosByMalaDireta(int id_mala_direta)
        {
            DataTable dtRetorno = new DataTable();
            dtRetorno = SingleConnect.ExecuteQueryLivre(string.Format("SELECT * FROM " + _tabela + " WHERE " +
                                                                      " id_mala_direta = {0}", id_mala_direta));
            return dtRetorno;
        }

        
        /// <summary>
        /// Returns send rows whose data_hora_envio is at or before data_hora_atual, whose situacao
        /// is 0, and whose mailing has tipo 1. The time is inserted as an escaped, single-quoted
        /// literal, so the caller must pass it in a form the database can compare with
        /// data_hora_envio.
        /// </summary>
        public DataTable dbGetMalaDiretaEnviosAgendados(string data_hora_atual)
        {
            DataTable dtRetorno = new DataTable();

            dtRetorno = SingleConnect.ExecuteQueryLivre(string.Format(" SELECT envios.* FROM mala_direta_tbl mala " +
                                                                      " INNER JOIN mala_direta_envios_tbl envios ON envios.id_mala_direta = mala.id_mala_direta " + 
                                                                      " WHERE envios.data_hora_envio <= '{0}' AND envios.situacao = 0 AND mala.tipo = 1 ", 
                                                                        EscapeSql(data_hora_atual)));
            return dtRetorno;
        }

        /// <summary>
        /// Null becomes an empty string, then backslashes and then single quotes are doubled. For
        /// example, x'y becomes x''y.
        /// </summary>
        private static string EscapeSql(string valor)
        {
            return (valor ?? string.Empty).Replace("\\", "\\\\").Replace("'", "''");
        }
    }
}
