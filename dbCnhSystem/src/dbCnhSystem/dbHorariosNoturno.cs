/*
 * Keeps date ranges in horarios_noturno_tbl, each with a user, a registration time and the
 * operators that included and excluded it. Reads return DataTables through SingleConnect;
 * dbGetByID hides soft-deleted rows, while the full-table read does not. Writing only ever
 * inserts: dbWriteSinc takes a fresh key and does not consult the key or action passed in. Rows
 * can be stamped with data_hora_exclusao, deleted one at a time, or all deleted at once by the
 * static dbDelete.
 */
using System;
using System.Data;
using System.Text;
using dbBase;

namespace dbCnhSystem
{
    public class dbHorariosNoturno : IDBClass
    {
        #region IDBClass Members

        /// <summary>
        /// Table name used by every statement and by GetTableName, static so the static methods can
        /// reach it.
        /// </summary>
        static string _tabela = "horarios_noturno_tbl";

        /// <summary>
        /// Returns the row only while data_hora_exclusao is null, so a key stamped by the timed
        /// dbDelete yields no row.
        /// </summary>
        public DataTable dbGetByID(int id)
        {
            DataTable dt = new DataTable();
            IMyCommand objCmd = dbUtil.GetMyCommand(string.Format("select * from " + _tabela + " WHERE id_horarios_noturno = @id_horarios_noturno and data_hora_exclusao is null",
                id).ToString().ToLower());
            objCmd.ChangeCommandType(CommandType.Text);
            objCmd.AddParameter("id_horarios_noturno", MyDbTypes.Integer, id);
            dt = SingleConnect.ExecuteQueryLivre(objCmd.GetCommand());
            return dt;
        }

        /// <summary>
        /// Loads every row, stamped ones included.
        /// </summary>
        public static DataTable dbGetHorariosNoturno() {
            DataTable dt = new DataTable();
            IMyCommand objCmd = dbUtil.GetMyCommand(("select * from " + _tabela).ToString().ToLower());
            objCmd.ChangeCommandType(CommandType.Text);
            dt = SingleConnect.ExecuteQueryLivre(objCmd.GetCommand());
            return dt;
        }

        /// <summary>
        /// Physically removes one row by key.
        /// </summary>
        public void dbDelete(int id_horarios_noturno) {
            IMyCommand objCmd = dbUtil.GetMyCommand(string.Format("delete from " + _tabela + " where id_horarios_noturno = @id_horarios_noturno",
                id_horarios_noturno).ToString().ToLower());
            objCmd.ChangeCommandType(CommandType.Text);
            objCmd.AddParameter("id_horarios_noturno", MyDbTypes.Integer, id_horarios_noturno);
            SingleConnect.ExecuteCMDLivre(objCmd.GetCommand(), true);
        }

        /// <summary>
        /// Index 0 is the key, 1 and 2 the start and end dates, 3 the user, 4 the registration
        /// time, and 5 and 6 the operators. Each slot must hold exactly that boxed type, and the
        /// key read here is replaced by dbWriteSinc.
        /// </summary>
        public int dbWrite(object[] Args) {
            int IDHorariosNoturno = (int)Args[0];
            DateTime DataInicio = (DateTime)Args[1];
            DateTime DataTermino = (DateTime)Args[2];
            int IDUsuarios = (int)Args[3];
            DateTime DataHoraCadastro = (DateTime)Args[4];
            int IDOperadoresInclusao = (int)Args[5];
            int IDOperadoresExclusao = (int)Args[6];
            return dbWriteSinc(IDHorariosNoturno, DataInicio, DataTermino, IDUsuarios, DataHoraCadastro, IDOperadoresInclusao, IDOperadoresExclusao, 'X');
        }

