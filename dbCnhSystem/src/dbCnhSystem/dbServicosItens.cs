/*
 * Reads and writes the rows that link items to services in servicos_itens_tbl. The lookups that
 * select _fields join itens_tbl, so each result carries the item's description and type id.
 * Removal is soft: dbDelete stamps data_hora_exclusao, most lookups skip stamped rows, and any
 * update through dbWriteSinc clears the stamp again. dbWrite unpacks a positional argument array
 * and hands it to dbWriteSinc, which inserts or updates depending on the key and action code and
 * returns the key used. A separate query sums the daily class limits of a process's service over a
 * list of item ids.
 */
#region Using
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using dbBase;
#endregion

namespace dbCnhSystem
{
    public class dbServicosItens:IDBClass
    {
        /// <summary>
        /// Column list shared by the lookups below. The two itens_tbl columns resolve only because
        /// each of those queries inner-joins itens_tbl, so a link whose item row is missing is left
        /// out of the results.
        /// </summary>
        public const string _fields = " servicos_itens_tbl.*,itens_tbl.descricao,itens_tbl.id_tipos_itens ";
        private static string _tabela = "servicos_itens_tbl";

        /// <summary>
        /// Returns the link with this key whether or not it has been soft-deleted, since no
        /// data_hora_exclusao filter is applied.
        /// </summary>
        public DataTable dbGetByID(int id)
        {
            DataTable dt = new DataTable();
            dt = SingleConnect.ExecuteQueryLivre(string.Format("select " + _fields+" from " + _tabela + " inner join itens_tbl on  itens_tbl.id_itens=servicos_itens_tbl.id_item WHERE id_servicos_itens={0}", id));

            return dt;
        }

        public static DataTable dbGetServicosItens()
        {
            DataTable dt = new DataTable();
            dt = SingleConnect.ExecuteQueryLivre("select " + _fields + " from " + _tabela + "  inner join itens_tbl on  itens_tbl.id_itens=servicos_itens_tbl.id_item where servicos_itens_tbl.data_hora_exclusao is null");


            return dt;
        }

        /// <summary>
        /// Filters by item rather than by service, and unlike the service-based lookups it also
        /// returns soft-deleted links.
        /// </summary>
        public static DataTable dbGetServicosItensByIdItens(int IdItens)
        {
            DataTable dt = new DataTable();
            dt = SingleConnect.ExecuteQueryLivre("select " + _fields + " from " + _tabela + string.Format("  inner join itens_tbl on  itens_tbl.id_itens=servicos_itens_tbl.id_item where servicos_itens_tbl.id_item={0}", IdItens));

            return dt;
        }

        /// <summary>
        /// The extra join to tipos_itens_tbl is used only to sort the service's active items by
        /// type description.
        /// </summary>
        public static DataTable dbGetServicosItensByIdServicos(int IdServico)
        {
            DataTable dt = new DataTable();
            dt = SingleConnect.ExecuteQueryLivre(string.Format("select " + _fields + " from " + _tabela + string.Format("  inner join itens_tbl on itens_tbl.id_itens=servicos_itens_tbl.id_item inner join tipos_itens_tbl on tipos_itens_tbl.id_tipos_itens=itens_tbl.id_tipos_itens where id_servico={0} and servicos_itens_tbl.data_hora_exclusao is null order by tipos_itens_tbl.descricao", IdServico)));

            return dt;
        }

        /// <summary>
        /// Works like dbGetServicosItensByIdServicos but keeps only items whose id_tipos_itens
        /// equals TpDoc.
        /// </summary>
        public static DataTable dbGetServicosItensByIdServicosTpDoc(int IdServico, int TpDoc)
        {
            DataTable dt = new DataTable();
            dt = SingleConnect.ExecuteQueryLivre(string.Format("select " + _fields + " from " + _tabela + string.Format("  inner join itens_tbl on itens_tbl.id_itens=servicos_itens_tbl.id_item inner join tipos_itens_tbl on tipos_itens_tbl.id_tipos_itens=itens_tbl.id_tipos_itens where id_servico={0} and itens_tbl.id_tipos_itens={1} and servicos_itens_tbl.data_hora_exclusao is null order by tipos_itens_tbl.descricao", IdServico, TpDoc)));

            return dt;
        }

        public void dbDelete(int id_servicos_itens)
        {
            dbDelete(id_servicos_itens, DateTime.Now);
        }

