/*
 * Reads and writes rows of titulos_baixa_tbl through SingleConnect and exposes the table and key
 * names through dbBase.IDBClass. Lookups build a SELECT string and return the resulting DataTable.
 * dbWrite unpacks a positional object array into dbWriteSinc, which chooses between a
 * parameterised INSERT and UPDATE and returns the row id as an int. Deletion goes through a stored
 * procedure call that also receives the current operator and the exclusions log table name. The
 * current operator comes from dbVariaveisSistema.idOperador and is read at call time rather than
 * stored here.
 */
using System;
using System.Linq;
using System.Text;
using dbBase;
using System.Data;
using System.Windows.Forms;

namespace dbModuloFinanceiro
{
    public class dbTitulosBaixa : dbBase.IDBClass
    {
        /// <summary>
        /// Table name shared by every query in the class and returned by GetTableName.
        /// </summary>
        private static string _tabela = "titulos_baixa_tbl";

        public DataTable dbGetByID(int id)
        {
            DataTable table = new DataTable();
            table = SingleConnect.ExecuteQueryLivre(string.Format("select * from " + _tabela + " WHERE id_titulos_baixa={0}", id));
            return table;
        }

        /// <summary>
        /// Orders by id_titulos_baixa descending and passes the query to dbUtil.AdaptaQueryTopN
        /// with 1, so the result is capped at the newest settlement of the given title.
        /// </summary>
        public DataTable dbGetByIDTitulo(int id)
        {
            DataTable table = new DataTable();
            table = SingleConnect.ExecuteQueryLivre(dbUtil.AdaptaQueryTopN(string.Format("select * from " + _tabela + " WHERE id_titulos={0} order by id_titulos_baixa desc", id), 1));
            return table;
        }

        public DataTable dbGetByIDConta(int IdConta)
        {
            DataTable table = new DataTable();
            table = SingleConnect.ExecuteQueryLivre(dbUtil.AdaptaQueryTopN(string.Format("select * from " + _tabela + string.Format(" WHERE id_contas={0}", IdConta), IdConta), 1));
            return table;
        }

        public static DataTable dbGetTitulosBaixa()
        {
            DataTable table = new DataTable();
            table = SingleConnect.ExecuteQueryLivre("select * from " + _tabela);
            return table;
        }

        public static DataTable dbGetTitulosBaixaByIdLocaisBaixa(int IdLocalBaixa)
        {
            DataTable table = new DataTable();
            table = SingleConnect.ExecuteQueryLivre("select * from " + _tabela + string.Format(" where id_locais_baixa={0}", IdLocalBaixa));
            return table;
        }

        /// <summary>
        /// Calls prepared_delete_sp with the schema name, table, key column, a quoted WHERE
        /// condition such as 'id_titulos_baixa=7', the current operator id and the exclusions log
        /// table.
        /// </summary>
        public void dbDelete(int id_titulos_baixa)
        {
            SingleConnect.ExecuteCMDLivre("CALL prepared_delete_sp('criar_cnhsystem_db','titulos_baixa_tbl','id_titulos_baixa',"
                + string.Format("'id_titulos_baixa={0}'", id_titulos_baixa)
                + "," + dbVariaveisSistema.idOperador + ",'titulos_exclusoes_log_tbl');", true);
        }

        /// <summary>
        /// Args must hold 18 values in parameter order. Index 13 maps to IdFormasPagamento because
        /// Acao is fixed to 'X' and is not taken from the array. Any wrong type at any index throws
        /// InvalidCastException before SQL is built.
        /// </summary>
        public int dbWrite(object[] Args)
        {
            return dbWriteSinc((int)Args[0], (int)Args[1], (int)Args[2], (int)Args[3], (int)Args[4], (int)Args[5],
                (int)Args[6], (DateTime)Args[7], (double)Args[8], (double)Args[9], (double)Args[10], (double)Args[11], (double)Args[12], 'X', (int)Args[13],
                (int)Args[14], (int)Args[15], (int)Args[16], (int)Args[17]);
        }

