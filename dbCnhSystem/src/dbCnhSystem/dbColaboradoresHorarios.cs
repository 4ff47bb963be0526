/*
 * Reads, inserts, updates and deletes rows of colaboradores_horarios_tbl, each holding a start
 * time, an end time, a frequency and the id of the collaborator it belongs to. All writes go
 * through dbWriteSinc. dbWrite unpacks a positional argument array and calls it with action 'X',
 * so only a zero id makes it insert. Reads, deletes and the sync stamp put integer ids straight
 * into the SQL text, while writes bind every value as a named parameter. The IDBClass members
 * report the table and key names, and the dated delete does the same hard delete as the plain one.
 */
using System;
using System.Data;
using System.Text;
using dbBase;



namespace dbCnhSystem
{
    public class dbColaboradoresHorarios:IDBClass
    {
        /// <summary>
        /// Table name used by every query and command in the class and returned by GetTableName.
        /// </summary>
        private static string _tabela="colaboradores_horarios_tbl";
        #region Leitura

        public DataTable dbGetByID(int id)
        {
            DataTable dwData = new DataTable();

            dwData = SingleConnect.ExecuteQueryLivre( string.Format("select * from " + _tabela + " WHERE id_colaboradores_horarios={0}",id));

            return dwData;
        }

        /// <summary>
        /// Static, so one collaborator's schedule rows can be fetched without an instance; it
        /// filters on the id_colaboradores column rather than on the primary key.
        /// </summary>
        public static DataTable dbGetByIDColaboradores(int idColaboradores)
        {
            DataTable dwData = new DataTable();

            dwData = SingleConnect.ExecuteQueryLivre(string.Format("select * from " + _tabela + " WHERE id_colaboradores={0}", idColaboradores));

            return dwData;
        }

        public static DataTable dbGetColaboradoresHorarios()
        {
            DataTable dwData = new DataTable();

            dwData = SingleConnect.ExecuteQueryLivre("select * from " + _tabela );

            return dwData;
        }
        #endregion

        #region Exclusão
        public void dbDelete(int id_colaboradores_horarios)
        {

            SingleConnect.ExecuteCMDLivre(
            string.Format("delete from " + _tabela + " where id_colaboradores_horarios = {0}"
            , id_colaboradores_horarios), true);

        }
        #endregion
        #region Gravação

        /// <summary>
        /// Expects Args in the order id, hora_inicio, hora_fim, id_colaboradores, frequencia. The
        /// ints are unboxed, so a boxed long or null in slot 0 or 3 throws, and so does a shorter
        /// array, before anything is written. Passing 'X' leaves the choice to the id: {0,...}
        /// inserts a new row, while {7,...} updates row 7.
        /// </summary>
        public int dbWrite(object[] Args)
        {
            int id_colaboradores_horarios = (int)Args[0];
            string hora_inicio = (string)Args[1];
            string hora_fim = (string)Args[2];
            int id_colaboradores = (int)Args[3];
            string frequencia=(string)Args[4];
            return dbWriteSinc(id_colaboradores_horarios,hora_inicio,hora_fim, 'X',id_colaboradores,frequencia);

        }
        /// <summary>
        /// Returns the key of the row written: the new key on insert, or the given one on update,
        /// which is returned whether or not a row with that key exists.
        /// </summary>
        public int dbWriteSinc(int ID_COLABORADORES_HORARIOS, string HORA_INICIO, string HORA_FIM, char Acao,int IdColaboradores,string Frequencia)
        {
            StringBuilder sqlComm = new StringBuilder();

            if (ID_COLABORADORES_HORARIOS == 0 || Acao == 'I')//se for inserir um registro novo
            {
                // Acao 'I' forces this branch even with a nonzero id, and that id is then replaced
                // by the key from dbUtil.GetUltId, which is also what the method returns.
                ID_COLABORADORES_HORARIOS = (int)dbUtil.GetUltId(_tabela, "id_colaboradores_horarios");
                sqlComm.Append("INSERT INTO " + _tabela + " (id_colaboradores_horarios, hora_inicio, hora_fim,id_colaboradores,frequencia)");
                
                sqlComm.Append("VALUES (@id_colaboradores_horarios, @hora_inicio, @hora_fim,@id_colaboradores,@frequencia)");

            }
            else
            {
                sqlComm = new StringBuilder("UPDATE " + _tabela + " SET hora_inicio =  @hora_inicio, hora_fim =  @hora_fim,id_colaboradores=@id_colaboradores,frequencia=@frequencia");
                sqlComm.Append(" WHERE id_colaboradores_horarios = @id_colaboradores_horarios");
            }

            // The whole statement is lowercased before the command is built; the parameter names
            // are already lowercase, so they still match the AddParameter calls below.
            IMyCommand comm = dbUtil.GetMyCommand(sqlComm.ToString().ToLower());

            comm.ChangeCommandType(CommandType.Text);

            comm.AddParameter("@id_colaboradores_horarios", MyDbTypes.Int, ID_COLABORADORES_HORARIOS);
            comm.AddParameter("@hora_inicio", MyDbTypes.Char, HORA_INICIO);
            comm.AddParameter("@hora_fim", MyDbTypes.Char, HORA_FIM);
            comm.AddParameter("@id_colaboradores", MyDbTypes.Int, IdColaboradores);
            comm.AddParameter("@frequencia", MyDbTypes.VarChar, Frequencia);
            SingleConnect.ExecuteCMDLivre(comm.GetCommand(),true);

            return ID_COLABORADORES_HORARIOS;
        }
        #endregion
        #region Sincronismo
        /// <summary>
        /// Atualiza data da sincronização
        /// </summary>
        /// <param name="id_colaboradores_horarios"></param>
        public void dbAtualizaDtSinc(int id_colaboradores_horarios)
        {
            // Stamps data_sincronizacao on one row with the database's current_timestamp;
            // dbWriteSinc never touches that column.
            SingleConnect.ExecuteCMDLivre(
            string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_colaboradores_horarios = {0}"
            , id_colaboradores_horarios), true);
        }
        #endregion

        public string GetFieldExclusao()
        {
            return string.Empty;
        }

        public string GetPkName()
        {
            return "id_colaboradores_horarios";
        }

        public string GetTableName()
        {
            return _tabela;
        }
        /// <summary>
        /// The exclusion date is ignored and the row is physically deleted, in line with
        /// GetFieldExclusao returning an empty string.
        /// </summary>
        public void dbDelete(int id, DateTime dtExclusao)
        {
            dbDelete(id);

        }
    }
}
