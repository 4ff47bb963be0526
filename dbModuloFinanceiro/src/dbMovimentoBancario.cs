/*
 * Stores bank movements in movimento_bancario_tbl, each with user, conta, banco, cost center,
 * launch and movement dates, a tipo char, a historico and a value. Reads and deletes embed integer
 * ids in the SQL text. dbWrite unpacks a positional array and passes it to dbWriteSinc, which
 * picks INSERT or UPDATE and binds typed parameters. The two-argument dbDelete marks
 * data_hora_exclusao with the database's current time, the one-argument overload removes the row,
 * and dbAtualizaDtSinc stamps data_sincronizacao.
 */
using System;
using System.Linq;
using System.Text;
using dbBase;
using System.Data;

namespace dbModuloFinanceiro
{
    public class dbMovimentoBancario : IDBClass
    {
        #region Funções IDbClass
        private static string _tabela = "movimento_bancario_tbl";

        public DataTable dbGetByID(int id)
        {
            DataTable dt = new DataTable();
            dt = SingleConnect.ExecuteQueryLivre(
                String.Format("select * from " + _tabela + " WHERE id_movimentobancario={0}", id));
            return dt;
        }

        /// <summary>
        /// Returns every row, soft-deleted ones included, since no data_hora_exclusao filter is
        /// applied; the same holds for the two lookups below.
        /// </summary>
        public static DataTable dbGetMovimentoBancario()
        {
            DataTable dt = new DataTable();
            dt = SingleConnect.ExecuteQueryLivre("select * from " + _tabela);
            return dt;
        }

        public static DataTable dbGetMovimentoBancarioByIdCentroCusto(int IdCentroCusto)
        {
            DataTable dt = new DataTable();
            dt =
                SingleConnect.ExecuteQueryLivre("select * from " + _tabela + String.Format(" where id_centro_custo={0}", IdCentroCusto));
            return dt;
        }

        public static DataTable dbGetMovimentoBancarioByIdContas(int IdContas)
        {
            DataTable dt = new DataTable();
            dt =
                SingleConnect.ExecuteQueryLivre("select * from " + _tabela + String.Format(" where id_contas={0} ", IdContas));
            return dt;
        }

        public void dbDelete(int id_movimentobancario)
        {
            SingleConnect.ExecuteCMDLivre(
                String.Format("delete from " + _tabela + " where id_movimentobancario = {0}", id_movimentobancario));
        }

        /// <summary>
        /// Soft delete: data_hora_exclusao takes current_timestamp from the database rather than
        /// the passed date.
        /// </summary>
        public void dbDelete(int id_movimentobancario, DateTime data_hora_exclusao)
        {
            SingleConnect.ExecuteCMDLivre(String.Format("update " + _tabela + " set data_hora_exclusao = current_timestamp where id_movimentobancario = {0}", id_movimentobancario));
        }

        /// <summary>
        /// Args needs at least ten entries; slot 6 must be a boxed char and slot 8 a boxed double,
        /// so a decimal there throws InvalidCastException on unboxing.
        /// </summary>
        public int dbWrite(Object[] Args)
        {
            int ID_MOVIMENTO_BANCARIO = (int)Args[0];
            int ID_USUARIOS = (int)Args[1];
            int ID_CONTAS = (int)Args[2];
            int ID_BANCOS = (int)Args[3];
            int ID_CENTRO_CUSTO = (int)Args[4];
            DateTime DATA_LANCAMENTO = (DateTime)Args[5];
            Char TIPO = (char)Args[6];
            string HISTORICO = (string)Args[7];
            double VALOR = (double)Args[8];
            DateTime DATA_MOVIMENTO = (DateTime)Args[9];

            return dbWriteSinc(ID_MOVIMENTO_BANCARIO, ID_USUARIOS, ID_CONTAS, ID_BANCOS, ID_CENTRO_CUSTO, DATA_LANCAMENTO,
            TIPO, HISTORICO, VALOR, DATA_MOVIMENTO, 'X');
        }

