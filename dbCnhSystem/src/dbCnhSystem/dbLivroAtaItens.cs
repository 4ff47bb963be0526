/*
 * Manages the entries of a minute book in `livros_ata_itens_tbl`, each of which ties a book to a
 * user, a process and a certificate number. `dbWrite` unpacks a positional argument array for
 * `dbWriteSinc`, which inserts or updates and returns the key. Lookups fetch entries by key, by
 * book, or by book and certificate number, and `dbGetUltimoNumeroIdLivro` gives the highest
 * certificate number in a book. `dbDeleteByIdLivro` removes all of a book's entries and is called
 * by `dbLivroAta.dbDelete` before the book row is removed.
 */
using System;
using System.Linq;
using System.Text;
using dbBase;
using Util;
using System.Data;

namespace dbCnhSystem
{
    public partial class dbLivroAtaItens : IDBClass
    {

        private static string _tabela = "livros_ata_itens_tbl";

        #region IDBClass Members

        public DataTable dbGetByID(int id)
        {
            DataTable d = new DataTable();
            string sSql = string.Format("select * from " + _tabela + " WHERE id_livros_ata_itens={0}", id);
            d = SingleConnect.ExecuteQueryLivre(sSql);
            return d;
        }

        /// <summary>
        /// Obtem os itens de um livro a partir do livro e do numero do certificado
        /// </summary>
        public DataTable dbGetByIdLivroNumeroCertificado(int id_livro_ata, string numero_certificado)
        {
            DataTable d = new DataTable();
            // The certificate number is a quoted text value and is escaped; the book id is an
            // integer formatted directly.
            string sSql = string.Format(
                "SELECT * FROM " + _tabela + " WHERE "
                + " id_livros_ata = {0} AND "
                + " numero_certificado = '{1}'", id_livro_ata, EscapeSql(numero_certificado));
            d = SingleConnect.ExecuteQueryLivre(sSql);
            return d;
        }
        /// <summary>
        /// Metodo que obtem a tabela do item do livro a partir do id_livro
        /// </summary>
        public DataTable dbGetByIdLivro(int id_livro)
        {
            DataTable d = new DataTable();
            // Returns every entry of the book, and an empty table when the book has none.
            string sSql = string.Format(
                "SELECT * FROM " + _tabela + " WHERE "
                + " id_livros_ata = {0}", id_livro);
            d = SingleConnect.ExecuteQueryLivre(sSql);
            return d;
        }
        /// <summary>
        /// metodo que obtem o Datatable do ultimo numero do certificado por id_livro
        /// </summary>
        public DataTable dbGetUltimoNumeroIdLivro(int id_livro)
        {
            DataTable d = new DataTable();
            // Returns 0 when the book has no items; numero_certificado is cast to a number so max
            // compares numerically, even when the column holds text.
            string sSql = string.Format(
                "SELECT coalesce(max(cast(numero_certificado as signed)),0) FROM " + _tabela + " WHERE "
                + " id_livros_ata = {0}", id_livro);
            // Being an aggregate without GROUP BY, the query returns exactly one row with one
            // unnamed column.
            d = SingleConnect.ExecuteQueryLivre(sSql);
            return d;
        }


        public static DataTable dbGetLivroAtaItens()
        {
            DataTable d = new DataTable();
            string sSql = "select * from " + _tabela;
            d = SingleConnect.ExecuteQueryLivre(sSql);
            return d;
        }

