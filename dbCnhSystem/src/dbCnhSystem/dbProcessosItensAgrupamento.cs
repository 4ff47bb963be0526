/*
 * Reads and writes rows that link a process to a payment form and a payment condition, with total
 * value, discount type, discount, monthly interest and down payment. Every read queries
 * processos_itens_agrupamento_vw, while writes, deletes and sync stamps go to
 * processos_itens_agrupamento_tbl. dbWrite unpacks a positional argument array and passes it to
 * dbWriteSinc, which picks insert or update and returns the row id. dbAtualizaDtSinc stamps
 * data_sincronizacao on its own, since neither write statement sets that column.
 */
#region

using System;
using System.Data;
using System.Text;
using dbBase;
using Util;

#endregion

// ReSharper restore CheckNamespace

// ReSharper disable once CheckNamespace

#pragma warning disable 169, 1591, 649

namespace dbCnhSystem
{
    public class dbProcessosItensAgrupamento : dbProcLogable, IDBClass
    {
        /// <summary>
        /// Target of every write, delete and sync stamp; dbDelete also derives the key column name
        /// from it.
        /// </summary>
        private static string _tabela = "processos_itens_agrupamento_tbl";
        private static string _vw = "processos_itens_agrupamento_vw";

        public DataTable dbGetByID(int id)
        {
            var tbl = new DataTable();

            // Reads through the view rather than _tabela, so the columns returned are those the
            // view exposes for that key.
            tbl = SingleConnect.ExecuteQueryLivre(string.Format("select * from " + _vw +
                                                                " WHERE id_processos_itens_agrupamento={0}", id));

            return tbl;
        }

        public static DataTable dbGetProcessosItensAgrupamento()
        {
            var tbl = new DataTable();

            tbl = SingleConnect.ExecuteQueryLivre(@"select * from " + _vw);

            return tbl;
        }

        public static DataTable dbGetProcessosItensAgrupamentoByIdFormPag(int IdFormPag)
        {
            var tbl = new DataTable();

            tbl = SingleConnect.ExecuteQueryLivre("select * from " + _vw +
                                                  string.Format(" where id_forma_pagamento={0}", IdFormPag));

            return tbl;
        }

        public static DataTable dbGetProcessosItensAgrupamentoByIdCondPag(int IdCondPag)
        {
            var tbl = new DataTable();

            tbl = SingleConnect.ExecuteQueryLivre("select * from " + _vw +
                                                  string.Format(" where id_condicao_pagamento={0}", IdCondPag));

            return tbl;
        }

        public static DataTable dbGetProcessosItensAgrupamentoByIdProcesso(int IdProcesso)
        {
            var tbl = new DataTable();

            // A process's rows come newest first, sorted by data_hora_inclusao descending.
            tbl = SingleConnect.ExecuteQueryLivre("select * from " + _vw +
                                                  string.Format(" where id_processos={0} order by data_hora_inclusao desc",
                                                      IdProcesso));

            return tbl;
        }

        /// <summary>
        /// Matches rows whose data_hora_inclusao falls on that day, whatever the time of day, since
        /// only the date part is compared with a date-only string like '2024-03-05'.
        /// </summary>
        public static DataTable dbGetProcessosItensAgrupamentoByIdProcessoData(int IdProcesso, DateTime Data)
        {
            var tbl = new DataTable();

            tbl = SingleConnect.ExecuteQueryLivre("select * from " + _vw +
                                                  string.Format(
                                                      " where id_processos={0} and date(data_hora_inclusao)='{1}' order by data_hora_inclusao desc",
                                                      IdProcesso, Data.ToString("yyyy-MM-dd")));

            return tbl;
        }

        public void dbDelete(int id_processos_itens_agrupamento)
        {
            // The key column name comes from the table name: processos_itens_agrupamento_tbl
            // without _tbl gives id_processos_itens_agrupamento, the same name GetPkName returns.
            // The database name and processos_exclusoes_log_tbl are passed with the id to the
            // inherited dbPreparedDelete.
            dbPreparedDelete("criar_cnhsystem_db", _tabela,
                "id_" + _tabela.Replace("_tbl", string.Empty),
                id_processos_itens_agrupamento, "processos_exclusoes_log_tbl");
        }

        /// <summary>
        /// Args must hold these boxed types at indexes 0 to 9: four ints, a DateTime, a double, a
        /// string and three doubles. Unboxing needs the exact type, so a boxed int in a double
        /// slot, such as 10 instead of 10.0 for the total, throws InvalidCastException. Fewer than
        /// ten items throws IndexOutOfRangeException.
        /// </summary>
        public int dbWrite(object[] Args)
        {
            int ID_PROCESSOS_ITENS_AGRUPAMENTO = (int) Args[0];
            int ID_PROCESSOS = (int) Args[1];
            int ID_FORMA_PAGAMENTO = (int) Args[2];
            int ID_CONDICAO_PAGAMENTO = (int) Args[3];
            DateTime DATA_HORA_INCLUSAO = (DateTime) Args[4];
            double ValorTotal = (double) Args[5];
            string TipoDesconto = (string) Args[6];
            double Desconto = (double) Args[7];
            double JurosMes = (double) Args[8];
            double Entrada = (double) Args[9];

            // 'X' is not 'I', so here only the id decides: 0 inserts and any other value updates.
            char Acao = 'X';

            return dbWriteSinc(ID_PROCESSOS_ITENS_AGRUPAMENTO, ID_PROCESSOS, ID_FORMA_PAGAMENTO, ID_CONDICAO_PAGAMENTO,
                DATA_HORA_INCLUSAO, Acao, ValorTotal, TipoDesconto, Desconto, JurosMes, Entrada);
        }

