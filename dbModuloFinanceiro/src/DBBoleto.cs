/*
 * Reads, writes, deletion-stamps and removes rows of the boleto table through SingleConnect and
 * dbUtil. Reads, the key-only delete and the sync stamp format the integer id straight into SQL
 * text. Writes and the stamped delete build parameterized commands with dbUtil.GetMyCommand and
 * run them with SingleConnect.ExecuteCMDLivre. dbWrite unpacks an object array and hands off to
 * dbWriteSinc, which chooses between insert and update. Every statement takes its table name from
 * _tabela.
 */
using System.Data;
using dbBase;

namespace dbModuloFinanceiro
{
    /// <summary>
    /// Data access for boleto_tbl. The two-argument dbDelete only stamps data_hora_exclusao, while
    /// the one-argument overload removes the row.
    /// </summary>
    public class dbBoleto : IDBClass
    {
        /// <summary>
        /// Static and shared by every statement and by GetTableName, so changing it points all
        /// reads, writes and deletes at another table at once.
        /// </summary>
        private static string _tabela = "boleto_tbl";

        /// <summary>
        /// The id is an int, so it reaches the SQL text only as digits. The query also returns rows
        /// whose data_hora_exclusao has been stamped, because nothing filters on that column.
        /// </summary>
        public DataTable dbGetByID(int id)
        {
            DataTable ret = new DataTable();
            ret = SingleConnect.ExecuteQueryLivre(string.Format("select * from " + _tabela + " WHERE id_boleto={0}", id));
            return ret;
        }

        /// <summary>
        /// No WHERE or ORDER BY, so this returns every row, stamped ones included, in whatever
        /// order the database gives.
        /// </summary>
        public static DataTable dbGetBoleto()
        {
            DataTable ret = new DataTable();
            ret = SingleConnect.ExecuteQueryLivre("select * from " + _tabela);
            return ret;
        }

        public static void dbDeleteTodaTabela()
        {
            // Removes every row in the table with no filter.
            SingleConnect.ExecuteCMDLivre(string.Format("delete from " + _tabela), true);
        }