        /// <summary>
        /// With Acao 'X', the mode depends only on the id: 0 gives an INSERT and any other value
        /// gives an UPDATE. Each statement ends with a SELECT so one scalar call returns the id. An
        /// insert returns last_insert_id(); an update with id 42 returns 42.
        /// </summary>
        public int dbWriteSinc(int ID_TITULOS_BAIXA, int ID_USUARIOS, int ID_TITULOS, int ID_CONTAS, int ID_LOCAIS_BAIXA, int ID_AGENTES,
            int ID_MOVIMENTO_BANCARIO, DateTime DATA, double VALOR, double DESCONTO, double CUSTO_PROCESSOS, double JUROS,
            double CUSTO_BANCARIO, char Acao, int IdFormasPagamento, int ID_OPERADOR_BAIXA, int AGENCIA_CHEQUE, int CONTA_CHEQUE
            , int NUMERO_CHEQUE)
        {
            IMyCommand cmd;

            StringBuilder str;
            // 'I' forces an INSERT even when a nonzero id is given. In that case the id parameter
            // is bound but ignored, because the INSERT column list omits id_titulos_baixa.
            if (ID_TITULOS_BAIXA == 0 || Acao == 'I')
            {
                str = new StringBuilder("INSERT INTO " + _tabela + " ( id_usuarios, id_titulos, id_contas, id_locais_baixa, " +
                    "id_agentes, id_movimento_bancario, data, valor, desconto, custo_processos, " +
                    "juros, custo_bancario,id_formas_pagamento, id_operador_baixa, agencia_cheque, conta_cheque, " +
                    "numero_cheque,id_operador_ultima_acao)");

                str.Append("VALUES ( @id_usuarios, @id_titulos, @id_contas, @id_locais_baixa, @id_agentes, @id_movimento_bancario, @data, " +
                           "@valor, @desconto, @custo_processos, @juros, @custo_bancario,@id_formas_pagamento, @id_operador_baixa, @agencia_cheque, " +
                           "@conta_cheque, @numero_cheque,@id_operador_ultima_acao); select last_insert_id();");
            }
            else
            {
                str = new StringBuilder("UPDATE " + _tabela + " SET " +
                          "id_usuarios =  @id_usuarios, " +
                          "id_titulos =  @id_titulos, " +
                          "id_contas =  @id_contas, " +
                          "id_locais_baixa =  @id_locais_baixa, " +
                          "id_agentes =  @id_agentes, " +
                          "id_movimento_bancario =  @id_movimento_bancario, " +
                          "data =  @data, " +
                          "valor =  @valor, " +
                          "desconto =  @desconto, " +
                          "custo_processos =  @custo_processos, " +
                          "juros =  @juros, " +
                          "custo_bancario =  @custo_bancario,"+
                          "id_formas_pagamento=@id_formas_pagamento, " +
                          "id_operador_baixa = @id_operador_baixa, " +
                          "agencia_cheque = @agencia_cheque, " +
                          "conta_cheque = @conta_cheque, " +
                          "numero_cheque = @numero_cheque," +
                          "id_operador_ultima_acao=@id_operador_ultima_acao ");
                str.Append(" WHERE id_titulos_baixa = @id_titulos_baixa; select @id_titulos_baixa;");
            }

            // ToLower applies to the whole statement, including parameter names. This only works
            // because every AddParameter below uses lowercase names.
            cmd = dbUtil.GetMyCommand(str.ToString().ToLower());  
            cmd.ChangeCommandType(CommandType.Text);
            
            // Bound in both modes; only the UPDATE and its trailing SELECT reference it.
            cmd.AddParameter("@id_titulos_baixa",MyDbTypes.dbInt,ID_TITULOS_BAIXA);
            cmd.AddParameter("@id_usuarios", MyDbTypes.dbInt, ID_USUARIOS);
            cmd.AddParameter("@id_titulos", MyDbTypes.dbInt, ID_TITULOS);
            // Only id_contas and id_movimento_bancario go through Util.Util.PreparaNull; every
            // other id is bound exactly as given.
            cmd.AddParameter("@id_contas", MyDbTypes.dbInt, Util.Util.PreparaNull(ID_CONTAS));
            cmd.AddParameter("@id_locais_baixa", MyDbTypes.dbInt, ID_LOCAIS_BAIXA);
            cmd.AddParameter("@id_agentes", MyDbTypes.dbInt, ID_AGENTES);
            cmd.AddParameter("@id_movimento_bancario", MyDbTypes.dbInt, Util.Util.PreparaNull(ID_MOVIMENTO_BANCARIO));
            cmd.AddParameter("@data", MyDbTypes.dbDateTime, DATA);
            cmd.AddParameter("@valor", MyDbTypes.dbDecimal, VALOR);
            cmd.AddParameter("@desconto", MyDbTypes.dbDecimal, DESCONTO);
            cmd.AddParameter("@custo_processos", MyDbTypes.dbDecimal, CUSTO_PROCESSOS);
            cmd.AddParameter("@juros", MyDbTypes.dbDecimal, JUROS);
            cmd.AddParameter("@custo_bancario", MyDbTypes.dbDecimal, CUSTO_BANCARIO);
            cmd.AddParameter("@id_formas_pagamento", MyDbTypes.dbInt, IdFormasPagamento);
            // Bound from dbVariaveisSistema.idOperador, the same value as
            // @id_operador_ultima_acao; the ID_OPERADOR_BAIXA argument is not read.
            cmd.AddParameter("@id_operador_baixa", MyDbTypes.dbInt, dbVariaveisSistema.idOperador);
            cmd.AddParameter("@agencia_cheque", MyDbTypes.dbInt, AGENCIA_CHEQUE);
            cmd.AddParameter("@conta_cheque", MyDbTypes.dbInt, CONTA_CHEQUE);
            cmd.AddParameter("@numero_cheque", MyDbTypes.dbInt, NUMERO_CHEQUE);
            cmd.AddParameter("@id_operador_ultima_acao", MyDbTypes.dbInt, dbVariaveisSistema.idOperador);
            try
            {
                // The scalar result is converted with Util.Util.ParseInt, giving the inserted or
                // updated row id.
                return Util.Util.ParseInt(SingleConnect.ExecuteCMDLivreEscalar(cmd.GetCommand(), true));
            }
            catch (Exception err)
            {
                // Shows one message box per exception in the InnerException chain, outermost
                // first. It then returns 0, which callers also receive for the insert marker
                // value.
                do
                {
                    MessageBox.Show(err.Message);
                    err = err.InnerException;
                } while (err != null);
                return 0;
            }
        }

        public void dbAtualizaDtSinc(int id_titulos_baixa)
        {
            // Stamps data_sincronizacao with the database's current_timestamp, not the client
            // clock.
            SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_titulos_baixa = {0}", id_titulos_baixa), true);
        }

        #region dbInterface Members
        /// <summary>
        /// dtExclusao is not used; this overload only forwards the id to the stored-procedure
        /// delete above.
        /// </summary>
        public void dbDelete(int id, DateTime dtExclusao)
        {
             dbDelete(id);
        }
        #endregion

        #region IDBClass Members

        public string GetFieldExclusao()
        {
            return string.Empty;
        }

        /// <summary>
        /// Matches the key column used by dbGetByID, dbDelete and the UPDATE's WHERE clause.
        /// </summary>
        public string GetPkName()
        {
            return "id_titulos_baixa";
        }

        public string GetTableName()
        {
            return _tabela;
        }

        #endregion
    }
}
