/*
 * Stores margin settings in margem_tbl: top, bottom, right and left values plus a text
 * identificador that a row can also be looked up by. dbWrite unpacks a positional array and passes
 * it to dbWriteSinc. That method inserts when the id is zero or the action is 'I' and otherwise
 * updates, binding every value as a parameter. Reads by id and deletes format the integer id into
 * the SQL text, and the dated delete is the same hard delete.
 */
using System;
using System.Data;
using System.Text;
using dbBase;



namespace dbCnhSystem
{
    public class dbMargem:IDBClass
    {
        private static string _tabela="margem_tbl";
        #region Leitura

        public DataTable dbGetByID(int id)
        {
            DataTable dwData = new DataTable();

            dwData = SingleConnect.ExecuteQueryLivre( string.Format("select * from " + _tabela+ " WHERE id_margem={0}",id));

            return dwData;
        }
        public DataTable dbGetByIdentificador(string identificador)
        {
            DataTable dwData = new DataTable();

            // Single quotes in the identifier are doubled so the value stays one string literal,
            // and null is searched as an empty string; for example O'X becomes 'O''X'.
            dwData = SingleConnect.ExecuteQueryLivre(string.Format("select * from " + _tabela + " WHERE identificador='{0}'", (identificador ?? string.Empty).Replace("'", "''")));

            return dwData;
        }

        public static DataTable dbGetMargens()
        {
            DataTable dwData = new DataTable();

            dwData = SingleConnect.ExecuteQueryLivre("select * from " + _tabela );

            return dwData;
        }
        #endregion

        #region Exclusão
        public void dbDelete(int id_margem)
        {

            SingleConnect.ExecuteCMDLivre(
            string.Format("delete from " + _tabela + " where id_margem = {0}"
            , id_margem), true);

        }

        public void dbDelete(int id_margem, DateTime data_hora_exclusao)
        {
            dbDelete(id_margem);


        }

        #endregion
        #region Gravação

        /// <summary>
        /// Args order is id, superior, inferior, direita, esquerda, identificador, and slots 0 to 4
        /// must hold boxed ints. Action 'X' leaves the choice to the id alone, so 0 inserts and any
        /// other value updates.
        /// </summary>
        public int dbWrite(object[] Args)
        {
            int id_margem = (int)Args[0];
            int superior = (int)Args[1];
            int inferior = (int)Args[2];
            int direita = (int)Args[3];
            int esquerda = (int)Args[4];
            string identificador = (string)Args[5];                      

            return dbWriteSinc(id_margem,superior,inferior,direita, esquerda ,identificador, 'X');

        }
        public int dbWriteSinc(int ID_MARGEM, int SUPERIOR, int INFERIOR, int DIREITA, int ESQUERDA, string IDENTIFICADOR, char Acao)
        {
            StringBuilder sqlComm = new StringBuilder();

            if (ID_MARGEM == 0 || Acao == 'I')//se for inserir um registro novo
            {
                // A nonzero id passed with 'I' is discarded here in favour of the key from
                // dbUtil.GetUltId, and that new key is what the method returns.
                ID_MARGEM = (int)dbUtil.GetUltId(_tabela, "id_margem");
                sqlComm.Append("INSERT INTO " + _tabela + " (id_margem, superior, inferior, direita, esquerda, identificador)");

                sqlComm.Append("VALUES (@id_margem, @superior, @inferior, @direita, @esquerda, @identificador)");

            }
            else
            {
                sqlComm = new StringBuilder("UPDATE " + _tabela + " SET superior =  @superior, inferior=  @inferior, direita=  @direita, esquerda = @esquerda, identificador = @identificador");
                sqlComm.Append(" WHERE id_margem = @id_margem");
            }

            // Lowercasing the statement keeps its placeholders matching the lowercase parameter
            // names added next.
            IMyCommand comm = dbUtil.GetMyCommand(sqlComm.ToString().ToLower());

            comm.ChangeCommandType(CommandType.Text);

            comm.AddParameter("@id_margem", MyDbTypes.Int, ID_MARGEM);
            comm.AddParameter("@superior", MyDbTypes.Int, SUPERIOR);
            comm.AddParameter("@inferior", MyDbTypes.Int, INFERIOR);
            comm.AddParameter("@direita", MyDbTypes.Int, DIREITA);
            comm.AddParameter("@esquerda", MyDbTypes.Int, ESQUERDA);
            comm.AddParameter("@identificador", MyDbTypes.Char, IDENTIFICADOR);
            SingleConnect.ExecuteCMDLivre(comm.GetCommand(),true);

            return ID_MARGEM;
        }
        #endregion
        public string GetPkName()
        {
            return "id_margem";
        }

        public string GetTableName()
        {
            // Same name as _tabela, written out as a literal.
            return "margem_tbl";
        }

        public string GetFieldExclusao()
        {
            return string.Empty;
        }
    }
}
