/*
 * Reads and writes company rows in empresas_tbl through SingleConnect. dbWrite unpacks a
 * 20-element positional array and passes it to dbWriteSinc. dbWriteSinc either inserts under a key
 * from dbUtil.GetUltId or updates every column by key, binding all values as typed parameters. The
 * lookups return rows by key, by owning user, or unfiltered, and the IDBClass members report the
 * key column, the table name, an empty exclusion field and the sync-stamp update.
 */
using System;
using System.Text;
using System.Data;
using dbBase;

namespace dbCnhSystem
{
    public class dbEmpresas : IDBClass
    {
        #region Variaveis
        /// <summary>
        /// Table name used by every query here and returned unchanged by GetTableName.
        /// </summary>
        private static string _tabela = "empresas_tbl";
        #endregion

        #region Métodos


        public DataTable dbGetByID(int id)
        {
            DataTable dt = new DataTable();

            dt = SingleConnect.ExecuteQueryLivre(string.Format(@"select * from " + _tabela + " WHERE id_empresas={0}", id));

            return dt;
        }

        public static DataTable dbGetEmpresas()
        {
            DataTable dt = new DataTable();

            dt = SingleConnect.ExecuteQueryLivre(@"select * from " + _tabela);

            return dt;
        }

        /// <summary>
        /// Returns every company whose id_usuarios equals the given user id; the query does not
        /// limit the result to one row.
        /// </summary>
        public static DataTable dbGetEmpresasByIdUsuario(int IdUsuario)
        {
            DataTable dt = new DataTable();

            dt = SingleConnect.ExecuteQueryLivre(@"select * from " + _tabela + string.Format(" where id_usuarios={0}", IdUsuario));

            return dt;
        }

        /// <summary>
        /// Deletes the row by key; the two-argument overload also ends here.
        /// </summary>
        public void dbDelete(int id_empresas)
        {
            SingleConnect.ExecuteCMDLivre(String.Format(@"delete from " + _tabela + " where id_empresas = {0}", id_empresas), true);
        }

        /// <summary>
        /// The casts fix the order of Args: 0 key, 1 id_usuarios, 2 ciretran, 3 codigo_cfc, 4
        /// nome_fantasia, 5 cnpj, 6 ie, 7 razao_social, 8 to 11 endereco, numero, complemento and
        /// bairro, 12 id_municipios, 13 uf, 14 cep, 15 nome_responsavel, 16 telefone, 17
        /// imagem_logo, 18 tipo, 19 data_hora_cadastro. String slots may be null, but a null in an
        /// int or DateTime slot throws on unboxing.
        /// </summary>
        public int dbWrite(object[] Args)
        {
            int _ID_EMPRESAS = (int)Args[0];
            int _ID_USUARIOS = (int)Args[1];
            string _CIRETRAN = (string)Args[2];
            string _CODIGO_CFC = (string)Args[3];
            string _NOME_FANTASIA = (string)Args[4];
            string _CNPJ = (string)Args[5];
            string _IE = (string)Args[6];
            string _RAZAO_SOCIAL = (string)Args[7];
            string _ENDERECO = (string)Args[8];
            string _NUMERO = (string)Args[9];
            string _COMPLEMENTO = (string)Args[10];
            string _BAIRRO = (string)Args[11];
            int _ID_MUNICIPIOS = (int)Args[12];
            string _UF = (string)Args[13];
            string _CEP = (string)Args[14];
            string _NOME_RESPONSAVEL = (string)Args[15];
            string _TELEFONE = (string)Args[16];
            string _IMAGEM_LOGO = (string)Args[17];
            string _TIPO = (string)Args[18];
            DateTime _DATA_HORA_CADASTRO = (DateTime)Args[19];
            return dbWriteSinc(_ID_EMPRESAS,_ID_USUARIOS,_CIRETRAN,_CODIGO_CFC,_NOME_FANTASIA,_CNPJ,_IE,_RAZAO_SOCIAL,_ENDERECO,_NUMERO,_COMPLEMENTO,_BAIRRO,_ID_MUNICIPIOS,_UF,_CEP,_NOME_RESPONSAVEL,_TELEFONE,_IMAGEM_LOGO,_TIPO,_DATA_HORA_CADASTRO, 'X');
        }

