/*
 * Reads and writes exam time slots in exames_horarios_tbl, each tied to an exam through id_exames.
 * The instance members follow the IDBClass pattern shared with the other table classes. dbWrite
 * unpacks a positional array and hands it to dbWriteSinc, which chooses INSERT or UPDATE and
 * returns the row id, and dbAtualizaDtSinc can then stamp that row's sync time. The lookups run
 * SELECTs through SingleConnect and return DataTables, including one exam's slots in time order
 * and a match on an exact hour string.
 */
using System;
using System.Data;
using System.Text;
using dbBase;


namespace dbCnhSystem
{
    public class dbExamesHorarios : IDBClass
    {
        /// <summary>
        /// Table name used by every query here; GetTableName repeats the same text as a literal.
        /// </summary>
        private static string _tabela = "exames_horarios_tbl";

        #region Eventos

        public DataTable dbGetByID(int id)
        {
            var retorno = new DataTable();
            retorno = SingleConnect.ExecuteQueryLivre(string.Format("select * from " + _tabela + " WHERE id_exames_horarios={0}", id));
            return retorno;
        }

        public static DataTable dbGetExamesHorarios()
        {
            var retorno = new DataTable();
            retorno = SingleConnect.ExecuteQueryLivre("select * from " + _tabela);
            return retorno;
        }

        public void dbDelete(int id_exames_horarios)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("delete from " + _tabela + " where id_exames_horarios = {0}", id_exames_horarios), true);
        }

        public void dbDelete(int id_exames_horarios, DateTime data_hora_exclusao)
        {
            dbDelete(id_exames_horarios);
        }

        /// <summary>
        /// Args is positional: id, exam id, hour as DateTime, period as string. A wrong type at any
        /// index throws InvalidCastException, and passing 'X' means the insert path is taken only
        /// when the id is 0.
        /// </summary>
        public int dbWrite(object[] Args)
        {
            var id_exames_horarios = (int)Args[0];
            var id_exames = (int)Args[1];
            var hora_exame = (DateTime)Args[2];
            var periodo_exame = (string)Args[3];
            return dbWriteSinc(id_exames_horarios,id_exames,hora_exame,periodo_exame,'X');
        }

        public int dbWriteSinc(int ID_EXAMES_HORARIOS, int ID_EXAMES, DateTime HORA_EXAME, string PERIODO_EXAME,char Acao)
        {
            StringBuilder SQLUpdate;


            // With id 0 and 'X' a new id is fetched and inserted. With id 12 and 'X' row 12 is
            // updated. With id 12 and 'I' the 12 is replaced by a fresh id and a new row is
            // inserted.
            if (ID_EXAMES_HORARIOS == 0 || Acao == 'I')
            {
                ID_EXAMES_HORARIOS = dbUtil.GetUltId(_tabela, "id_exames_horarios");


                SQLUpdate = new StringBuilder("INSERT INTO "+ _tabela +" (id_exames_horarios, id_exames, hora_exame, periodo_exame)");
                SQLUpdate.Append("VALUES (@id_exames_horarios, @id_exames, @hora_exame, @periodo_exame)");
            }
            else
            {

                SQLUpdate = new StringBuilder("UPDATE " + _tabela + " SET id_exames =  @id_exames, hora_exame =  @hora_exame, periodo_exame = @periodo_exame");
                SQLUpdate.Append(" WHERE id_exames_horarios = @id_exames_horarios");
            }

            // Lowercasing the statement leaves the bindings working because every parameter name
            // is already lowercase.
            IMyCommand SQLCmd = dbUtil.GetMyCommand(SQLUpdate.ToString().ToLower());
            SQLCmd.ChangeCommandType(CommandType.Text);
            SQLCmd.AddParameter("@id_exames_horarios", MyDbTypes.Int, ID_EXAMES_HORARIOS);
            SQLCmd.AddParameter("@id_exames", MyDbTypes.Int, ID_EXAMES);
            SQLCmd.AddParameter("@hora_exame", MyDbTypes.DateTime, HORA_EXAME);
            // Only the first character of the period is stored, so "Manhã" becomes "M". An empty
            // string stays empty, and a null period throws before anything is executed.
            SQLCmd.AddParameter("@periodo_exame", MyDbTypes.VarChar, PERIODO_EXAME.Length > 0 ? PERIODO_EXAME.Substring(0, 1) : "");
            SingleConnect.ExecuteCMDLivre(SQLCmd.GetCommand(), true);

            return ID_EXAMES_HORARIOS;
        }

        public void dbAtualizaDtSinc(int id_exames_horarios)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_exames_horarios = {0}", id_exames_horarios), true);
        }

        public string GetFieldExclusao()
        {
            return string.Empty;
        }

        public string GetPkName()
        {
            return "id_exames_horarios";
        }

        public string GetTableName()
        {
            return "exames_horarios_tbl";
        }

        #endregion

        /// <summary>
        /// Returns one exam's slots, earliest first by hora_exame.
        /// </summary>
        public DataTable GetHorariosByExame(int id_exames)
        {
            DataTable retorno = new DataTable();
            retorno = SingleConnect.ExecuteQueryLivre(string.Format("SELECT * FROM " + _tabela + " WHERE " 
                + " id_exames = {0} ORDER BY hora_exame", id_exames));
            return retorno;
        }



        /// <summary>
        /// Retorna o horário de exame de acordo com a hora passada
        /// </summary>
        /// <param name="id_exames"></param>
        /// <param name="hora"></param>
        /// <returns></returns>
        public DataTable dbGetByIdHorario(int id_exames, string hora)
        {
            DataTable retorno = new DataTable();
            // A null hour becomes empty, and backslashes and single quotes are doubled so the
            // value stays inside the quoted literal. hora_exame is then compared with that exact
            // text, for example "08:00".
            var horaSql = (hora ?? string.Empty).Replace("\\", "\\\\").Replace("'", "''");
            retorno = SingleConnect.ExecuteQueryLivre(string.Format("SELECT * FROM " + _tabela + " WHERE "
                + " id_exames = {0} AND " + " hora_exame = '{1}'", id_exames, horaSql));
            return retorno;
        }



    }
}
