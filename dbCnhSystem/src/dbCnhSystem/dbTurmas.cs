/*
 * Handles turmas_tbl, the classes table, with soft deletion: dbGetTurmas skips rows whose
 * data_hora_exclusao is set, and the two-argument dbDelete sets that column instead of removing
 * the row. Queries are built as text, turned into commands by dbUtil.GetMyCommand and run through
 * SingleConnect. dbWrite unpacks an argument array into dbWriteSinc, which inserts or updates and
 * returns the key written. GetTableName reports turmas_vw rather than the table the other methods
 * read and write.
 */
using System;
using System.Linq;
using System.Text;
using dbBase;
using System.Data;

namespace dbCnhSystem
{
    public class dbTurmas : IDBClass
    {
        private static string _tabela = "turmas_tbl";

        /// <summary>
        /// Returned by GetTableName for IDBClass callers; no query in this class reads from it.
        /// </summary>
        private static string _vw = "turmas_vw";

        public DataTable dbGetByID(int id)
        {
            DataTable returnTable = new DataTable();
            IMyCommand myCommand;
            myCommand = dbUtil.GetMyCommand(String.Format(@"select * from " + _tabela + " WHERE id_turmas = @id_turmas", id).ToString().ToLower());
            myCommand.ChangeCommandType(CommandType.Text);
            myCommand.AddParameter("id_turmas", MyDbTypes.MyINT, id);
            returnTable = SingleConnect.ExecuteQueryLivre(myCommand.GetCommand());
            return returnTable;
        }

        public static DataTable dbGetTurmas()
        {
            DataTable returnTable = new DataTable();
            IMyCommand myCommand;
            // Soft-deleted classes are left out here; dbGetByID has no such filter and still finds
            // them.
            myCommand = dbUtil.GetMyCommand(String.Format(@"select * from " + _tabela + " WHERE data_hora_exclusao IS NULL").ToString().ToLower());
            myCommand.ChangeCommandType(CommandType.Text);
            returnTable = SingleConnect.ExecuteQueryLivre(myCommand.GetCommand());
            return returnTable;
        }

        /// <summary>
        /// Physical delete, unlike the two-argument overload, which keeps the row and marks it
        /// excluded.
        /// </summary>
        public void dbDelete(int id_turmas)
        {
            IMyCommand myCommand;
            myCommand = dbUtil.GetMyCommand(String.Format("delete from " + _tabela + " where id_turmas = @id_turmas", id_turmas).ToString().ToLower());
            myCommand.ChangeCommandType(CommandType.Text);
            myCommand.AddParameter("id_turmas", MyDbTypes.MyINT, id_turmas);
            SingleConnect.ExecuteCMDLivre(myCommand.GetCommand());
        }

        /// <summary>
        /// Args order is id, description, service id, start date, end date, user id; each entry
        /// must already be of the cast type, a DateTime rather than a date string for instance, or
        /// the cast throws InvalidCastException.
        /// </summary>
        public int dbWrite(Object[] Args)
        {
            int IDTurmas = (int)Args[0];
            string Descricao = (string)Args[1];
            int IDServicos = (int)Args[2];
            DateTime DataIni = (DateTime)Args[3];
            DateTime DataFim = (DateTime)Args[4];
            int IDUsuarios = (int)Args[5];
            return dbWriteSinc(IDTurmas, Descricao, IDServicos, DataIni, DataFim, IDUsuarios, 'X');
        }

        public int dbWriteSinc(int IDTurmas, string Descricao, int IDServicos, DateTime DataIni, DateTime DataFim, int IDUsuarios, char Acao)
        {
            StringBuilder sb;

            // A zero key or Acao 'I' inserts with a key from dbUtil.GetUltId; anything else
            // updates the row with that key. Example: IDTurmas 0 with 'X' inserts and returns the
            // new key, 8 with 'X' updates class 8 and returns 8.
            if (IDTurmas == 0 || Acao == 'I')
            {
                IDTurmas = dbUtil.GetUltId(_tabela, "id_turmas");
                sb = new StringBuilder("INSERT INTO " + _tabela + " (id_turmas, descricao, id_servicos, data_ini, data_fim, id_usuarios)");
                sb.Append("VALUES (@id_turmas, @descricao, @id_servicos, @data_ini, @data_fim, @id_usuarios)");
            }
            else
            {
                sb = new StringBuilder("UPDATE " + _tabela + " SET descricao =  @descricao, id_servicos =  @id_servicos, data_ini =  @data_ini, data_fim =  @data_fim, id_usuarios =  @id_usuarios");
                sb.Append(" WHERE id_turmas = @id_turmas");
            }

            IMyCommand MyCommand = dbUtil.GetMyCommand(sb.ToString().ToLower());

            MyCommand.ChangeCommandType(CommandType.Text);
            MyCommand.AddParameter("@id_turmas", MyDbTypes.MyINT, IDTurmas);
            MyCommand.AddParameter("@descricao", MyDbTypes.MyVARCHAR, Descricao);
            MyCommand.AddParameter("@id_servicos", MyDbTypes.MyINT, IDServicos);
            MyCommand.AddParameter("@data_ini", MyDbTypes.MyDATE, DataIni);
            MyCommand.AddParameter("@data_fim", MyDbTypes.MyDATE, DataFim);
            MyCommand.AddParameter("@id_usuarios", MyDbTypes.MyINT, IDUsuarios);

            SingleConnect.ExecuteCMDLivre(MyCommand.GetCommand());

            // Callers learn the key of a newly inserted class only from this return value.
            return IDTurmas;
        }

        public void dbAtualizaDtSinc(int IDTurmas)
        {
            IMyCommand myCommand;
            myCommand = dbUtil.GetMyCommand(String.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_turmas = @id_turmas", IDTurmas).ToString().ToLower());
            myCommand.ChangeCommandType(CommandType.Text);
            myCommand.AddParameter("id_turmas", MyDbTypes.MyINT, IDTurmas);
            SingleConnect.ExecuteCMDLivre(myCommand.GetCommand());
        }

        #region IDBClass Members

        public string GetFieldExclusao()
        {
            // Serves as the column name and, with an @ prefix, as the parameter name in
            // dbDelete(int, DateTime), so both change together.
            return "data_hora_exclusao";
        }

        #endregion

        #region IDBClass Members


        public string GetPkName()
        {
            return "id_turmas";
        }

        #endregion

        #region IDBClass Members


        public string GetTableName()
        {
            return _vw;
        }

        #endregion

        #region IDBClass Members

        public void dbDelete(int id, DateTime dtExclusao)
        {
            IMyCommand myCommand;
            myCommand = dbUtil.GetMyCommand((@"update " + _tabela + " set " + GetFieldExclusao() + String.Format(@" = @" + GetFieldExclusao())
                                                    + String.Format(@" where id_turmas={0}", id)).ToString().ToLower());
            myCommand.ChangeCommandType(CommandType.Text);
            myCommand.AddParameter("@" + GetFieldExclusao(), MyDbTypes.MyDATETIME, dtExclusao);
            SingleConnect.ExecuteCMDLivre(myCommand.GetCommand());
        }

        #endregion
    }
}