            /// <summary>
            /// A zero key or Acao 'I' inserts under a new key from dbUtil.GetUltId and returns it.
            /// Any other case updates the row with that key and returns the key unchanged, so the
            /// 'X' from dbWrite means update unless the key is zero.
            /// </summary>
            public int dbWriteSinc(int ID_EMPRESAS, int ID_USUARIOS, string CIRETRAN, string CODIGO_CFC, string NOME_FANTASIA, string CNPJ, string IE, string RAZAO_SOCIAL, string ENDERECO, string NUMERO, string COMPLEMENTO, string BAIRRO, int ID_MUNICIPIOS, string UF, string CEP, string NOME_RESPONSAVEL, string TELEFONE, string IMAGEM_LOGO, string TIPO, System.DateTime DATA_HORA_CADASTRO, char Acao)
            {
            StringBuilder strQuery;

              if (ID_EMPRESAS == 0 ||  Acao == 'I')
              {
                  ID_EMPRESAS = dbUtil.GetUltId(_tabela, "id_empresas");
                  strQuery = new StringBuilder("INSERT INTO " + _tabela + " (id_empresas, id_usuarios, ciretran, codigo_cfc, nome_fantasia, cnpj, ie, razao_social, endereco, numero, complemento, bairro, id_municipios, uf, cep, nome_responsavel, telefone, imagem_logo, tipo, data_hora_cadastro)");
                  strQuery.Append("VALUES (@id_empresas, @id_usuarios, @ciretran, @codigo_cfc, @nome_fantasia, @cnpj, @ie, @razao_social, @endereco, @numero, @complemento, @bairro, @id_municipios, @uf, @cep, @nome_responsavel, @telefone, @imagem_logo, @tipo, @data_hora_cadastro)");
              }
              else
              {
                  // The UPDATE also overwrites id_usuarios and data_hora_cadastro, so callers must
                  // pass the stored values to keep them.
                  strQuery = new StringBuilder("UPDATE " + _tabela + " SET id_usuarios =  @id_usuarios, ciretran =  @ciretran, codigo_cfc =  @codigo_cfc, nome_fantasia =  @nome_fantasia, cnpj =  @cnpj, ie =  @ie, razao_social =  @razao_social, endereco =  @endereco, numero =  @numero, complemento =  @complemento, bairro =  @bairro, id_municipios =  @id_municipios, uf =  @uf, cep =  @cep, nome_responsavel =  @nome_responsavel, telefone =  @telefone, imagem_logo =  @imagem_logo, tipo =  @tipo, data_hora_cadastro =  @data_hora_cadastro");
                  strQuery.Append(" WHERE id_empresas = @id_empresas");
              }

              // The statement is lowercased before it becomes a command; the placeholder names
              // added below are lowercase, so they still match.
              IMyCommand command = dbUtil.GetMyCommand(strQuery.ToString().ToLower());

              command.ChangeCommandType(CommandType.Text);
              // There is one parameter per column in both statements. Adding a column means
              // editing the INSERT list, the VALUES list, the SET list and this block together.
              command.AddParameter("@id_empresas", MyDbTypes.Lint, ID_EMPRESAS);
              command.AddParameter("@id_usuarios", MyDbTypes.Lint, ID_USUARIOS);
              command.AddParameter("@ciretran", MyDbTypes.Char, CIRETRAN);
              command.AddParameter("@codigo_cfc", MyDbTypes.Char, CODIGO_CFC);
              command.AddParameter("@nome_fantasia", MyDbTypes.Char, NOME_FANTASIA);
              command.AddParameter("@cnpj", MyDbTypes.Char, CNPJ);
              command.AddParameter("@ie", MyDbTypes.Char, IE);
              command.AddParameter("@razao_social", MyDbTypes.Char, RAZAO_SOCIAL);
              command.AddParameter("@endereco", MyDbTypes.Char, ENDERECO);
              command.AddParameter("@numero", MyDbTypes.Char, NUMERO);
              command.AddParameter("@complemento", MyDbTypes.Char, COMPLEMENTO);
              command.AddParameter("@bairro", MyDbTypes.Char, BAIRRO);
              command.AddParameter("@id_municipios", MyDbTypes.Lint, ID_MUNICIPIOS);
              command.AddParameter("@uf", MyDbTypes.Char, UF);
              command.AddParameter("@cep", MyDbTypes.Char, CEP);
              command.AddParameter("@nome_responsavel", MyDbTypes.Char, NOME_RESPONSAVEL);
              command.AddParameter("@telefone", MyDbTypes.Char, TELEFONE);
              command.AddParameter("@imagem_logo", MyDbTypes.Char, IMAGEM_LOGO);
              command.AddParameter("@tipo", MyDbTypes.Char, TIPO);
              command.AddParameter("@data_hora_cadastro", MyDbTypes.DateTime, DATA_HORA_CADASTRO);

              SingleConnect.ExecuteCMDLivre(command.GetCommand(), true);

              return ID_EMPRESAS;
        }

        /// <summary>
        /// Sets data_sincronizacao to the database clock for one company; dbWriteSinc leaves this
        /// column alone.
        /// </summary>
        public void dbAtualizaDtSinc(int id_empresas)
        {
            SingleConnect.ExecuteCMDLivre(String.Format(@"update " + _tabela + " set data_sincronizacao = current_timestamp where id_empresas = {0}", id_empresas), true);
        }

        public string GetFieldExclusao()
        {
            return string.Empty;
        }

        public string GetPkName()
        {
            return "id_empresas";
        }

        public string GetTableName()
        {
            return _tabela;
        }

        /// <summary>
        /// dtExclusao is ignored and the row is deleted outright.
        /// </summary>
        public void dbDelete(int id, DateTime dtExclusao)
        {
            this.dbDelete(id);
        }

        #endregion
    }
}