        /// <summary>
        /// Always inserts: the incoming key and Acao are not read, so there is no update path and a
        /// repeated call adds another row. Returns the key taken from dbUtil.GetUltId.
        /// </summary>
        public int dbWriteSinc(int IDHorariosNoturno, DateTime DataInicio, DateTime DataTermino, int IDUsuarios, DateTime DataHoraCadastro, int IDOperadoresInclusao, int IDOperadoresExclusao, char Acao)
        {
            IDHorariosNoturno = dbBase.dbUtil.GetUltId(_tabela, "id_horarios_noturno");
            StringBuilder strSQL = new StringBuilder("INSERT INTO " + _tabela + " (id_horarios_noturno, data_inicio, data_termino, id_usuarios, data_hora_cadastro, id_operadores_inclusao, id_operadores_exclusao)");
            strSQL.Append("VALUES (@id_horarios_noturno, @data_inicio, @data_termino, @id_usuarios, @data_hora_cadastro, @id_operadores_inclusao, @id_operadores_exclusao)");

            IMyCommand objCmd = dbUtil.GetMyCommand(strSQL.ToString().ToLower());
            objCmd.ChangeCommandType(CommandType.Text);
            objCmd.AddParameter("@id_horarios_noturno", MyDbTypes.Integer, IDHorariosNoturno);
            objCmd.AddParameter("@data_inicio", MyDbTypes.Date, DataInicio);
            objCmd.AddParameter("@data_termino", MyDbTypes.Date, DataTermino);
            objCmd.AddParameter("@id_usuarios", MyDbTypes.Integer, IDUsuarios);
            objCmd.AddParameter("@data_hora_cadastro", MyDbTypes.Date, DataHoraCadastro);
            objCmd.AddParameter("@id_operadores_inclusao", MyDbTypes.Integer, IDOperadoresInclusao);
            objCmd.AddParameter("@id_operadores_exclusao", MyDbTypes.Integer, IDOperadoresExclusao);
            SingleConnect.ExecuteCMDLivre(objCmd.GetCommand(), true);
            return IDHorariosNoturno;
        }

        /// <summary>
        /// Stamps data_sincronizacao with the database's current_timestamp for this key.
        /// </summary>
        public void dbAtualizaDtSinc(int IDHorariosNoturno) {
            IMyCommand objCmd = dbUtil.GetMyCommand(string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_horarios_noturno = @id_horarios_noturno",
                IDHorariosNoturno).ToString().ToLower());
            objCmd.ChangeCommandType(CommandType.Text);
            objCmd.AddParameter("id_horarios_noturno", MyDbTypes.Integer, IDHorariosNoturno);
            SingleConnect.ExecuteCMDLivre(objCmd.GetCommand(), true);
        }

        /// <summary>
        /// The timed dbDelete builds its SET clause and parameter name from this value, and
        /// dbGetByID filters on the same column.
        /// </summary>
        public string GetFieldExclusao()
        {
            return "data_hora_exclusao";
        }

        public string GetPkName()
        {
            return "id_horarios_noturno";
        }

        public string GetTableName()
        {
            return _tabela;
        }

        /// <summary>
        /// Removes every row of the table, since the statement has no WHERE clause.
        /// </summary>
        public static void dbDelete()
        {
            IMyCommand objCmd = dbUtil.GetMyCommand(("delete from " + _tabela).ToString().ToLower());
            objCmd.ChangeCommandType(CommandType.Text);
            SingleConnect.ExecuteCMDLivre(objCmd.GetCommand(), true);
        }

        /// <summary>
        /// Soft delete: stamps data_hora_exclusao with dtExclusao and keeps the row, after which
        /// dbGetByID no longer returns it but dbGetHorariosNoturno still does.
        /// </summary>
        public void dbDelete(int id, DateTime dtExclusao)
        {
            IMyCommand objCmd = dbUtil.GetMyCommand(("update " + _tabela + " set " + GetFieldExclusao() +
                string.Format(" = @" + GetFieldExclusao() + " where id_horarios_noturno = @id_horarios_noturno")).ToString().ToLower());
            objCmd.ChangeCommandType(CommandType.Text);
            objCmd.AddParameter("@" + GetFieldExclusao(), MyDbTypes.DateTime, dtExclusao);
            objCmd.AddParameter("@id_horarios_noturno", MyDbTypes.Integer, id);
            SingleConnect.ExecuteCMDLivre(objCmd.GetCommand(), true);
        }
        #endregion
    }
}