        public void dbDelete(int id_livros_ata_itens)
        {
            // Removes a single entry by its own key; `dbDeleteByIdLivro` below removes every entry
            // of a book.
            SingleConnect.ExecuteCMDLivre(string.Format("delete from " + _tabela + " where id_livros_ata_itens = {0}", id_livros_ata_itens), true);
        }
        public void dbDeleteByIdLivro(int id_livros)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("delete from " + _tabela + " where id_livros_ata = {0}", id_livros), true);
        }

        public int dbWrite(object[] Args)
        {


            // Needs at least 8 entries in this order; each unboxing cast requires the exact type.
            int ID_LIVROS_ATA_ITENS = (int)Args[0];
            int ID_LIVROS_ATA = (int)Args[1];
            int ID_USUARIOS = (int)Args[2];
            int ID_PROCESSOS = (int)Args[3];
            string NUMERO_CERTIFICADO = (string)Args[4];
            string TIPO_CERTIFICADO = (string)Args[5];
            DateTime DATA_HORA_INCLUSAO = (DateTime)Args[6];
            int ID_OPERADORES_INCLUSAO = (int)Args[7];


            // Passes 'X' as the action, so an insert happens only when the entry id is 0.
            int ItemReturn = dbWriteSinc(ID_LIVROS_ATA_ITENS, ID_LIVROS_ATA, ID_USUARIOS, ID_PROCESSOS, NUMERO_CERTIFICADO, TIPO_CERTIFICADO, DATA_HORA_INCLUSAO, ID_OPERADORES_INCLUSAO, 'X');
            return ItemReturn;
        }

        public int dbWriteSinc(int ID_LIVROS_ATA_ITENS, int ID_LIVROS_ATA, int ID_USUARIOS, int ID_PROCESSOS, string NUMERO_CERTIFICADO, string TIPO_CERTIFICADO, DateTime DATA_HORA_INCLUSAO, int ID_OPERADORES_INCLUSAO, char Acao)
        {
            System.Text.StringBuilder sSql;
            // A zero id or action 'I' inserts a row keyed by the value from `dbUtil.GetUltId`,
            // discarding any id that was passed in.
            if (ID_LIVROS_ATA_ITENS == 0 || Acao == 'I')
            {
                ID_LIVROS_ATA_ITENS = dbUtil.GetUltId(_tabela, "id_livros_ata_itens");

                sSql = new System.Text.StringBuilder("INSERT INTO " + _tabela + " (id_livros_ata_itens, id_livros_ata, id_usuarios, id_processos, numero_certificado, tipo_certificado, data_hora_inclusao, id_operadores_inclusao)");
                sSql.Append("VALUES (@id_livros_ata_itens, @id_livros_ata, @id_usuarios, @id_processos, @numero_certificado, @tipo_certificado, @data_hora_inclusao, @id_operadores_inclusao)");
            }
            else
            {
                // The update rewrites every column, `data_hora_inclusao` included, so callers must
                // pass the stored values for fields they do not mean to change.
                sSql = new System.Text.StringBuilder("UPDATE " + _tabela + " SET id_livros_ata =  @id_livros_ata, id_usuarios =  @id_usuarios, id_processos =  @id_processos, numero_certificado =  @numero_certificado, tipo_certificado =  @tipo_certificado, data_hora_inclusao =  @data_hora_inclusao, id_operadores_inclusao =  @id_operadores_inclusao");
                sSql.Append(" WHERE id_livros_ata_itens = @id_livros_ata_itens");
            }

            // The statement is lowercased before binding, so parameter names must stay lowercase
            // to match the names added below.
            IMyCommand mCommand = dbUtil.GetMyCommand(sSql.ToString().ToLower());
            mCommand.ChangeCommandType(CommandType.Text);

            mCommand.AddParameter("@id_livros_ata_itens", MyDbTypes.Int, ID_LIVROS_ATA_ITENS);
            mCommand.AddParameter("@id_livros_ata", MyDbTypes.Int, ID_LIVROS_ATA);
            mCommand.AddParameter("@id_usuarios", MyDbTypes.Int, ID_USUARIOS);
            mCommand.AddParameter("@id_processos", MyDbTypes.Int, ID_PROCESSOS);
            mCommand.AddParameter("@numero_certificado", MyDbTypes.NVarChar, NUMERO_CERTIFICADO);
            mCommand.AddParameter("@tipo_certificado", MyDbTypes.NVarChar, TIPO_CERTIFICADO);
            mCommand.AddParameter("@data_hora_inclusao", MyDbTypes.DateTime, DATA_HORA_INCLUSAO);
            mCommand.AddParameter("@id_operadores_inclusao", MyDbTypes.Int, ID_OPERADORES_INCLUSAO);

            SingleConnect.ExecuteCMDLivre(mCommand.GetCommand(), true);


            // Returns the generated key on insert or the caller's key on update.
            return ID_LIVROS_ATA_ITENS;
        }

        public void dbAtualizaDtSinc(int id_livros_ata_itens)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_livros_ata_itens = {0}", id_livros_ata_itens), true);
        }

        public string GetFieldExclusao()
        {
            return string.Empty;
        }

        public string GetPkName()
        {
            return "id_livros_ata_itens";
        }
        public string GetTableName()
        {
            return _tabela;
        }
        #endregion
        public void dbDelete(int id, DateTime dtExclusao)
        {
            // The exclusion date is ignored and the entry is physically deleted.
            dbDelete(id);
        }

        private static string EscapeSql(string value)
        {
            if (value == null)
                return null;
            // Doubles backslashes and single quotes for the single-quoted literal in
            // `dbGetByIdLivroNumeroCertificado`.
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }
    }
}
