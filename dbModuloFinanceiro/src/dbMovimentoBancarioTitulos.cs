/*
 * Reads, writes and deletes rows of movimento_bancario_titulos_tbl, where each row links a bank
 * movement to a user, account, bank, cost centre and titulo by integer ids. Reads return a
 * DataTable from SingleConnect.ExecuteQueryLivre, with the id formatted into the SQL text. dbWrite
 * unpacks an object array and hands it to dbWriteSinc, which chooses INSERT or UPDATE and binds
 * the parameters. dbAtualizaDtSinc stamps the sync time as a separate call, and the IDBClass
 * members expose the table and key column names.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using dbBase;

namespace dbModuloFinanceiro
{
    public class dbMovimentoBancarioTitulos : IDBClass
    {
        
        
        #region Atribuitos & Propriedades

        /// <summary>
        /// Table name shared by every query in the class and returned by GetTableName.
        /// </summary>
        static string _tabela = "movimento_bancario_titulos_tbl";

        #endregion

        #region Metodos

        public DataTable dbGetByID(int id)
        {
            DataTable dtTemp = new DataTable();
            dtTemp = SingleConnect.ExecuteQueryLivre(String.Format("select * from " + _tabela + " WHERE id_movimentobancariotitulos={0}", id));
            return dtTemp;
        }

        #endregion

        #region

        public static DataTable dbGetMovimentoBancarioTitulos()
        {
            DataTable dt = new DataTable();
            dt = SingleConnect.ExecuteQueryLivre("select * from " + _tabela);
            return dt;
        }

        public static DataTable dbGetMovimentoBancarioTitulosByIDCentroCusto(int IdCentroCusto)
        {
            DataTable dt = new DataTable();
            dt = SingleConnect.ExecuteQueryLivre("select * from " + _tabela + String.Format(" where id_centro_custo={0}", IdCentroCusto));
            return dt;
        }

        public static DataTable dbGetMovimentoBancarioTitulosByIdContas(int IdContas)
        {
            DataTable dt = new DataTable();
            dt = SingleConnect.ExecuteQueryLivre("select * from " + _tabela + String.Format(" where id_contas={0}", IdContas));
            return dt;
        }

        public void dbDelete(int id_movimentobancariotitulos)
        {
            SingleConnect.ExecuteCMDLivre(String.Format("delete from " + _tabela + " where id_movimentobancariotitulos = {0}", id_movimentobancariotitulos), true);
        }

        /// <summary>
        /// Args must hold seven boxed ints in this order: row id, bank movement, user, account,
        /// bank, cost centre and titulo. A null or a boxed long in any slot makes its unboxing cast
        /// throw. Passing 'X' as the action leaves the choice between insert and update to whether
        /// the row id is zero.
        /// </summary>
        public int dbWrite(object[] Args)
        {
            int ID_MOVIMENTOBANCARIOTITULOS = (int)Args[0];
            int ID_MOVIMENTO_BANCARIO = (int)Args[1];
            int ID_USUARIOS = (int)Args[2];
            int ID_CONTAS = (int)Args[3];
            int ID_BANCOS = (int)Args[4];
            int ID_CENTRO_CUSTO = (int)Args[5];
            int ID_TITULOS = (int)Args[6];

            return dbWriteSinc(ID_MOVIMENTOBANCARIOTITULOS, ID_MOVIMENTO_BANCARIO, ID_USUARIOS, ID_CONTAS, ID_BANCOS, ID_CENTRO_CUSTO, ID_TITULOS, 'X');
        }

        public int dbWriteSinc(int ID_MOVIMENTO_BANCARIO_TITULOS, int ID_MOVIMENTO_BANCARIO, int ID_USUARIOS, int ID_CONTAS, int ID_BANCOS, int ID_CENTRO_CUSTO, int ID_TITULOS, char Acao)
        {
            StringBuilder QueryString;

            //Insert
            if (ID_MOVIMENTO_BANCARIO_TITULOS == 0 || Acao == 'I')
            {
                ID_MOVIMENTO_BANCARIO_TITULOS = dbUtil.GetUltId(_tabela, "id_movimentobancariotitulos");
                QueryString = new StringBuilder("INSERT INTO " + _tabela + " (id_movimento_bancario_titulos, id_movimento_bancario, id_usuarios, id_contas, id_bancos, id_centro_custo, id_titulos)");
                QueryString.Append("VALUES (@id_movimento_bancario_titulos, @id_movimento_bancario, @id_usuarios, @id_contas, @id_bancos, @id_centro_custo, @id_titulos)");
            }
            else
            {
                QueryString = new StringBuilder("UPDATE " + _tabela + " SET id_movimento_bancario =  @id_movimento_bancario, id_usuarios =  @id_usuarios, id_contas =  @id_contas, id_bancos =  @id_bancos, id_centro_custo =  @id_centro_custo, id_titulos =  @id_titulos");
                QueryString.Append(" WHERE id_movimentobancariotitulos = @id_movimento_bancario_titulos");
            }

            // The whole SQL text is lowercased before the command is built, so the parameter names
            // added below are written in lowercase to match their placeholders.
            IMyCommand cmd = dbUtil.GetMyCommand(QueryString.ToString().ToLower());
            cmd.ChangeCommandType(CommandType.Text);

            cmd.AddParameter("@id_movimento_bancario_titulos", MyDbTypes.Int32, ID_MOVIMENTO_BANCARIO_TITULOS);
            cmd.AddParameter("@id_movimento_bancario", MyDbTypes.Int32, ID_MOVIMENTO_BANCARIO);
            cmd.AddParameter("@id_usuarios", MyDbTypes.Int32, ID_USUARIOS);
            cmd.AddParameter("@id_contas", MyDbTypes.Int32, ID_CONTAS);
            cmd.AddParameter("@id_bancos", MyDbTypes.Int32, ID_BANCOS);
            cmd.AddParameter("@id_centro_custo", MyDbTypes.Int32, ID_CENTRO_CUSTO);
            cmd.AddParameter("@id_titulos", MyDbTypes.Int32, ID_TITULOS);

            SingleConnect.ExecuteCMDLivre(cmd.GetCommand(), true);

            // Returns the key of the written row: the GetUltId value after an insert, or the
            // passed id after an update.
            return ID_MOVIMENTO_BANCARIO_TITULOS;
        }

        #endregion

        public void dbAtualizaDtSinc(int id_movimentobancariotitulos)
        {
            // Takes data_sincronizacao from the database's current_timestamp rather than from the
            // client.
            SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_movimentobancariotitulos = {0}", id_movimentobancariotitulos), true);
        }

        /// <summary>
        /// Ignores the exclusion time and removes the row through the single-argument dbDelete, in
        /// line with the empty name from GetFieldExclusao.
        /// </summary>
        public void dbDelete(int id, DateTime dtExclusao)
        {
            dbDelete(id);
        }

        public string GetFieldExclusao()
        {
            return string.Empty;
        }

        public string GetPkName()
        {
            return "id_movimentobancariotitulos";
        }

        public string GetTableName()
        {
            return _tabela;
        }
    }
}