        /// <summary>
        /// Soft delete: the row stays and data_hora_exclusao is set to the database's
        /// current_timestamp. That hides the row from the filtered lookups until a later
        /// dbWriteSinc update clears it.
        /// </summary>
        public void dbDelete(int id_servicos_itens, DateTime data_hora_exclusao)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela + " set data_hora_exclusao = current_timestamp where id_servicos_itens = {0}", id_servicos_itens), true);
        }

        /// <summary>
        /// Args must hold, in order, boxed ints for key, item, service and quantity, then a string
        /// for pago_pelo_cliente, then ints for the daily class limit and the daytime and
        /// night-time minimums. A wrong type throws InvalidCastException. The 'X' action means an
        /// insert happens only when the key is 0.
        /// </summary>
        public int dbWrite(object[] Args)
        {
            int ID_SERVICOS_ITENS = (int)Args[0];
            int ID_ITEM = (int)Args[1];
            int ID_SERVICO = (int)Args[2];
            int QUANTIDADE = (int)Args[3];
            string PagoPeloCliente = (string)Args[4];
            int qtdLimiteAulasDias = (int)Args[5];
            int qtdMinimaDiurna = (int)Args[6];
            int qtdMinimaNoturna = (int)Args[7];

            return dbWriteSinc(ID_SERVICOS_ITENS, ID_ITEM, ID_SERVICO, QUANTIDADE, 'X', PagoPeloCliente, qtdLimiteAulasDias, qtdMinimaDiurna, qtdMinimaNoturna);
        }

        public int dbWriteSinc(int ID_SERVICOS_ITENS, int ID_ITEM, int ID_SERVICO, int QUANTIDADE, char Acao,
            string PagoPeloCliente, int qtdLimiteAulasDias, int qtdMinimaDiurna, int qtdMinimaNoturna)
        {
            StringBuilder SQL;
            // Inserts when no key is known or when the caller forces it with 'I'. In both cases
            // the incoming key is discarded and replaced by the one from dbUtil.GetUltId, so a
            // forced insert never keeps the caller's key.
            if (ID_SERVICOS_ITENS == 0 || Acao == 'I')
            {
                ID_SERVICOS_ITENS = dbUtil.GetUltId(_tabela, "id_servicos_itens");
                SQL = new StringBuilder("INSERT INTO " + _tabela + " (id_servicos_itens, id_item, id_servico, quantidade,pago_pelo_cliente, qtd_limite_aulas_dia, qtd_minima_diurna, qtd_minima_noturna)");
                SQL.Append("VALUES (@id_servicos_itens, @id_item, @id_servico, @quantidade,@pago_pelo_cliente, @qtd_limite_aulas_dia, @qtd_minima_diurna, @qtd_minima_noturna)");
            }
            else
            {
                // Rewrites every column and sets data_hora_exclusao back to null, so saving a
                // soft-deleted link restores it.
                SQL = new StringBuilder("UPDATE " + _tabela + " SET id_item =  @id_item, id_servico =  @id_servico, quantidade =  @quantidade, data_hora_exclusao = null, pago_pelo_cliente=@pago_pelo_cliente, qtd_limite_aulas_dia = @qtd_limite_aulas_dia, qtd_minima_diurna = @qtd_minima_diurna, qtd_minima_noturna = @qtd_minima_noturna");
                SQL.Append(" WHERE id_servicos_itens = @id_servicos_itens");
            }
            // Lowercasing the whole statement also lowercases the @names. They still match because
            // every parameter name added below is already lowercase, and parameter values are not
            // affected.
            IMyCommand Comm = dbUtil.GetMyCommand(SQL.ToString().ToLower());

            Comm.ChangeCommandType(System.Data.CommandType.Text);

            Comm.AddParameter("@id_servicos_itens", MyDbTypes.MyInt, ID_SERVICOS_ITENS);
            Comm.AddParameter("@id_item", MyDbTypes.MyInt, ID_ITEM);
            Comm.AddParameter("@id_servico", MyDbTypes.MyInt, ID_SERVICO);
            Comm.AddParameter("@quantidade", MyDbTypes.MyInt, QUANTIDADE);
            Comm.AddParameter("@pago_pelo_cliente", MyDbTypes.MyString, PagoPeloCliente);
            Comm.AddParameter("@qtd_limite_aulas_dia", MyDbTypes.MyInt, qtdLimiteAulasDias);
            Comm.AddParameter("@qtd_minima_diurna", MyDbTypes.MyInt, qtdMinimaDiurna);
            Comm.AddParameter("@qtd_minima_noturna", MyDbTypes.MyInt, qtdMinimaNoturna);

            SingleConnect.ExecuteCMDLivre(Comm.GetCommand(), true);

            // Returns the key actually written, which for inserts is the newly taken id, so
            // callers should use this value instead of the one they passed.
            return ID_SERVICOS_ITENS;
        }

        public void dbAtualizaDtSinc(int id_servicos_itens)
        {
            // Records when this row was last synchronized, using the database clock.
            SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_servicos_itens = {0}", id_servicos_itens), true);
        }

        public string GetFieldExclusao()
        {
            return string.Empty;
        }

        public string GetPkName()
        {
            return "id_servicos_itens";
        }

        public string GetTableName()
        {
            return "servicos_itens_tbl";
        }

        /// <summary>
        /// Retorna a quantidade de aulas que podem ser passadas por dia baseados nos itens cadastrados no serviço.
        /// </summary>
        public static DataTable dbGetQtdLimiteAulasDiaByIdsItens(int id_processos, string id_itens)
        {
            // Rebuilds the id list from integers only. Each piece is trimmed of spaces and single
            // quotes and then parsed, so "'3', +07,x" becomes 3,7 and the non-numeric piece is
            // dropped. A null list counts as empty.
            List<string> ids = new List<string>();
            foreach (string item in (id_itens ?? string.Empty).Split(','))
            {
                int idItem;
                if (int.TryParse(item.Trim().Trim('\''), out idItem))
                {
                    ids.Add(idItem.ToString());
                }
            }

            DataTable dt = new DataTable();
            // Sums qtd_limite_aulas_dia over the non-deleted links of the service attached to the
            // process, restricted to the parsed items. By SQL sum semantics the single result row
            // holds NULL when nothing matches.
            dt = SingleConnect.ExecuteQueryLivre(string.Format(
				" SELECT sum(qtd_limite_aulas_dia) as qtd_limite_aulas_dia FROM processos_tbl proc inner join servicos_tbl srv on srv.id_servicos = proc.id_servicos " +
				" inner join servicos_itens_tbl srv_it on srv_it.id_servico = srv.id_servicos " +
				" inner join itens_tbl it on it.id_itens = srv_it.id_item " +
				" where srv_it.`data_hora_exclusao` IS NULL and proc.id_processos = {0} and it.id_itens in ({1}) ", id_processos, string.Join(",", ids)));

            return dt;
        }
    }
}