        /// <summary>
        /// A DELETE whose id matches no row affects nothing and raises no error from the SQL
        /// itself.
        /// </summary>
        public void dbDelete(int id_boleto)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("delete from " + _tabela + " where id_boleto = {0}", id_boleto), true);
        }

        /// <summary>
        /// The casts unbox directly, so each entry must be exactly the boxed type: a boxed int or
        /// decimal at an amount slot throws InvalidCastException. A null at an int, DateTime or
        /// double slot throws, while a null string or byte array passes through as null. With fewer
        /// than 25 entries, IndexOutOfRangeException is thrown.
        /// </summary>
        public int dbWrite(object[] Args)
        {
            // Args needs 25 entries in this order. Amounts are doubles, and the barcode and logo
            // are byte arrays.
            int ID_BOLETO =  (int) Args[0];
            string CEDENTE_NOME = (string) Args[1];
            string LINHA_DIGITAVEL = (string) Args[2];
            string AGENCIA_CEDENTE = (string) Args[3];
            string NUMERO_DOCUMENTO = (string) Args[4];
            string INSCRICAO = (string) Args[5];
            System.DateTime VENCIMENTO =  (System.DateTime) Args[6];
            double VALOR_DOCUMENTO = (double) Args[7];
            string CARTEIRA = (string) Args[8];
            byte[] CODIGO_BARRAS = (byte[]) Args[9];
            string NOSSO_NUMERO = (string) Args[10];
            double DESCONTO = (double) Args[11];
            double OUTRAS_DEDUCOES = (double) Args[12];
            double MORA_MULTA = (double) Args[13];
            double OUTROS_ACRESCIMOS = (double) Args[14];
            double VALOR_COBRADO = (double) Args[15];
            string SACADO_NOME = (string) Args[16];
            string SACADO_INSCRICAO = (string) Args[17];
            string SACADO_ENDERECO = (string) Args[18];
            string INSTRUCOES1 = (string) Args[19];
            string INSTRUCOES2 = (string) Args[20];
            string INSTRUCOES3 = (string) Args[21];
            byte[] LOGOTIPO = (byte[]) Args[22];
            string CODIGO_BANCO = (string) Args[23];
            string LOCAL_PAGAMENTO = (string) Args[24];
            // 'X' lets the zero-or-not ID test decide between insert and update.
            return dbWriteSinc(ID_BOLETO, CEDENTE_NOME, LINHA_DIGITAVEL, AGENCIA_CEDENTE, NUMERO_DOCUMENTO, INSCRICAO, VENCIMENTO, VALOR_DOCUMENTO, CARTEIRA, CODIGO_BARRAS, NOSSO_NUMERO, DESCONTO, OUTRAS_DEDUCOES, MORA_MULTA, OUTROS_ACRESCIMOS, VALOR_COBRADO, SACADO_NOME, SACADO_INSCRICAO, SACADO_ENDERECO, INSTRUCOES1, INSTRUCOES2, INSTRUCOES3, LOGOTIPO, CODIGO_BANCO, LOCAL_PAGAMENTO, 'X');
        }

        /// <summary>
        /// Acao 'I' forces an insert even for a nonzero ID, and any other character updates when
        /// the ID is nonzero. For example, ID 7 with 'X' updates row 7, and ID 7 with 'I' inserts a
        /// new row. An update whose ID matches no row changes nothing but still returns that ID.
        /// </summary>
        public int dbWriteSinc(int ID_BOLETO, string CEDENTE_NOME, string LINHA_DIGITAVEL, string AGENCIA_CEDENTE, string NUMERO_DOCUMENTO, string INSCRICAO, System.DateTime VENCIMENTO, double VALOR_DOCUMENTO, string CARTEIRA, byte[] CODIGO_BARRAS, string NOSSO_NUMERO, double DESCONTO, double OUTRAS_DEDUCOES, double MORA_MULTA, double OUTROS_ACRESCIMOS, double VALOR_COBRADO, string SACADO_NOME, string SACADO_INSCRICAO, string SACADO_ENDERECO, string INSTRUCOES1, string INSTRUCOES2, string INSTRUCOES3, byte[] LOGOTIPO, string CODIGO_BANCO, string LOCAL_PAGAMENTO,char Acao)
        {
            System.Text.StringBuilder Sql;
            // On insert the ID comes from GetUltId, so the caller's value is overwritten.
            if (ID_BOLETO == 0 || Acao == 'I')
            {
                ID_BOLETO = dbUtil.GetUltId(_tabela, "id_boleto");
                Sql = new System.Text.StringBuilder("INSERT INTO " + _tabela + " (id_boleto, cedente_nome, linha_digitavel, agencia_cedente, numero_documento, inscricao, vencimento, valor_documento, carteira, codigo_barras, nosso_numero, desconto, outras_deducoes, mora_multa, outros_acrescimos, valor_cobrado, sacado_nome, sacado_inscricao, sacado_endereco, instrucoes1, instrucoes2, instrucoes3, logotipo, codigo_banco, local_pagamento)");
                Sql.Append("VALUES (@id_boleto, @cedente_nome, @linha_digitavel, @agencia_cedente, @numero_documento, @inscricao, @vencimento, @valor_documento, @carteira, @codigo_barras, @nosso_numero, @desconto, @outras_deducoes, @mora_multa, @outros_acrescimos, @valor_cobrado, @sacado_nome, @sacado_inscricao, @sacado_endereco, @instrucoes1, @instrucoes2, @instrucoes3, @logotipo, @codigo_banco, @local_pagamento)");
            }
            else
            {
                // Every column except id_boleto is overwritten, so callers must pass the whole
                // record. A field left null or zero replaces the stored value.
                Sql = new System.Text.StringBuilder("UPDATE " + _tabela + " SET cedente_nome =  @cedente_nome, linha_digitavel =  @linha_digitavel, agencia_cedente =  @agencia_cedente, numero_documento =  @numero_documento, inscricao =  @inscricao, vencimento =  @vencimento, valor_documento =  @valor_documento, carteira =  @carteira, codigo_barras =  @codigo_barras, nosso_numero =  @nosso_numero, desconto =  @desconto, outras_deducoes =  @outras_deducoes, mora_multa =  @mora_multa, outros_acrescimos =  @outros_acrescimos, valor_cobrado =  @valor_cobrado, sacado_nome =  @sacado_nome, sacado_inscricao =  @sacado_inscricao, sacado_endereco =  @sacado_endereco, instrucoes1 =  @instrucoes1, instrucoes2 =  @instrucoes2, instrucoes3 =  @instrucoes3, logotipo =  @logotipo, codigo_banco =  @codigo_banco, local_pagamento =  @local_pagamento");
                // The leading space is needed because the first string ends right after
                // @local_pagamento.
                Sql.Append(" WHERE id_boleto = @id_boleto");
            }
            // Lower-casing is applied to the SQL text only; the bound text values keep their case.
            IMyCommand myCommand = dbUtil.GetMyCommand(Sql.ToString().ToLower());

            // Text makes the provider run the string as a SQL statement rather than as a procedure
            // name.
            myCommand.ChangeCommandType(CommandType.Text);

            // The same parameter serves both branches: it is a column value on insert and the
            // WHERE key on update.
            myCommand.AddParameter("@id_boleto", MyDbTypes.Int, ID_BOLETO);
            myCommand.AddParameter("@cedente_nome", MyDbTypes.Text, CEDENTE_NOME);
            myCommand.AddParameter("@linha_digitavel", MyDbTypes.Text, LINHA_DIGITAVEL);
            myCommand.AddParameter("@agencia_cedente", MyDbTypes.Text, AGENCIA_CEDENTE);
            myCommand.AddParameter("@numero_documento", MyDbTypes.Text, NUMERO_DOCUMENTO);
            myCommand.AddParameter("@inscricao", MyDbTypes.Text, INSCRICAO);
            // Bound as DateTime, so the due date is not formatted through any culture.
            myCommand.AddParameter("@vencimento", MyDbTypes.DateTime, VENCIMENTO);
            // All six amounts are bound as double, so they keep binary floating-point values, not
            // exact decimals.
            myCommand.AddParameter("@valor_documento", MyDbTypes.Double, VALOR_DOCUMENTO);
            myCommand.AddParameter("@carteira", MyDbTypes.Text, CARTEIRA);
            // The barcode and the logo are bound as binary, so they are stored as the raw bytes
            // given.
            myCommand.AddParameter("@codigo_barras", MyDbTypes.Binary, CODIGO_BARRAS);
            myCommand.AddParameter("@nosso_numero", MyDbTypes.Text, NOSSO_NUMERO);
            myCommand.AddParameter("@desconto", MyDbTypes.Double, DESCONTO);
            myCommand.AddParameter("@outras_deducoes", MyDbTypes.Double, OUTRAS_DEDUCOES);
            myCommand.AddParameter("@mora_multa", MyDbTypes.Double, MORA_MULTA);
            myCommand.AddParameter("@outros_acrescimos", MyDbTypes.Double, OUTROS_ACRESCIMOS);
            myCommand.AddParameter("@valor_cobrado", MyDbTypes.Double, VALOR_COBRADO);
            myCommand.AddParameter("@sacado_nome", MyDbTypes.Text, SACADO_NOME);
            myCommand.AddParameter("@sacado_inscricao", MyDbTypes.Text, SACADO_INSCRICAO);
            myCommand.AddParameter("@sacado_endereco", MyDbTypes.Text, SACADO_ENDERECO);
            myCommand.AddParameter("@instrucoes1", MyDbTypes.Text, INSTRUCOES1);
            myCommand.AddParameter("@instrucoes2", MyDbTypes.Text, INSTRUCOES2);
            myCommand.AddParameter("@instrucoes3", MyDbTypes.Text, INSTRUCOES3);
            myCommand.AddParameter("@logotipo", MyDbTypes.Binary, LOGOTIPO);
            myCommand.AddParameter("@codigo_banco", MyDbTypes.Text, CODIGO_BANCO);
            myCommand.AddParameter("@local_pagamento", MyDbTypes.Text, LOCAL_PAGAMENTO);

            // There is no exception handling here, so a failing statement propagates to the caller
            // and no ID is returned.
            SingleConnect.ExecuteCMDLivre(myCommand.GetCommand(), true);
            // Returns the generated ID on insert, or the caller's ID on update.
            return ID_BOLETO;
        }

        /// <summary>
        /// current_timestamp is evaluated by the database server, so the stamp follows the server
        /// clock rather than the client's.
        /// </summary>
        public void dbAtualizaDtSinc(int id_boleto)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_boleto = {0}", id_boleto), true);
        }

        /// <summary>
        /// The two-argument dbDelete builds its SET clause from this value, so changing the string
        /// changes which column gets stamped.
        /// </summary>
        public string GetFieldExclusao()
        {
            return "data_hora_exclusao";
        }

        public string GetPkName()
        {
            // The SQL strings in this class spell out id_boleto themselves, so renaming the key
            // needs both this value and those strings changed.
            return "id_boleto";
        }

        /// <summary>
        /// Returns the same table name that every statement here uses.
        /// </summary>
        public string GetTableName()
        {
            return _tabela;
        }

        /// <summary>
        /// The row stays in the table, and dbGetByID and dbGetBoleto still return it afterwards. An
        /// id with no row updates nothing.
        /// </summary>
        public void dbDelete(int id, System.DateTime dtExclusao)
        {
            // dtExclusao is bound as a DateTime parameter, so the result does not depend on the
            // thread's culture settings.
            IMyCommand myCommand = dbUtil.GetMyCommand("update " + _tabela + " set " + GetFieldExclusao() + " = @data_hora_exclusao where id_boleto = @id_boleto");
            myCommand.ChangeCommandType(CommandType.Text);
            myCommand.AddParameter("@data_hora_exclusao", MyDbTypes.DateTime, dtExclusao);
            myCommand.AddParameter("@id_boleto", MyDbTypes.Int, id);
            SingleConnect.ExecuteCMDLivre(myCommand.GetCommand(), true);
        }
    }
}
