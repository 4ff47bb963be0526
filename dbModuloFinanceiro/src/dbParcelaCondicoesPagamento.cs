/*
 * Stores the instalments of a payment condition in parcela_condicoes_pagamento_tbl, each row
 * giving an instalment number and a day count for one condition. Reads return DataTables built
 * from SQL with the ids formatted in. dbWrite unpacks an object array into dbWriteSinc, which
 * picks INSERT or UPDATE and binds the four integer columns. Deletions remove the row outright,
 * and dbAtualizaDtSinc stamps the sync time.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using dbBase;

namespace dbModuloFinanceiro
{
    public class dbParcelaCondicoesPagamento : IDBClass
    {
        
        
        #region Atribuitos & Propriedades

        static string _tabela = "parcela_condicoes_pagamento_tbl";

        #endregion

        #region Metodos

        public DataTable dbGetByID(int id)
        {
            DataTable dtTemp = new DataTable();
            dtTemp = SingleConnect.ExecuteQueryLivre(String.Format("select * from " + _tabela + " WHERE id_parcela_condicoes_pagamento={0}", id));
            return dtTemp;
        }

        #endregion

        #region

        public static DataTable dbGetParcelaCondicoesPagamento()
        {
            DataTable dt = new DataTable();
            dt = SingleConnect.ExecuteQueryLivre("select * from " + _tabela);
            return dt;
        }

        /// <summary>
        /// The filter fixes id_condicoes_pagamento, so the first sort key has no effect and rows
        /// come back ordered by quantidade_dias. A condition with rows at 60, 30 and 90 days lists
        /// them as 30, 60, 90.
        /// </summary>
        public static DataTable dbGetParcelaCondicoesPagamentoByIdCondPagto(int id_condicoes_pagamento)
        {
            DataTable dt = new DataTable();
            dt = SingleConnect.ExecuteQueryLivre("select * from " + _tabela + String.Format(" where id_condicoes_pagamento={0} order by id_condicoes_pagamento,quantidade_dias", id_condicoes_pagamento));
            return dt;
        }

        public void dbDelete(int id_parcela_condicoes_pagamento)
        {
            SingleConnect.ExecuteCMDLivre(String.Format("delete from " + _tabela + " where id_parcela_condicoes_pagamento = {0}", id_parcela_condicoes_pagamento), true);
        }

        /// <summary>
        /// Args order is row id, payment condition id, instalment number and day count, all boxed
        /// ints. Action 'X' leaves insert versus update to the row id alone.
        /// </summary>
        public int dbWrite(object[] Args)
        {
            int ID_PARCELA_CONDICOES_PAGAMENTO = (int)Args[0];
            int ID_CONDICOES_PAGAMENTO = (int)Args[1];
            int NUMERO_PARCELA = (int)Args[2];
            int QUANTIDADE_DIAS = (int)Args[3];

            return dbWriteSinc(ID_PARCELA_CONDICOES_PAGAMENTO, ID_CONDICOES_PAGAMENTO, NUMERO_PARCELA, QUANTIDADE_DIAS, 'X');
        }

        public int dbWriteSinc(int ID_PARCELA_CONDICOES_PAGAMENTO, int ID_CONDICOES_PAGAMENTO, int NUMERO_PARCELA, int QUANTIDADE_DIAS, char Acao)
        {
            StringBuilder QueryString;

            //Insert
            if (ID_PARCELA_CONDICOES_PAGAMENTO == 0 || Acao == 'I')
            {
                ID_PARCELA_CONDICOES_PAGAMENTO = dbUtil.GetUltId(_tabela, "id_parcela_condicoes_pagamento");
                QueryString = new StringBuilder("INSERT INTO " + _tabela + " (id_parcela_condicoes_pagamento, id_condicoes_pagamento, numero_parcela, quantidade_dias)");
                QueryString.Append("VALUES (@id_parcela_condicoes_pagamento, @id_condicoes_pagamento, @numero_parcela, @quantidade_dias)");
            }
            else
            {
                QueryString = new StringBuilder("UPDATE " + _tabela + " SET id_condicoes_pagamento =  @id_condicoes_pagamento, numero_parcela =  @numero_parcela, quantidade_dias =  @quantidade_dias");
                QueryString.Append(" WHERE id_parcela_condicoes_pagamento = @id_parcela_condicoes_pagamento");
            }

            // Lowercasing the full text keeps the placeholders matching the lowercase parameter
            // names bound below.
            IMyCommand cmd = dbUtil.GetMyCommand(QueryString.ToString().ToLower());
            cmd.ChangeCommandType(CommandType.Text);

            cmd.AddParameter("@id_parcela_condicoes_pagamento", MyDbTypes.Int32, ID_PARCELA_CONDICOES_PAGAMENTO);
            cmd.AddParameter("@id_condicoes_pagamento", MyDbTypes.Int32, ID_CONDICOES_PAGAMENTO);
            cmd.AddParameter("@numero_parcela", MyDbTypes.Int32, NUMERO_PARCELA);
            cmd.AddParameter("@quantidade_dias", MyDbTypes.Int32, QUANTIDADE_DIAS);

            SingleConnect.ExecuteCMDLivre(cmd.GetCommand(), true);

            // The caller gets the new key after an insert, so it can keep the id of a freshly
            // created instalment.
            return ID_PARCELA_CONDICOES_PAGAMENTO;
        }

        #endregion

        public void dbAtualizaDtSinc(int id_parcela_condicoes_pagamento)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_parcela_condicoes_pagamento = {0}", id_parcela_condicoes_pagamento), true);
        }

        public string GetFieldExclusao()
        {
            return string.Empty;
        }

        public string GetPkName()
        {
            return "id_parcela_condicoes_pagamento";
        }

        public string GetTableName()
        {
            return _tabela;
        }

        /// <summary>
        /// Ignores dtExclusao and hard-deletes the row, consistent with GetFieldExclusao returning
        /// an empty name.
        /// </summary>
        public void dbDelete(int id, DateTime dtExclusao)
        {
            dbDelete(id);
        }
    }
}
