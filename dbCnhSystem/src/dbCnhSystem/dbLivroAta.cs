/*
 * Stores and queries minute books ("livros ata") in `livros_ata_tbl` and computes the page a book
 * is currently on from the count of its items. `dbWrite` unpacks a positional argument array for
 * `dbWriteSinc`, which inserts or updates and returns the key. Deleting a book first removes its
 * rows in `livros_ata_itens_tbl` through `dbLivroAtaItens` and then removes the book itself.
 * `GetMontaQuery` builds a filter fragment by user and by the date a book was open.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using dbBase;
using Util;
namespace dbCnhSystem
{
    public partial class dbLivroAta : IDBClass
    {

        private static string _tabela = "livros_ata_tbl";

        #region IDBClass Members

        public DataTable dbGetByID(int id)
        {
            DataTable d = new DataTable();
            string sSql = string.Format("select * from " + _tabela + " WHERE ID_LIVROS_ATA={0}", id);
            d = SingleConnect.ExecuteQueryLivre(sSql);
            return d;
        }

        public DataTable dbGetByNumero(string numero)
        {

            DataTable d = new DataTable();
            // `numero` is a text column, so the value is quoted after its quotes and backslashes
            // are escaped.
            string sSql = string.Format("select * from " + _tabela + " WHERE numero='{0}'", EscapeSql(numero));
            d = SingleConnect.ExecuteQueryLivre(sSql);
            return d;
        }

        public DataTable dbGetNumeracaoInicialByNumero(int numero)
        {

            DataTable d = new DataTable();
            // Despite the parameter name, this filters on the book key `id_livros_ata`; the number
            // is written inside quotes.
            string sSql = string.Format("select numeracao_inicial from " + _tabela + " WHERE id_livros_ata='{0}'", numero);
            d = SingleConnect.ExecuteQueryLivre(sSql);
            return d;
        }

        public DataTable dbGetQuantidadePaginasdoLivro(int id_livros_ata) 
        {
            DataTable d = new DataTable();
            string sSql = string.Format("select quantidade_paginas from " + _tabela + " WHERE id_livros_ata='{0}'", id_livros_ata);
            d = SingleConnect.ExecuteQueryLivre(sSql);
            return d;
        }

        public DataTable dbGetPaginaInicialByNumero(int id_livros_ata)
        {

            DataTable d = new DataTable();
            // Current page = floor(distinct items / items per page) + `pagina_inicial`; with 25
            // items, 10 per page and a starting page of 3, this gives floor(2.5) + 3 = 5. The LEFT
            // JOIN keeps a book with no items, whose count of 0 yields its starting page.
            string sSql =
                "SELECT FLOOR( COALESCE(COUNT(DISTINCT id_livros_ata_itens),0) / quantidade_itens_pagina) + COALESCE(pagina_inicial,0) AS pagina_atual "
                + " FROM livros_ata_tbl livro LEFT JOIN livros_ata_itens_tbl itens ON itens.`id_livros_ata` = livro.id_livros_ata "
                + string.Format(" WHERE livro.id_livros_ata='{0}'", id_livros_ata);
            d = SingleConnect.ExecuteQueryLivre(sSql);
            return d;
        }

        public static DataTable dbGetLivroAta()
        {
            DataTable d = new DataTable();
            string sSql = "select * from " + _tabela;
            d = SingleConnect.ExecuteQueryLivre(sSql);
            return d;
        }

        public void dbDelete(int ID_LIVROS_ATA)
        {
            // Removes the book's items first so that no item row is left referring to a deleted
            // book.
            dbLivroAtaItens _dbitens = new dbLivroAtaItens();
            _dbitens.dbDeleteByIdLivro(ID_LIVROS_ATA);

            SingleConnect.ExecuteCMDLivre(string.Format("delete from " + _tabela + " where ID_LIVROS_ATA = {0}", ID_LIVROS_ATA), true);
        }

        public int dbWrite(object[] Args)
        {


            // Reads indexes 0 to 9, 11 and 12, so the array needs at least 13 entries; index 10 is
            // not read, and each unboxing cast requires the exact type.
            int ID_LIVROS_ATA = (int)Args[0];
            int ID_USUARIOS = (int)Args[1];
            string NUMERO = (string)Args[2];
            int QUANTIDADE_PAGINAS = (int)Args[3];
            int QUANTIDADE_ITENS_PAGINA = (int)Args[4];
            DateTime DATA_HORA_INCLUSAO = (DateTime)Args[5];
            int ID_OPERADORES_INCLUSAO = (int)Args[6];
            DateTime DATA_ABERTURA = (DateTime)Args[7];
            DateTime DATA_FECHAMENTO = (DateTime)Args[8];
            int ID_OPERADORES_FECHAMENTO = (int)Args[9];
            int numeracaoInicial = (int)Args[11];
            int paginaInicial = (int)Args[12];


            // Passes 'X' as the action, so only an id of 0 selects an insert here.
            int ItemReturn = dbWriteSinc(ID_LIVROS_ATA, ID_USUARIOS, NUMERO, QUANTIDADE_PAGINAS, QUANTIDADE_ITENS_PAGINA, DATA_HORA_INCLUSAO, ID_OPERADORES_INCLUSAO, DATA_ABERTURA, DATA_FECHAMENTO, ID_OPERADORES_FECHAMENTO, 'X', numeracaoInicial,paginaInicial);

            return ItemReturn;
        }

        public int dbWriteSinc(int ID_LIVROS_ATA, int ID_USUARIOS, string NUMERO, int QUANTIDADE_PAGINAS, int QUANTIDADE_ITENS_PAGINA, DateTime DATA_HORA_INCLUSAO, int ID_OPERADORES_INCLUSAO, DateTime DATA_ABERTURA, DateTime DATA_FECHAMENTO, int ID_OPERADORES_FECHAMENTO, char Acao, int NumeroIncial, int PaginaInicial)
        {
            System.Text.StringBuilder sSql;
            // Either a zero id or action 'I' inserts a row keyed by the value from
            // `dbUtil.GetUltId`, replacing any id that was passed in.
            if (ID_LIVROS_ATA == 0 || Acao == 'I')
            {
                ID_LIVROS_ATA = dbUtil.GetUltId(_tabela, "ID_LIVROS_ATA");

                sSql = new System.Text.StringBuilder("INSERT INTO " + _tabela + " (id_livros_ata, id_usuarios, numero, quantidade_paginas, quantidade_itens_pagina, data_hora_inclusao, id_operadores_inclusao, data_abertura, data_fechamento, id_operadores_fechamento,numeracao_inicial, pagina_inicial)");
                sSql.Append("VALUES (@id_livros_ata, @id_usuarios, @numero, @quantidade_paginas, @quantidade_itens_pagina, @data_hora_inclusao, @id_operadores_inclusao, @data_abertura, @data_fechamento, @id_operadores_fechamento,@numeracao_inicial, @pagina_inicial)");
            }
            else
            {
                sSql = new System.Text.StringBuilder("UPDATE " + _tabela + " SET id_usuarios =  @id_usuarios, numero =  @numero, quantidade_paginas =  @quantidade_paginas, quantidade_itens_pagina =  @quantidade_itens_pagina, data_hora_inclusao =  @data_hora_inclusao, id_operadores_inclusao =  @id_operadores_inclusao, data_abertura =  @data_abertura, data_fechamento =  @data_fechamento, id_operadores_fechamento =  @id_operadores_fechamento,numeracao_inicial=@numeracao_inicial, pagina_inicial = @pagina_inicial");
                sSql.Append(" WHERE ID_LIVROS_ATA = @ID_LIVROS_ATA");
            }

            // Lowercasing the whole statement turns `@ID_LIVROS_ATA` in the WHERE clause into
            // `@id_livros_ata`, which matches the parameter added below.
            IMyCommand mCommand = dbBase.dbUtil.GetMyCommand(sSql.ToString().ToLower());
            mCommand.ChangeCommandType(CommandType.Text);

            mCommand.AddParameter("@id_livros_ata", MyDbTypes.Int, ID_LIVROS_ATA);
            mCommand.AddParameter("@id_usuarios", MyDbTypes.Int, ID_USUARIOS);
            mCommand.AddParameter("@numero", MyDbTypes.NVarChar, NUMERO);
            mCommand.AddParameter("@quantidade_paginas", MyDbTypes.Int, QUANTIDADE_PAGINAS);
            mCommand.AddParameter("@quantidade_itens_pagina", MyDbTypes.Int, QUANTIDADE_ITENS_PAGINA);
            mCommand.AddParameter("@data_hora_inclusao", MyDbTypes.DateTime, DATA_HORA_INCLUSAO);
            mCommand.AddParameter("@id_operadores_inclusao", MyDbTypes.Int, ID_OPERADORES_INCLUSAO);
            mCommand.AddParameter("@data_abertura", MyDbTypes.DateTime, DATA_ABERTURA);
            // Only the closing date goes through `Util.Util.PreparaNull`; the opening date and all
            // other values are sent as given.
            mCommand.AddParameter("@data_fechamento", MyDbTypes.DateTime, Util.Util.PreparaNull(DATA_FECHAMENTO));
            mCommand.AddParameter("@id_operadores_fechamento", MyDbTypes.Int, ID_OPERADORES_FECHAMENTO);
            mCommand.AddParameter("@numeracao_inicial", MyDbTypes.Int, NumeroIncial);
            mCommand.AddParameter("@pagina_inicial", MyDbTypes.Int, PaginaInicial);

            SingleConnect.ExecuteCMDLivre(mCommand.GetCommand(), true);


            // Returns the generated key on insert or the caller's key on update.
            return ID_LIVROS_ATA;
        }

        public void dbAtualizaDtSinc(int ID_LIVROS_ATA)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where ID_LIVROS_ATA = {0}", ID_LIVROS_ATA), true);
        }

        public string GetFieldExclusao()
        {
            return "";
        }

        public string GetPkName()
        {
            return "id_livros_ata";
        }
        public string GetTableName()
        {
            return _tabela;
        }
        #endregion


        [Obsolete("Nao possui exclusao logica")]
        public void dbDelete(int id, DateTime dtExclusao)
        {
            // The exclusion date is ignored and the book and its items are physically deleted.
            dbDelete(id);
        }




        /// <summary>
        /// Monta a QUERY para passar para a stored procedure ou para uma pesquisa
        /// </summary>
        public string GetMontaQuery(int IdUsuarios, DateTime Dt)
        {
            // The " 1=1" base lets each optional filter begin with "and"; with no user (id 0 or
            // less) and `DateTime.MinValue`, no rows are excluded.
            string strWhere = " 1=1";
            if (IdUsuarios > 0)
            {
                strWhere += string.Format(" and id_usuarios={0}", IdUsuarios);
            }
            if (Dt != DateTime.MinValue)
            {
                // Keeps books open on `Dt`: opened on or before it and not closed before it. A
                // null closing date is coalesced to `Dt` itself, so books still open always pass.
                // The date is written as yyyy-MM-dd, so any time of day is dropped.
                strWhere += string.Format(" and data_abertura<='{0}' and coalesce(data_fechamento,'{0}')>='{0}'", Dt.ToString("yyyy-MM-dd"));
            }
            return strWhere;
        }

        private static string EscapeSql(string value)
        {
            if (value == null)
                return null;
            // Doubles backslashes and single quotes, matching the single-quoted literals used in
            // this class.
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }

    }
}
