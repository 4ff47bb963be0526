/*
 * Maintains bank accounts in contas_tbl. Each row holds bank, agency and account numbers with
 * check digits, manager and address data, an opening balance, three instrucoes texts and two
 * counters, base_nosso_numero and base_sequencia_remessa. dbWrite unpacks a 23-element argument
 * array into dbWriteSinc, which inserts with a fresh key or rewrites every column, and returns the
 * key. Each counter can also be changed on its own through a dedicated UPDATE, without rewriting
 * the row. Deletion comes in two forms, a physical delete or a timestamp in data_hora_exclusao.
 */
using System.Data;
using dbBase;
using Util;

namespace dbModuloFinanceiro
{
    public class dbContas : IDBClass
    {
        private static string _tabela = "contas_tbl";
        /// <summary>
        /// Removes the row physically; the overload below only marks it.
        /// </summary>
        public void dbDelete(int id_contas)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("delete from " + _tabela + " where id_contas = {0}", id_contas), true);
        }

        /// <summary>
        /// Marks the row instead of deleting it, using the database's current_timestamp; the
        /// data_hora_exclusao argument does not appear in the statement.
        /// </summary>
        public void dbDelete(int id_contas, System.DateTime data_hora_exclusao)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela +
                                            " set data_hora_exclusao = current_timestamp where id_contas = {0}",
                                            id_contas), true);

        }

        /// <summary>
        /// Index order matters: Args[15] must be a boxed char, Args[16] a boxed double, and the
        /// rest boxed int or string as cast. An unboxing cast to any other type, such as a boxed
        /// int for SaldoInicial, throws InvalidCastException.
        /// </summary>
        public int dbWrite(object[] Args)
        {
            int ID_CONTAS = (int)Args[0];
            int ID_USUARIOS = (int)Args[1];
            int ID_BANCOS = (int)Args[2];
            string NUMERO = (string)Args[3];
            string DESCRICAO = (string)Args[4];
            int BASE_NOSSO_NUMERO = (int)Args[5];
            string AGENCIA = (string)Args[6];
            string GERENTE_NOME = (string)Args[7];
            string ENDERECO = (string)Args[8];
            string COMPLEMENTO = (string)Args[9];
            string CEP = (string)Args[10];
            string TELEFONE = (string)Args[11];
            int ID_MUNICIPIOS = (int)Args[12];
            string BAIRRO = (string)Args[13];
            string NUMERO_ENDERECO = (string)Args[14];
            char TIPODACONTA = (char)Args[15];
            double SaldoInicial = (double)Args[16];
            int DigitoAgencia = (int)Args[17];
            int DigitoConta = (int)Args[18];
            string INSTRUCOES1 = (string)Args[19];
            string INSTRUCOES2 = (string)Args[20];
            string INSTRUCOES3 = (string)Args[21];
            int BASE_SEQUENCIA_REMESSA = (int)Args[22];
            // dbWriteSinc takes Acao between TIPODACONTA and SaldoInicial, so its argument order
            // differs from the Args order. Passing 'X' leaves the choice between insert and update
            // to ID_CONTAS alone.
            return dbWriteSinc(ID_CONTAS, ID_USUARIOS, ID_BANCOS, NUMERO, DESCRICAO, BASE_NOSSO_NUMERO, AGENCIA, GERENTE_NOME, ENDERECO, COMPLEMENTO, CEP, TELEFONE, ID_MUNICIPIOS, BAIRRO, NUMERO_ENDERECO, TIPODACONTA, 'X', SaldoInicial, DigitoAgencia, DigitoConta, INSTRUCOES1, INSTRUCOES2, INSTRUCOES3, BASE_SEQUENCIA_REMESSA);
        }

        public int dbWriteSinc(int ID_CONTAS, int ID_USUARIOS, int ID_BANCOS, string NUMERO, string DESCRICAO, int BASE_NOSSO_NUMERO, string AGENCIA, string GERENTE_NOME, string ENDERECO, string COMPLEMENTO, string CEP, string TELEFONE, int ID_MUNICIPIOS, string BAIRRO, string NUMERO_ENDERECO, char TIPODACONTA, char Acao, double SaldoInicial, int DigitoAgencia, int DigitoConta, string INSTRUCOES1, string INSTRUCOES2, string INSTRUCOES3, int BASE_SEQUENCIA_REMESSA)
        {
            System.Text.StringBuilder Sql;
            // Example: ID_CONTAS 0 takes a key from dbUtil.GetUltId and inserts a new row.
            // ID_CONTAS 4 with Acao 'X' rewrites every column of row 4 from the values passed in,
            // including both counters, so stale counter values passed here overwrite newer ones.
            if (ID_CONTAS == 0 || Acao == 'I')
            {
                ID_CONTAS = dbUtil.GetUltId(_tabela, "id_contas");
                Sql = new System.Text.StringBuilder("INSERT INTO " + _tabela + " (id_contas, id_usuarios, id_bancos, numero, descricao, base_nosso_numero, agencia, gerente_nome, endereco, complemento, cep, telefone, id_municipios, bairro, numero_endereco, tipodaconta,saldo_inicial, digito_agencia, digito_conta, instrucoes1,instrucoes2, instrucoes3, base_sequencia_remessa)");
                Sql.Append("VALUES (@id_contas, @id_usuarios, @id_bancos, @numero, @descricao, @base_nosso_numero,@agencia,@gerente_nome, @endereco, @complemento, @cep, @telefone, @id_municipios, @bairro, @numero_endereco, @tipodaconta,@saldo_inicial, @digito_agencia, @digito_conta, @instrucoes1, @instrucoes2, @instrucoes3, @base_sequencia_remessa)");
            }
            else
            {
                Sql = new System.Text.StringBuilder("UPDATE " + _tabela + " SET id_usuarios =  @id_usuarios, id_bancos =  @id_bancos, numero =  @numero, descricao =  @descricao, base_nosso_numero =  @base_nosso_numero, agencia = @agencia,gerente_nome = @gerente_nome, endereco = @endereco, complemento = @complemento, cep = @cep, telefone = @telefone, id_municipios = @id_municipios, bairro = @bairro, numero_endereco = @numero_endereco, tipodaconta = @tipodaconta,saldo_inicial=@saldo_inicial, digito_agencia = @digito_agencia, digito_conta = @digito_conta, instrucoes1 = @instrucoes1, instrucoes2 = @instrucoes2, instrucoes3 = @instrucoes3, base_sequencia_remessa = @base_sequencia_remessa");
                Sql.Append(" WHERE id_contas = @id_contas");
            }
            // The statement is lower-cased as a whole; all placeholders and the parameter names
            // below are lowercase, so they keep matching.
            IMyCommand myCommand = dbUtil.GetMyCommand(Sql.ToString().ToLower());

            myCommand.ChangeCommandType(CommandType.Text);

            myCommand.AddParameter("@id_contas", MyDbTypes.Int, ID_CONTAS);
            myCommand.AddParameter("@id_usuarios", MyDbTypes.Int, ID_USUARIOS);
            myCommand.AddParameter("@id_bancos", MyDbTypes.Int, ID_BANCOS);
            myCommand.AddParameter("@numero", MyDbTypes.Text, NUMERO);
            myCommand.AddParameter("@descricao", MyDbTypes.Text, DESCRICAO);
            myCommand.AddParameter("@base_nosso_numero", MyDbTypes.Int, BASE_NOSSO_NUMERO);
            myCommand.AddParameter("@agencia", MyDbTypes.Text, AGENCIA);
            myCommand.AddParameter("@gerente_nome", MyDbTypes.Text, GERENTE_NOME);
            myCommand.AddParameter("@endereco", MyDbTypes.Text, ENDERECO);
            myCommand.AddParameter("@complemento", MyDbTypes.Text, COMPLEMENTO);
            myCommand.AddParameter("@cep", MyDbTypes.Text, CEP);
            myCommand.AddParameter("@telefone", MyDbTypes.Text, TELEFONE);
            myCommand.AddParameter("@id_municipios", MyDbTypes.Int, Util.Util.PreparaNull(ID_MUNICIPIOS));
            myCommand.AddParameter("@bairro", MyDbTypes.Text, BAIRRO);
            myCommand.AddParameter("@numero_endereco", MyDbTypes.Text, NUMERO_ENDERECO);
            // TIPODACONTA is sent as a single character typed MyDbTypes.Char.
            myCommand.AddParameter("@tipodaconta", MyDbTypes.Char, TIPODACONTA);
            myCommand.AddParameter("@saldo_inicial", MyDbTypes.Double, Util.Util.PreparaNull(SaldoInicial));
            myCommand.AddParameter("@digito_agencia", MyDbTypes.Int, DigitoAgencia);
            myCommand.AddParameter("@digito_conta", MyDbTypes.Int, DigitoConta);
            myCommand.AddParameter("@instrucoes1", MyDbTypes.Text, INSTRUCOES1);
            myCommand.AddParameter("@instrucoes2", MyDbTypes.Text, INSTRUCOES2);
            myCommand.AddParameter("@instrucoes3", MyDbTypes.Text, INSTRUCOES3);
            myCommand.AddParameter("@base_sequencia_remessa", MyDbTypes.Int, BASE_SEQUENCIA_REMESSA);
            SingleConnect.ExecuteCMDLivre(myCommand.GetCommand(), true);
            return ID_CONTAS;
        }

        /// <summary>
        /// Stamps data_sincronizacao on one row with the database's current_timestamp.
        /// </summary>
        public void dbAtualizaDtSinc(int id_contas)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_contas = {0}", id_contas), true);
        }

        /// <summary>
        /// The placeholders follow the SQL, not the argument order: {1} is the new value and {0}
        /// the key. Example: (7, 120) yields 'set base_nosso_numero = 120 where id_contas = 7'.
        /// </summary>
        public void dbAtualizaBaseNossoNumero(int id_contas, int numero)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela + " set base_nosso_numero = {1} where id_contas = {0}", id_contas,numero), true);
        }

        /// <summary>
        /// Same layout as dbAtualizaBaseNossoNumero: (7, 35) sets base_sequencia_remessa to 35 on
        /// row 7.
        /// </summary>
        public void dbAtualizaBaseSequenciaRemessa(int id_contas, int base_sequencia_remessa)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela + " set base_sequencia_remessa = {1} where id_contas = {0}", id_contas, base_sequencia_remessa), true);
        }

        public DataTable dbGetByID(int id)
        {
            var ret = new DataTable();
            ret = SingleConnect.ExecuteQueryLivre(string.Format("select * from " + _tabela + " WHERE id_contas={0}", id));
            return ret;
        }

        /// <summary>
        /// Returns the account only when it belongs to id_usuario and has no exclusion timestamp;
        /// otherwise the table is empty.
        /// </summary>
        public DataTable dbGetByIDUsuarios(int id,int id_usuario)
        {
            var ret = new DataTable();
            ret = SingleConnect.ExecuteQueryLivre(string.Format("select * from " + _tabela + " WHERE id_contas={0} and id_usuarios={1} and data_hora_exclusao is null", id, id_usuario));
            return ret;
        }

        /// <summary>
        /// Returns every row, including those marked through data_hora_exclusao.
        /// </summary>
        public static DataTable dbGetContas()
        {
            DataTable ret = new DataTable();
            ret = SingleConnect.ExecuteQueryLivre("select * from " + _tabela);
            return ret;
        }

        /// <summary>
        /// Filters by bank only, so accounts marked as excluded are returned as well.
        /// </summary>
        public static DataTable dbGetContasByIdBanco(int id_bancos)
        {
            DataTable ret = new DataTable();
            ret = SingleConnect.ExecuteQueryLivre("select * from " + _tabela +
                " where id_bancos="+id_bancos);
            return ret;
        }

        /// <summary>
        /// A cod of 0 makes '0 =0' true and returns every row of rel_contas_vw; any other cod
        /// returns just that account. The rows go into Ds under the name rel_contas_vw.
        /// </summary>
        public static void dbdsGetContas(DataSet Ds, int cod)
        {
            SingleConnect.dsExecuteQueryLivre(string.Format("select * from rel_contas_vw where " +
                                                                       " (id_contas ={0} or {0} =0)", cod), Ds,
                                                                "rel_contas_vw");

        }

        public string GetFieldExclusao()
        {
            return "data_hora_exclusao";
        }

        public string GetPkName()
        {
            return "id_contas";
        }

        /// <summary>
        /// Reports contas_vw, a view, while the reads and writes keyed by id_contas use contas_tbl.
        /// </summary>
        public string GetTableName()
        {
            return "contas_vw";
        }
    }
}
