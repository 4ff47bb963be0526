/*
 * Reads and writes rows of contas_carteiras_tbl, each linking a carteira, cedente and variacao to
 * an id_contas from a given data_inicio. Queries embed integer ids in the SQL text and return
 * DataTables through SingleConnect.ExecuteQueryLivre. dbWrite unpacks a positional object array
 * and hands it to dbWriteSinc, which chooses INSERT or UPDATE and binds typed parameters.
 * dbAtualizaDtSinc stamps data_sincronizacao on one row, and both dbDelete overloads remove the
 * row outright.
 */
using System;
using System.Linq;
using System.Text;
using dbBase;
using System.Data;

namespace dbModuloFinanceiro
{
    public class dbContasCarteiras : IDBClass
    {
        #region Funções IDbClass
        /// <summary>
        /// Table name used by every statement in this class and returned by GetTableName.
        /// </summary>
        private static string _tabela = "contas_carteiras_tbl";

        public DataTable dbGetByID(int id)
        {
            DataTable dt = new DataTable();
            dt = SingleConnect.ExecuteQueryLivre(
                String.Format("select * from " + _tabela + " WHERE id_contas_carteira={0}", id));
            return dt;
        }

        /// <summary>
        /// Lists all carteiras of the account, newest data_inicio first, including ones whose
        /// data_inicio is still in the future.
        /// </summary>
        public static DataTable dbGetContasCarteirasByIdContas(int id_contas)
        {
            DataTable dt = new DataTable();
            dt = SingleConnect.ExecuteQueryLivre("select * from " + _tabela + string.Format(" where id_contas={0} order by data_inicio desc ", id_contas));
            return dt;
        }

        /// <summary>
        /// Returns at most one row: the carteira with the latest data_inicio not after the
        /// database's current time. Example: with carteiras starting one month ago and next week,
        /// only the one from a month ago comes back.
        /// </summary>
        public static DataTable dbGetContaCarteiraByIdContasAtual(int id_contas)
        {
            DataTable dt = new DataTable();
            dt = SingleConnect.ExecuteQueryLivre("select * from " + _tabela + string.Format(" where id_contas={0} and data_inicio <= current_timestamp order by data_inicio desc limit 1", id_contas));
            return dt;
        }

        public static DataTable dbGetContasCarteiras()
        {
            DataTable dt = new DataTable();
            dt = SingleConnect.ExecuteQueryLivre("select * from " + _tabela);
            return dt;
        }

        public void dbDelete(int id_contas_carteiras)
        {
            SingleConnect.ExecuteCMDLivre(
                String.Format("delete from " + _tabela + " where id_contas_carteira = {0}", id_contas_carteiras));
        }

        /// <summary>
        /// Args needs at least these nine entries with these boxed types; a wrong type, such as a
        /// long in slot 0, makes the unboxing cast throw InvalidCastException. Passing 'X' as Acao
        /// leaves the choice to the id: 0 inserts, anything else updates.
        /// </summary>
        public int dbWrite(object[] Args)
        {
            int ID_CONTAS_CARTEIRAS = (int)Args[0];
            int ID_CONTAS = (int)Args[1];
            string CARTEIRA = (string)Args[2];
            DateTime DATA_HORA_CADASTRO = (DateTime)Args[3];
            int ID_USUARIOS_CADASTRO = (int)Args[4];
            int TIPO_CARTEIRA = (int)Args[5];
            string CEDENTE = (string)Args[6];
            string VARIACAO_CARTEIRA = (string)Args[7];
            DateTime DATA_INICIO = (DateTime)Args[8];
            
            return dbWriteSinc(
                ID_CONTAS_CARTEIRAS,
                ID_CONTAS,
                CARTEIRA,
                DATA_HORA_CADASTRO,
                ID_USUARIOS_CADASTRO,
                TIPO_CARTEIRA,
                CEDENTE,
                VARIACAO_CARTEIRA,
                DATA_INICIO,
                'X');
        }

