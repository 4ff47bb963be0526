/*
 * Stores payment conditions in condicoes_pagamento_tbl, each with a description, a number of
 * instalments and a padrao flag that marks the default. Both dbAtualizarPadraoParaSById and
 * dbWriteSinc clear the flag on every row before setting a new default, so a new default replaces
 * the old one. dbWrite unpacks an argument array into dbWriteSinc, which inserts or updates and
 * returns the key. GetFieldExclusao returns an empty name, and both dbDelete overloads remove the
 * row.
 */
using System.Data;
using dbBase;


namespace dbModuloFinanceiro
{
    public class dbCondicoesPagamento : IDBClass
    {
        private static string _tabela = "condicoes_pagamento_tbl";

        public DataTable dbGetByID(int id)
        {
            DataTable ret = new DataTable();
            ret = SingleConnect.ExecuteQueryLivre(string.Format("select * from " + _tabela + " WHERE id_condicoes_pagamento={0}", id));
            return ret;
        }

        /// <summary>
        /// Returns the rows with padrao 'S', or an empty table when no default has been set.
        /// </summary>
        public static DataTable dbGetPadrao()
        {
            DataTable ret = new DataTable();
            ret = SingleConnect.ExecuteQueryLivre(string.Format("select * from " + _tabela + " WHERE padrao='S' "));
            return ret;
        }

        public static DataTable dbGetCondicoesPagamento()
        {
            DataTable ret = new DataTable();
            // Sorted by instalment count first, then by description within each count.
            ret = SingleConnect.ExecuteQueryLivre("select * from " + _tabela + " ORDER BY parcelas, descricao");
            return ret;
        }

        /// <summary>
        /// The clear must run first; run afterwards, it would also reset the row just marked.
        /// Example: with row 2 as the default, calling with 5 sets every row to 'N', then sets row
        /// 5 to 'S'.
        /// </summary>
        public void dbAtualizarPadraoParaSById(int id_condicoes_pagamento)
        {
            dbAtualizarPadraoParaN();
            SingleConnect.ExecuteCMDLivre(string.Format(
                                            "update " + _tabela + " set padrao = 'S' where id_condicoes_pagamento = {0}", 
                                            id_condicoes_pagamento), true);
        }

        private void dbAtualizarPadraoParaN()
        {
            // There is no WHERE clause, so every row in the table is set to 'N'.
            SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela + " set padrao = 'N' "), true);
        }

        public void dbDelete(int id_condicoes_pagamento)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("delete from " + _tabela + " where id_condicoes_pagamento = {0}", id_condicoes_pagamento), true);
        }

        public int dbWrite(object[] Args)
        {
            int ID_CONDICOES_PAGAMENTO =  (int) Args[0];
            string DESCRICAO = (string) Args[1];
            int PARCELAS =  (int) Args[2];
            // Args[3] is the padrao flag as a string, and only the exact string "S" triggers the
            // clearing in dbWriteSinc; "s" does not.
            string PADRAO = (string) Args[3];
            return dbWriteSinc(ID_CONDICOES_PAGAMENTO, DESCRICAO, PARCELAS, PADRAO, 'X');
        }

        public int dbWriteSinc(int ID_CONDICOES_PAGAMENTO, string DESCRICAO, int PARCELAS, string PADRAO,char Acao)
        {
            // A write with PADRAO 'S' clears all defaults before saving, so the row being saved
            // becomes the only default; otherwise the existing default is kept.
            if (PADRAO == "S")
                dbAtualizarPadraoParaN();
            System.Text.StringBuilder Sql;
            if (ID_CONDICOES_PAGAMENTO == 0 || Acao == 'I')
            {
                ID_CONDICOES_PAGAMENTO = dbUtil.GetUltId(_tabela, "id_condicoes_pagamento");
                Sql = new System.Text.StringBuilder("INSERT INTO " + _tabela + " (id_condicoes_pagamento, descricao, parcelas, padrao)");
                Sql.Append("VALUES (@id_condicoes_pagamento, @descricao, @parcelas, @padrao)");
            }
            else
            {
                Sql = new System.Text.StringBuilder("UPDATE " + _tabela + " SET descricao =  @descricao, parcelas =  @parcelas, padrao = @padrao");
                Sql.Append(" WHERE id_condicoes_pagamento = @id_condicoes_pagamento");
            }
            // Lower-casing touches only the SQL text. The padrao value travels as a parameter, so
            // an "S" stays uppercase in the table.
            IMyCommand myCommand = dbUtil.GetMyCommand(Sql.ToString().ToLower());

            myCommand.ChangeCommandType(CommandType.Text);

            myCommand.AddParameter("@id_condicoes_pagamento", MyDbTypes.Int, ID_CONDICOES_PAGAMENTO);
            myCommand.AddParameter("@descricao", MyDbTypes.Text, DESCRICAO);
            myCommand.AddParameter("@padrao", MyDbTypes.Text, PADRAO);
            myCommand.AddParameter("@parcelas", MyDbTypes.Int, PARCELAS);

            SingleConnect.ExecuteCMDLivre(myCommand.GetCommand(), true);
            return ID_CONDICOES_PAGAMENTO;
        }

        /// <summary>
        /// Stamps data_sincronizacao on one row with the database's current_timestamp.
        /// </summary>
        public void dbAtualizaDtSinc(int id_condicoes_pagamento)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_condicoes_pagamento = {0}", id_condicoes_pagamento), true);
        }

        public string GetFieldExclusao()
        {
            return string.Empty;
        }

        public string GetPkName()
        {
            return "id_condicoes_pagamento";
        }

        public string GetTableName()
        {
            // Reports condicoes_pagamento_vw, a view, while every command in this class targets
            // condicoes_pagamento_tbl.
            return "condicoes_pagamento_vw";
        }

        /// <summary>
        /// The date is not used: the row is deleted outright.
        /// </summary>
        public void dbDelete(int id, System.DateTime dtExclusao)
        {
            dbDelete(id);
        }

    }
}
