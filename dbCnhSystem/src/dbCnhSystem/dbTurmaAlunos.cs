/*
 * Reads and writes rows of turmas_alunos_tbl, each linking a client (id_clientes) to a class
 * (id_turmas), and reports the table, key and exclusion-field names that IDBClass asks for. Each
 * method builds SQL text, gets a command from dbUtil.GetMyCommand, switches it to
 * CommandType.Text, binds any parameters and hands it to SingleConnect. Writes enter through
 * dbWrite, which unpacks an argument array into dbWriteSinc; dbWriteSinc chooses INSERT or UPDATE
 * and returns the key it wrote. There is no exclusion column, so both delete overloads remove the
 * row outright.
 */
using System;
using System.Linq;
using System.Text;
using dbBase;
using System.Data;

namespace dbCnhSystem
{
    public class dbTurmaAlunos : IDBClass
    {
        private static string _tabela = "turmas_alunos_tbl";

        public DataTable dbGetByID(int id)
        {
            DataTable returnTable = new DataTable();
            IMyCommand myCommand;
            myCommand = dbUtil.GetMyCommand(String.Format(@"select * from " + _tabela + " WHERE id_turmas_alunos = @id_turmas_alunos", id).ToString().ToLower());
            myCommand.ChangeCommandType(CommandType.Text);
            myCommand.AddParameter("id_turmas_alunos", MyDbTypes.MyINT, id);
            returnTable = SingleConnect.ExecuteQueryLivre(myCommand.GetCommand());
            return returnTable;
        }

        public static DataTable dbGetTurmaAlunos()
        {
            DataTable returnTable = new DataTable();
            IMyCommand myCommand;
            myCommand = dbUtil.GetMyCommand(String.Format(@"select * from " + _tabela).ToString().ToLower());
            myCommand.ChangeCommandType(CommandType.Text);
            returnTable = SingleConnect.ExecuteQueryLivre(myCommand.GetCommand());
            return returnTable;
        }

        public static DataTable dbClientesByIdTurmas(int IdTurmas)
        {
            DataTable returnTable = new DataTable();
            IMyCommand myCommand;
            // Returns only clientes_tbl columns, one row per link row of the class, so a client
            // linked twice to the same class appears twice. IdTurmas is formatted into the SQL
            // text as an integer, not bound.
            myCommand = dbUtil.GetMyCommand(String.Format(@"select clientes_tbl.* from " + _tabela + " inner join clientes_tbl on clientes_tbl.id_clientes=" + _tabela + @".id_clientes"
                + @" where id_turmas={0}", IdTurmas).ToString().ToLower());
            myCommand.ChangeCommandType(CommandType.Text);
            returnTable = SingleConnect.ExecuteQueryLivre(myCommand.GetCommand());
            return returnTable;
        }

        public static DataTable dbGetTurmaAlunosByIdTurmas(int IdTurmas)
        {
            DataTable returnTable = new DataTable();
            IMyCommand myCommand;
            myCommand = dbUtil.GetMyCommand(String.Format(@"select* from " + _tabela
                + @" where id_turmas={0}", IdTurmas).ToString().ToLower());
            myCommand.ChangeCommandType(CommandType.Text);
            returnTable = SingleConnect.ExecuteQueryLivre(myCommand.GetCommand());
            return returnTable;
        }

        public void dbDelete(int id_turmas_alunos)
        {
            IMyCommand myCommand;
            myCommand = dbUtil.GetMyCommand(String.Format("delete from " + _tabela + " where id_turmas_alunos = @id_turmas_alunos", id_turmas_alunos).ToString().ToLower());
            myCommand.ChangeCommandType(CommandType.Text);
            myCommand.AddParameter("id_turmas_alunos", MyDbTypes.MyINT, id_turmas_alunos);
            SingleConnect.ExecuteCMDLivre(myCommand.GetCommand());
        }

        /// <summary>
        /// Args must hold boxed ints in the order link id, client id, class id; any other boxed
        /// type, a long for instance, makes the cast throw InvalidCastException. 'X' is neither
        /// insert nor update, so the key alone picks the branch.
        /// </summary>
        public int dbWrite(Object[] Args)
        {
            int IDTurmasAlunos = (int)Args[0];
            int IDClientes = (int)Args[1];
            int IDTurmas = (int)Args[2];
            return dbWriteSinc(IDTurmasAlunos, IDClientes, IDTurmas, 'X');
        }

        public int dbWriteSinc(int IDTurmasAlunos, int IDClientes, int IDTurmas, char Acao)
        {
            StringBuilder sb;

            // A zero key or a forced 'I' inserts, and the key then comes from dbUtil.GetUltId,
            // replacing the value passed. Example: (0, 5, 7, 'X') inserts a link of client 5 to
            // class 7 and returns the new key; (12, 5, 7, 'X') updates row 12 and returns 12.
            if (IDTurmasAlunos == 0 || Acao == 'I')
            {
                IDTurmasAlunos = dbUtil.GetUltId(_tabela, "id_turmas_alunos");
                sb = new StringBuilder("INSERT INTO " + _tabela + " (id_turmas_alunos, id_clientes, id_turmas)");
                sb.Append("VALUES (@id_turmas_alunos, @id_clientes, @id_turmas)");
            }
            else
            {
                sb = new StringBuilder("UPDATE " + _tabela + " SET id_clientes =  @id_clientes, id_turmas =  @id_turmas");
                sb.Append(" WHERE id_turmas_alunos = @id_turmas_alunos");
            }

            IMyCommand MyCommand = dbUtil.GetMyCommand(sb.ToString().ToLower());

            MyCommand.ChangeCommandType(CommandType.Text);
            MyCommand.AddParameter("@id_turmas_alunos", MyDbTypes.MyINT, IDTurmasAlunos);
            MyCommand.AddParameter("@id_clientes", MyDbTypes.MyINT, IDClientes);
            MyCommand.AddParameter("@id_turmas", MyDbTypes.MyINT, IDTurmas);

            SingleConnect.ExecuteCMDLivre(MyCommand.GetCommand());

            // For an insert this differs from the argument, so callers must use the returned key.
            return IDTurmasAlunos;
        }

        public void dbAtualizaDtSinc(int IDTurmasAlunos)
        {
            IMyCommand myCommand;
            // current_timestamp is evaluated by the database, so the sync stamp follows the server
            // clock.
            myCommand = dbUtil.GetMyCommand(String.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_turmas_alunos = @id_turmas_alunos", IDTurmasAlunos).ToString().ToLower());
            myCommand.ChangeCommandType(CommandType.Text);
            myCommand.AddParameter("id_turmas_alunos", MyDbTypes.MyINT, IDTurmasAlunos);
            SingleConnect.ExecuteCMDLivre(myCommand.GetCommand());
        }

        #region IDBClass Members

        public string GetFieldExclusao()
        {
            return String.Empty;
        }

        #endregion

        #region IDBClass Members


        public string GetPkName()
        {
            return "id_turmas_alunos";
        }

        #endregion

        #region IDBClass Members

        public string GetTableName()
        {
            return _tabela;
        }

        /// <summary>
        /// With no exclusion field to stamp, dtExclusao has nothing to set and the row is deleted
        /// physically through dbDelete(int).
        /// </summary>
        public void dbDelete(int id, DateTime dtExclusao)
        {
            this.dbDelete(id); 
        }

        #endregion
    }
}