        /// <summary>
        /// Acao 'I' forces an insert even with a nonzero id, and then the passed id is replaced by
        /// the one from dbUtil.GetUltId. The id actually written is returned, so callers should
        /// keep the return value rather than their argument.
        /// </summary>
        public int dbWriteSinc(int ID_CONTAS_CARTEIRAS, int ID_CONTAS, string CARTEIRA, DateTime DATA_HORA_CADASTRO, int ID_USUARIOS_CADASTRO, int TIPO_CARTEIRA, string CEDENTE, string VARIACAO_CARTEIRA, DateTime DATA_INICIO, Char Acao)
        {
            //salvar
            StringBuilder strSql;
            if (ID_CONTAS_CARTEIRAS == 0 || Acao == 'I')
            {
                ID_CONTAS_CARTEIRAS = dbUtil.GetUltId(_tabela, "id_contas_carteira");
                strSql =
                    new StringBuilder("INSERT INTO " + _tabela + " (id_contas_carteira, id_contas, carteira, data_hora_cadastro, id_usuarios_cadastro, tipo_carteira, cedente, variacao_carteira, data_inicio)");
                strSql.Append(
                    "VALUES (@id_contas_carteiras, @id_contas, @carteira, @data_hora_cadastro, @id_usuarios_cadastro, @tipo_carteira, @cedente, @variacao_carteira, @data_inicio)");
                
            }
            else
            {
                strSql = new StringBuilder("UPDATE " + _tabela + " SET id_contas =  @id_contas, carteira =  @carteira, data_hora_cadastro =  @data_hora_cadastro, id_usuarios_cadastro =  @id_usuarios_cadastro, tipo_carteira =  @tipo_carteira, cedente =  @cedente, variacao_carteira =  @variacao_carteira, data_inicio =  @data_inicio");
                strSql.Append(" WHERE id_contas_carteira = @id_contas_carteiras");
            }

            // The whole statement is lowercased, so placeholders and the names given to
            // AddParameter must stay lowercase to match.
            IMyCommand myCmd = dbUtil.GetMyCommand((strSql.ToString().ToLower()));
            myCmd.ChangeCommandType(CommandType.Text);

            // All nine parameters are bound on both paths; the UPDATE uses @id_contas_carteiras
            // only in its WHERE clause.
            myCmd.AddParameter("@id_contas_carteiras", MyDbTypes.Int32, ID_CONTAS_CARTEIRAS);
            myCmd.AddParameter("@id_contas", MyDbTypes.Int32, ID_CONTAS);
            myCmd.AddParameter("@carteira", MyDbTypes.VarChar, CARTEIRA);
            myCmd.AddParameter("@data_hora_cadastro", MyDbTypes.Date, DATA_HORA_CADASTRO);
            myCmd.AddParameter("@id_usuarios_cadastro", MyDbTypes.Int32, ID_USUARIOS_CADASTRO);
            myCmd.AddParameter("@tipo_carteira", MyDbTypes.Int32, TIPO_CARTEIRA);
            myCmd.AddParameter("@cedente", MyDbTypes.VarChar, CEDENTE);
            myCmd.AddParameter("@variacao_carteira", MyDbTypes.VarChar, VARIACAO_CARTEIRA);
            myCmd.AddParameter("@data_inicio", MyDbTypes.Date, DATA_INICIO);
            
            SingleConnect.ExecuteCMDLivre(myCmd.GetCommand());

            //retorno do id
            return ID_CONTAS_CARTEIRAS;
        }

        public void dbAtualizaDtSinc(int id_contas_carteiras)
        {
            SingleConnect.ExecuteCMDLivre(String.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_contas_carteira = {0}", id_contas_carteiras));
        }

        #endregion


        /// <summary>
        /// Empty string: this table has no exclusion timestamp column, unlike the other IDBClass
        /// implementations in this module, which return data_hora_exclusao.
        /// </summary>
        public string GetFieldExclusao()
        {
            return string.Empty;
        }

        public string GetPkName()
        {
            return "id_contas_carteira";
        }

        public string GetTableName()
        {
            return _tabela;
        }

        /// <summary>
        /// Delegates to the hard delete, consistent with the empty GetFieldExclusao, so the row is
        /// removed and dtExclusao is not stored.
        /// </summary>
        public void dbDelete(int id, DateTime dtExclusao)
        {
            dbDelete(id);
        }
    }
}