        /// <summary>
        /// Both statements end with a select, so the scalar read back is the row id either way. On
        /// insert, MySQL's last_insert_id() gives the key the database generated; on update, the
        /// given id is echoed. Id 0, or Acao 'I' with any id, runs the insert, and because its
        /// column list has no key column, a non-zero id passed with 'I' is not stored.
        /// </summary>
        public int dbWriteSinc(int ID_PROCESSOS_ITENS_AGRUPAMENTO, int ID_PROCESSOS, int ID_FORMA_PAGAMENTO,
            int ID_CONDICAO_PAGAMENTO, DateTime DATA_HORA_INCLUSAO, char Acao, double ValorTotal, string TipoDesconto,
            double Desconto, double JurosMes, double Entrada)
        {
            StringBuilder sql;
            if (ID_PROCESSOS_ITENS_AGRUPAMENTO == 0 || Acao == 'I')
            {
                sql = new StringBuilder("INSERT INTO " + _tabela +
                                        " (id_processos, id_forma_pagamento, id_condicao_pagamento, data_hora_inclusao,valor_total,tipo_desconto,desconto,juro_mes,entrada,id_operador_ultima_acao)");
                sql.Append(
                    "VALUES (@id_processos, @id_forma_pagamento, @id_condicao_pagamento, @data_hora_inclusao,@valor_total,@tipo_desconto,@desconto,@juro_mes,@entrada,@id_operador_ultima_acao); select last_insert_id();");
            }
            else
            {
                sql =
                    new StringBuilder("UPDATE " + _tabela +
                                      " SET id_processos =  @id_processos, id_forma_pagamento =  @id_forma_pagamento, id_condicao_pagamento =  @id_condicao_pagamento, data_hora_inclusao =  @data_hora_inclusao,valor_total=@valor_total,tipo_desconto=@tipo_desconto,desconto=@desconto,juro_mes=@juro_mes,entrada=@entrada,id_operador_ultima_acao=@id_operador_ultima_acao ");
                sql.Append(
                    " WHERE id_processos_itens_agrupamento = @id_processos_itens_agrupamento; select @id_processos_itens_agrupamento;");
            }

            // The whole statement is lowercased. Every table, column and parameter name here is
            // already lowercase, so only the keywords change and the parameter names below still
            // match.
            IMyCommand cmd = dbUtil.GetMyCommand(sql.ToString().ToLower());

            cmd.ChangeCommandType(CommandType.Text);
            cmd.AddParameter("@id_processos_itens_agrupamento", MyDbTypes.Int32, ID_PROCESSOS_ITENS_AGRUPAMENTO);
            cmd.AddParameter("@id_processos", MyDbTypes.Int32, ID_PROCESSOS);
            cmd.AddParameter("@id_forma_pagamento", MyDbTypes.Int32, ID_FORMA_PAGAMENTO);
            cmd.AddParameter("@id_condicao_pagamento", MyDbTypes.Int32, ID_CONDICAO_PAGAMENTO);
            cmd.AddParameter("@data_hora_inclusao", MyDbTypes.DateTime, DATA_HORA_INCLUSAO);
            cmd.AddParameter("@valor_total", MyDbTypes.Double, ValorTotal);
            cmd.AddParameter("@tipo_desconto", MyDbTypes.VarChar, TipoDesconto);
            cmd.AddParameter("@desconto", MyDbTypes.Double, Desconto);
            cmd.AddParameter("@juro_mes", MyDbTypes.Double, JurosMes);
            cmd.AddParameter("@entrada", MyDbTypes.Double, Entrada);
            // The last-action operator comes from dbVariaveisSistema.idOperador at write time, not
            // from the arguments.
            cmd.AddParameter("@id_operador_ultima_acao", MyDbTypes.Int32, dbVariaveisSistema.idOperador);
            // Util.Util.ParseInt turns the scalar from the trailing select into the int that is
            // returned.
            return Util.Util.ParseInt(SingleConnect.ExecuteCMDLivreEscalar(cmd.GetCommand(), true));
        }

        /// <summary>
        /// Sets data_sincronizacao for one row to the database server's current_timestamp. It is
        /// the only code in this class that writes that column.
        /// </summary>
        public void dbAtualizaDtSinc(int id_processos_itens_agrupamento)
        {
            SingleConnect.ExecuteCMDLivre(
                string.Format(
                    "update " + _tabela +
                    " set data_sincronizacao = current_timestamp where id_processos_itens_agrupamento = {0}",
                    id_processos_itens_agrupamento), true);

        }

        #region Implementação IPKName, IFieldExclusao

        public string GetFieldExclusao()
        {
            return string.Empty;
        }

        public string GetPkName()
        {
            return "id_processos_itens_agrupamento";
        }

        public string GetTableName()
        {
            return _tabela;
        }

        public void dbDelete(int id, DateTime dtExclusao)
        {
            dbDelete(id);
        }

        #endregion
    }

}