        public int dbWriteSinc(int ID_MOVIMENTO_BANCARIO, int ID_USUARIOS, int ID_CONTAS, int ID_BANCOS, int ID_CENTRO_CUSTO, DateTime DATA_LANCAMENTO, Char TIPO, string HISTORICO, double VALOR, DateTime DATA_MOVIMENTO, Char Acao)
        {
            //salvar
            StringBuilder strSql;
            // Id 0 or Acao 'I' inserts under a fresh key from dbUtil.GetUltId; any other id with
            // 'X' updates that row. Either way the id written is returned.
            if (ID_MOVIMENTO_BANCARIO == 0 || Acao == 'I')
            {
                ID_MOVIMENTO_BANCARIO = dbUtil.GetUltId(_tabela, "id_movimentobancario");
                strSql =
                    new StringBuilder("INSERT INTO " + _tabela + " (id_movimentobancario, id_usuarios, id_contas, id_bancos, id_centro_custo, data_lancamento, tipo, historico, valor, data_movimento)");
                strSql.Append(
                    "VALUES (@id_movimento_bancario, @id_usuarios, @id_contas, @id_bancos, @id_centro_custo, @data_lancamento, @tipo, @historico, @valor, @data_movimento)");


            }
            else
            {
                strSql = new StringBuilder("UPDATE " + _tabela + " SET id_usuarios =  @id_usuarios, id_contas =  @id_contas, id_bancos =  @id_bancos, id_centro_custo =  @id_centro_custo, data_lancamento =  @data_lancamento, tipo =  @tipo, historico =  @historico, valor =  @valor, data_movimento =  @data_movimento");
                strSql.Append(" WHERE id_movimentobancario = @id_movimento_bancario");
            }

            // The statement is lowercased, so placeholders and AddParameter names must stay
            // lowercase to match.
            IMyCommand myCmd = dbUtil.GetMyCommand((strSql.ToString().ToLower()));
            myCmd.ChangeCommandType(CommandType.Text);

            // All ten parameters are bound on both paths; in the UPDATE the id is used only in the
            // WHERE clause.
            myCmd.AddParameter("@id_movimento_bancario", MyDbTypes.Int32, ID_MOVIMENTO_BANCARIO);
            myCmd.AddParameter("@id_usuarios", MyDbTypes.Int32, ID_USUARIOS);
            myCmd.AddParameter("@id_contas", MyDbTypes.Int32, ID_CONTAS);
            myCmd.AddParameter("@id_bancos", MyDbTypes.Int32, ID_BANCOS);
            myCmd.AddParameter("@id_centro_custo", MyDbTypes.Int32, ID_CENTRO_CUSTO);
            myCmd.AddParameter("@data_lancamento", MyDbTypes.Date, DATA_LANCAMENTO);
            myCmd.AddParameter("@tipo", MyDbTypes.Char, TIPO);
            myCmd.AddParameter("@historico", MyDbTypes.VarChar, HISTORICO);
            myCmd.AddParameter("@valor", MyDbTypes.Decimal, VALOR);
            myCmd.AddParameter("@data_movimento", MyDbTypes.Date, DATA_MOVIMENTO);
            
            SingleConnect.ExecuteCMDLivre(myCmd.GetCommand());

            //retorno do id

            return ID_MOVIMENTO_BANCARIO;
        }

        /// <summary>
        /// Sets data_sincronizacao to the database's current time for one row.
        /// </summary>
        public void dbAtualizaDtSinc(int id_movimentobancario)
        {
            SingleConnect.ExecuteCMDLivre(String.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_movimentobancario = {0}", id_movimentobancario));
        }

        #endregion


        public string GetFieldExclusao()
        {
            return "data_hora_exclusao";
        }

        public string GetPkName()
        {
            return "id_movimentobancario";
        }

        /// <summary>
        /// Returns the table itself, so readers using this name see soft-deleted rows unless they
        /// filter on GetFieldExclusao.
        /// </summary>
        public string GetTableName()
        {
            return _tabela;
        }
    }
}
