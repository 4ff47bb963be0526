/*
 * Reads and writes client records through SingleConnect, mostly as SQL text built with
 * string.Format and concatenation. Text values are passed through EscapeSql before they go into a
 * quoted literal, and table or column names through QuoteIdentifier. Most of the queries that
 * should show only active clients add "data_hora_exclusao IS NULL", the column named by
 * GetFieldExclusao, so a soft delete hides a row from them without removing it. dbWrite unpacks an
 * argument array and hands it to dbWriteSinc. dbWriteSinc saves the client row with bound
 * parameters, then keeps the photo and biometric template as separate dbClientesArtefatos records.
 * Further static queries check a student's open items: unpaid titles, certificates, fees,
 * delivered documents and practical exam results.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using dbBase;
using Util;
using Util.Annotations;

#region dbClientes
namespace dbCnhSystem
{
    /// <summary>
    /// Data access for clients_tbl rows, which implements IDBClass. The attribute and _tabela name
    /// the same table. GetTableName, however, returns a grid view, so callers that go through
    /// IDBClass read from a different source than the statements in this class.
    /// </summary>
    [TableRealName("clientes_tbl")]
    public class dbClientes : IDBClass
    {
        /// <summary>
        /// Physical table that the insert, update, delete and most select statements are built
        /// against. It is also lowercased along with the rest of the statement in dbWriteSinc.
        /// </summary>
        private static string _tabela = "clientes_tbl";

        /// <summary>
        /// Makes a value fit inside a single-quoted SQL literal. Backslashes are doubled first,
        /// then single quotes, so an escape added by the second step is never doubled again:
        /// "O'Neil" becomes "O''Neil" and "a\b" becomes "a\\b". A null value is returned as null.
        /// </summary>
        private static string EscapeSql(string valor)
        {
            if (valor == null)
                return valor;
            return valor.Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// Wraps a name in backticks and doubles any backtick inside it, so "a`b" becomes "`a``b`".
        /// The caller must not pass null, because Replace would then throw.
        /// </summary>
        private static string QuoteIdentifier(string nome)
        {
            return "`" + nome.Replace("`", "``") + "`";
        }

        /// <summary>
        /// Copies name, id, birth date and CPF (the inscricao column) from one client into one
        /// orcamentos_tbl row. Rows[0] is read without a count check, so an unknown id_cliente
        /// throws before any update runs. The date is written as yyyy-MM-dd, so the time part is
        /// dropped.
        /// </summary>
        public static void dbAtualizaDadosCliente(int id_cliente, int id_orcamentos)
        {
            DataTable dtCliente = SingleConnect.ExecuteQueryLivre(string.Format(
                @"select nome,id_clientes,nascimento,inscricao from clientes_tbl where id_clientes={0}", id_cliente));
            SingleConnect.ExecuteCMDLivre(string.Format(
                @"update orcamentos_tbl set nome = '{0}',id_clientes = {1},data_nascimento='{2}',cpf='{3}' where id_orcamentos={4}",
                EscapeSql(dtCliente.Rows[0][0].ToString()), dtCliente.Rows[0][1].ToString(), Util.Util.ParseDateTime(dtCliente.Rows[0][2]).ToString("yyyy-MM-dd"),
                EscapeSql(dtCliente.Rows[0][3].ToString()),
                id_orcamentos), true);
        }

        /// <summary>
        /// Returns every column of the client with this id, deleted or not. The result is empty
        /// when no row matches.
        /// </summary>
        public DataTable dbGetByID(int id)
        {
            DataTable dtGetByID = new DataTable();
            return dtGetByID = SingleConnect.ExecuteQueryLivre(String.Format(@"select * from " + _tabela + " WHERE id_clientes={0}", id));
            
        }

        /// <summary>
        /// Returns only the client ids linked to one map and class pair in mapas_alunos_tbl. It
        /// does not join clients_tbl, so the ids are returned as stored there.
        /// </summary>
        public DataTable dbGetByMapaAula(int id_mapa, int id_mapa_aula)
        {
            DataTable dtGetByMapaAula = new DataTable();
            return dtGetByMapaAula = SingleConnect.ExecuteQueryLivre(String.Format(@"SELECT id_clientes FROM mapas_alunos_tbl WHERE id_mapas = {0} AND id_mapas_aulas = {1}", id_mapa, id_mapa_aula));

        }
        
        /// <summary>
        /// Searches by CPF (the inscricao column). With SomenteAtivos, the deletion column must be
        /// null, so soft-deleted clients are left out. Without it, deleted clients are returned as
        /// well.
        /// </summary>
        public DataTable dbGetByCPF(string cpf, Boolean SomenteAtivos)
        {
            DataTable dtGetByCPF = new DataTable();
            string str = String.Format(@"select * from " + _tabela + " WHERE inscricao='{0}'", EscapeSql(cpf));
            if (SomenteAtivos)
            {
                str += " and " + GetFieldExclusao() + " is null";
            }
            return dtGetByCPF = SingleConnect.ExecuteQueryLivre(str);
        }
        /// <summary>
        /// Matches a client whose residence municipality or birthplace municipality equals id. The
        /// OR is wrapped in parentheses so that the optional active filter applies to both
        /// branches, not just the second.
        /// </summary>
        public DataTable dbGetByIdMunicipio(int id, Boolean SomenteAtivos)
        {
            DataTable dtGetByMunicipio = new DataTable();
            string str = String.Format(@"select * from " + _tabela + " WHERE (id_municipios ='{0}' or id_municipios_naturalidade ='{0}')", id);
            if (SomenteAtivos)
            {
                str += " and " + GetFieldExclusao() + " is null";
            }
            return dtGetByMunicipio = SingleConnect.ExecuteQueryLivre(str);
        }
        /// <summary>
        /// Looks up by CNH with no deletion filter, so active and soft-deleted clients are returned
        /// together.
        /// </summary>
        public DataTable dbGetByCNH(string cnh)
        {
            DataTable dtGetByCPF = new DataTable();
            return dtGetByCPF = SingleConnect.ExecuteQueryLivre(String.Format(@"select * from " + _tabela + " WHERE cnh='{0}'", EscapeSql(cnh)));
        }

        /// <summary>
        /// Joins each client to the theory class through mapas_alunos_tbl. SELECT * returns the
        /// columns of all three tables, so callers reading by name may see duplicated id columns.
        /// </summary>
        public static DataTable dbGetByMapaAula(int id_mapa_aula)
        {
            DataTable dtGetByMapaAula = new DataTable();
            return dtGetByMapaAula = SingleConnect.ExecuteQueryLivre(String.Format(
                @"
        SELECT * 
        FROM clientes_tbl c
	        INNER JOIN mapas_alunos_tbl malu ON c.id_clientes = malu.id_clientes
	        INNER JOIN mapas_aulas_tbl mau ON mau.id_mapas_aulas = malu.id_mapas_aulas
        WHERE mau.id_mapas_aulas = {0}", id_mapa_aula));

        }

        /// <summary>
        /// Same join as dbGetByMapaAula, but over the practical map tables keyed by
        /// id_mapas_aulas_pratico.
        /// </summary>
        public static DataTable dbGetByMapaAulaPratico(int id_mapa_aula)
        {
            DataTable dtGetByMapaAula = new DataTable();
            return dtGetByMapaAula = SingleConnect.ExecuteQueryLivre(String.Format(
                @"
        SELECT * 
        FROM clientes_tbl c
	        INNER JOIN mapas_alunos_pratico_tbl malu ON c.id_clientes = malu.id_clientes
	        INNER JOIN mapas_aulas_pratico_tbl mau ON mau.id_mapas_aulas_pratico = malu.id_mapas_aulas_pratico
        WHERE mau.id_mapas_aulas_pratico = {0}", id_mapa_aula));

        }

        // VERIFICA CADASTRO DE CLIENTES INATIVOS
        public DataTable dbGetByCNHInativos(string cnh)
        {
            // Returns only soft-deleted clients with this CNH, the reverse of the active filter
            // used elsewhere.
            DataTable dtGetByCPF = new DataTable();
            return dtGetByCPF = SingleConnect.ExecuteQueryLivre(String.Format(@"select * from " + _tabela + " WHERE cnh='{0}' and " + GetFieldExclusao() + " is not null ", EscapeSql(cnh)));
        }
        /// <summary>
        /// Returns only soft-deleted clients with this CPF. This lets a caller find an inactive
        /// record before creating a new one.
        /// </summary>
        public DataTable dbGetByCPFInativos(string cpf)
        {
            DataTable dtGetByCPF = new DataTable();
            return dtGetByCPF = SingleConnect.ExecuteQueryLivre(String.Format(@"select * from " + _tabela + " WHERE inscricao='{0}' and " + GetFieldExclusao() + " is not null ", EscapeSql(cpf)));
        }

        /// <summary>
        /// All active clients, from every id_usuarios, sorted by nome.
        /// </summary>
        public DataTable dbGetClientes()
        {
            DataTable dtGetClientes = new DataTable();
            return dtGetClientes = SingleConnect.ExecuteQueryLivre("select * from " + _tabela + " WHERE " + GetFieldExclusao() + " IS NULL ORDER BY nome ");
        }
         /// <summary>
         /// Builds the client list for a theory map from clientes_inf_contratos_aulas_vw. Each true
         /// flag adds one more AND condition. For example, CargaHorariaIncompleta and ExigeContrato
         /// set with IdUsuarios 5 gives "... WHERE id_usuarios=5 and (TemCargaTeoricaAConcluir&gt;0
         /// ) and TemContrato&gt;0". DateTime.MinValue means no date filter. Any other date keeps
         /// rows whose data_ultimo_processo is on or after that day.
         /// </summary>
         public DataTable dbGetClientesFiltroMapaTeorico(Boolean CargaHorariaIncompleta,Boolean ExigeProcesso,Boolean ExigeContrato,DateTime ProcessosApartirde,int IdUsuarios)
        {
            DataTable dtGetClientesFiltroMapaTeorico = new DataTable();

            string str = String.Format("select * from clientes_inf_contratos_aulas_vw WHERE id_usuarios={0}",IdUsuarios);
            if (CargaHorariaIncompleta)
            {
                str+=" and (TemCargaTeoricaAConcluir>0 )";
            }
            if (ExigeProcesso)
            {
                str+=" and TemProcesso>0";
            }
            if(ExigeContrato)
            {
                str+=" and TemContrato>0";
            }
            if (ProcessosApartirde!= DateTime.MinValue)
            {
                str+= String.Format(" and data_ultimo_processo>='{0}'", ProcessosApartirde.ToString("yyyy-MM-dd"));
            }
            return dtGetClientesFiltroMapaTeorico = SingleConnect.ExecuteQueryLivre(str);
        }
           /// <summary>
           /// Same filter set as the theory version, except that the pending-load flag checks
           /// TemCargaPraticaAConcluir instead of the theory column.
           /// </summary>
           public DataTable dbGetClientesFiltroMapaPratico(Boolean CargaHorariaIncompleta,Boolean ExigeProcesso,Boolean ExigeContrato,DateTime ProcessosApartirde,int IdUsuarios)
        {
            DataTable dtGetClientesFiltroMapaTeorico = new DataTable();
            string str = String.Format("select * from clientes_inf_contratos_aulas_vw WHERE id_usuarios={0}",IdUsuarios);
            if (CargaHorariaIncompleta)
            {
                str+=" and (TemCargaPraticaAConcluir>0 )";
            }  
            if (ExigeProcesso)
            {
                str+=" and TemProcesso>0";
            }
            if(ExigeContrato)
            {
                str+=" and TemContrato>0";
            }
            if (ProcessosApartirde!= DateTime.MinValue)
            {
                str+= String.Format(" and data_ultimo_processo>='{0}'", ProcessosApartirde.ToString("yyyy-MM-dd"));
            }

            return dtGetClientesFiltroMapaTeorico = SingleConnect.ExecuteQueryLivre(str);
        }
        /// <summary>
        /// Active clients of one id_usuarios, sorted by nome. GetFieldExclusao comes first, so the
        /// formatted text continues the condition with " IS NULL and ...".
        /// </summary>
        public DataTable dbGetClientes(int IdUsuarios)
        {
            DataTable dtGetClientes = new DataTable();
            return dtGetClientes = SingleConnect.ExecuteQueryLivre("select * from " + _tabela + " WHERE " + GetFieldExclusao() + String.Format(" IS NULL and id_usuarios={0} ORDER BY nome ",IdUsuarios));
        }
       
        /// <summary>
        /// Lists active clients by inclusion time. "1=1" lets each optional filter start with "
        /// and". DateTime.MinValue skips a bound, and id_usuarios 0 skips the user filter. Both
        /// bounds are inclusive to the second: DtIni 2020-01-01 00:00:00 and DtFin 2020-01-31
        /// 23:59:59 cover the whole month. Rows are returned newest first.
        /// </summary>
        public static DataTable dbGetClientes(DateTime DtIni, DateTime DtFin, int id_usuarios)
        {
            DataTable dtGetClientes = new DataTable();
            string str = "select * from " + _tabela + " where 1=1 ";
            if (DtIni != DateTime.MinValue)
                str += String.Format(" and data_hora_inclusao >= '{0}'", DtIni.ToString("yyyy-MM-dd HH:mm:ss"));
            if (DtFin != DateTime.MinValue)
                str += String.Format(" and data_hora_inclusao <= '{0}'", DtFin.ToString("yyyy-MM-dd HH:mm:ss"));
            if (id_usuarios != 0)
                str += String.Format(" and id_usuarios={0}", id_usuarios);
            str += " and data_hora_exclusao is null";
            str += " ORDER BY data_hora_inclusao desc, nome, inscricao, cnh_categoria ";
            return dtGetClientes = SingleConnect.ExecuteQueryLivre(str);
        }
        

        /// <summary>
        /// Removes the row physically. It is then gone even from the queries that read soft-deleted
        /// clients.
        /// </summary>
        public void dbDelete(int id_clientes)
        {
            SingleConnect.ExecuteCMDLivre(String.Format(@"delete from " + _tabela + " where id_clientes = {0}", id_clientes), true);
        }

        /// <summary>
        /// Soft delete: stamps data_hora_exclusao with the database's current_timestamp. After
        /// this, queries that use GetFieldExclusao with "IS NULL" no longer return the client.
        /// </summary>
        public void dbDelete(int id_clientes, DateTime data_hora_exclusao)
        {
            SingleConnect.ExecuteCMDLivre(String.Format(@"update " + _tabela + " set data_hora_exclusao = current_timestamp where id_clientes = {0}", id_clientes), true);
        }

        /// <summary>
        /// Unpacks a positional array with indexes 0 to 51 and saves it through dbWriteSinc with
        /// Acao 'X'. Because 'X' is not 'I', the row is inserted only when Args[0] is 0 and updated
        /// otherwise. The positions do not follow parameter order: observations come from 34,
        /// template from 35, profession from 36, and the guardian fields jump between 40 and 51.
        /// </summary>
        public int dbWrite(object[] Args)
        {
            int ID_CLIENTES = (int)Args[0];
            int ID_USUARIOS = (int)Args[1];
            String NOME = (String)Args[2];
            String APELIDO = (String)Args[3];
            String INSCRICAO = (String)Args[4];
            String REGISTRO = (String)Args[5];
            String REGISTRO_ORGAO = (String)Args[6];
            String REGISTRO_UF = (String)Args[7];
            // Only the registration date (8) and CNH expiry (11) accept null, which becomes
            // DateTime.MinValue. A null in any other value-typed slot throws when it is unboxed.
            DateTime REGISTRO_DATA = (Args[8] != null ? (DateTime)Args[8] : DateTime.MinValue);
            String CNH = (String)Args[9];
            String CNH_CATEGORIA = (String)Args[10];
            DateTime CNH_VENCIMENTO = (Args[11] != null ? (DateTime)Args[11] : DateTime.MinValue);
            String ENDERECO = (String)Args[12];
            String NUMERO = (String)Args[13];
            String BAIRRO = (String)Args[14];
            String COMPLEMENTO = (String)Args[15];
            String CEP = (String)Args[16];
            int ID_MUNICIPIOS = (int)Args[17];
            String UF = (String)Args[18];
            DateTime NASCIMENTO = (DateTime)Args[19];
            int NASCIONALIDADE = (int)Args[20];
            String ESCOLARIDADE = (String)Args[21];
            char ESTADO_CIVIL = (char)Args[22];
            int ID_MUNICIPIOS_NATURALIDADE = (int)Args[23];
            char SEXO = (char)Args[24];
            String NOME_MAE = (String)Args[25];
            String NOME_PAI = (String)Args[26];
            DateTime DATA_HORA_INCLUSAO = (DateTime)Args[27];
            int ID_OPERADORES_INCLUSAO = (int)Args[28];
            int ID_OPERADORES_EXCLUSAO = (int)Args[29];
            String UF_NATURALIDADE = (String)Args[30];
            byte[] FOTO = (byte[])Args[31];
            int ID_FORMAS_DIVULGACAO = (int)Args[32];
            char BIOMETRIA = (char)Args[33];
            // TEMPLATE must not be null: dbWriteSinc reads TEMPLATE.Length without a null check.
            String TEMPLATE = (string)Args[35];
            String PROFISSAO = (string)Args[36];
            String OBSERVACOES = (string)Args[34];
            DateTime DATA_PRIMEIRA_HABILITACAO = (DateTime)Args[37];
            String NOME_RESPONSAVEL = (string)Args[38];
            String CPF_RESPONSAVEL = (string)Args[39];
            String EMAIL_RESPONSAVEL = (string)Args[47];
            String PROFISSAO_RESPONSAVEL = (string)Args[48];
            String REGISTRO_RESPONSAVEL = (string)Args[49];
            String ENDERECO_RESPONSAVEL = (string)Args[40];
            int ID_MUNICIPIOS_RESPONSAVEL = (int)Args[45];
            String UF_RESPONSAVEL = (string)Args[46];
            String BAIRRO_RESPONSAVEL = (string)Args[42];
            String NUMERO_RESPONSAVEL = (string)Args[41];
            String COMPLEMENTO_RESPONSAVEL = (string)Args[43];
            String CEP_RESPONSAVEL = (string)Args[44];
            DateTime DATA_NASCIMENTO_RESPONSAVEL = (DateTime)Args[50];
            Boolean ResponsavelJuridico=(Boolean)Args[51];
            return dbWriteSinc(ID_CLIENTES, ID_USUARIOS, NOME, APELIDO, INSCRICAO, REGISTRO, REGISTRO_ORGAO, REGISTRO_UF, REGISTRO_DATA, CNH, CNH_CATEGORIA, CNH_VENCIMENTO, ENDERECO, NUMERO, BAIRRO, COMPLEMENTO, CEP, ID_MUNICIPIOS, UF, NASCIMENTO, NASCIONALIDADE, ESCOLARIDADE, ESTADO_CIVIL, ID_MUNICIPIOS_NATURALIDADE, SEXO, NOME_MAE, NOME_PAI, DATA_HORA_INCLUSAO, ID_OPERADORES_INCLUSAO, ID_OPERADORES_EXCLUSAO, UF_NATURALIDADE, FOTO, ID_FORMAS_DIVULGACAO, BIOMETRIA, TEMPLATE, OBSERVACOES, PROFISSAO, DATA_PRIMEIRA_HABILITACAO, NOME_RESPONSAVEL, CPF_RESPONSAVEL, ENDERECO_RESPONSAVEL, NUMERO_RESPONSAVEL, BAIRRO_RESPONSAVEL, COMPLEMENTO_RESPONSAVEL,CEP_RESPONSAVEL, ID_MUNICIPIOS_RESPONSAVEL, UF_RESPONSAVEL, EMAIL_RESPONSAVEL, PROFISSAO_RESPONSAVEL, REGISTRO_RESPONSAVEL, DATA_NASCIMENTO_RESPONSAVEL,ResponsavelJuridico,'X');
        }


        /// <summary>
        /// Inserts or updates one client, then syncs the photo and template artefacts. It returns
        /// the client id, which is newly taken from dbUtil.GetUltId when inserting. The photo and
        /// template are not columns of clients_tbl. They are stored through dbClientesArtefatos
        /// under artefact types read from dbParametros for this id_usuarios. The client row is
        /// written before the artefacts, so if an artefact step throws, the client change is
        /// already executed.
        /// </summary>
        public int dbWriteSinc(int ID_CLIENTES, int ID_USUARIOS, String NOME, String APELIDO, String INSCRICAO, String REGISTRO, String REGISTRO_ORGAO, String REGISTRO_UF,
            DateTime REGISTRO_DATA, String CNH, String CNH_CATEGORIA, DateTime CNH_VENCIMENTO, String ENDERECO, String NUMERO, String BAIRRO, String COMPLEMENTO, String CEP,
            int ID_MUNICIPIOS, String UF, DateTime NASCIMENTO, int NASCIONALIDADE, String ESCOLARIDADE, char ESTADO_CIVIL, int ID_MUNICIPIOS_NATURALIDADE,
            char SEXO, String NOME_MAE, String NOME_PAI, DateTime DATA_HORA_INCLUSAO, int ID_OPERADORES_INCLUSAO, int ID_OPERADORES_EXCLUSAO, String UF_NATURALIDADE, byte[] FOTO,
            int ID_FORMAS_DIVULGACAO, char BIOMETRIA, String TEMPLATE, String OBSERVACOES, String PROFISSAO, DateTime DATA_PRIMEIRA_HABILITACAO, String NOME_RESPONSAVEL,
            String CPF_RESPONSAVEL, String ENDERECO_RESPONSAVEL, String NUMERO_RESPONSAVEL, String BAIRRO_RESPONSAVEL, String COMPLEMENTO_RESPONSAVEL, String CEP_RESPONSAVEL, int ID_MUNICIPIOS_RESPONSAVEL,
            String UF_RESPONSAVEL, String EMAIL_RESPONSAVEL, String PROFISSAO_RESPONSAVEL, String REGISTRO_RESPONSAVEL, DateTime DATA_NASCIMENTO_RESPONSAVEL,Boolean ResponsavelJuridico, 
            char Acao
            )
        {
            StringBuilder Sql;
            // An id of 0 or Acao 'I' forces an insert. With Acao 'I' and a non-zero id, the given
            // id is still replaced by the one from GetUltId.
            if (ID_CLIENTES == 0 || Acao == 'I')
            {
                ID_CLIENTES = dbUtil.GetUltId(_tabela, "id_clientes");

                Sql = new StringBuilder("INSERT INTO " + _tabela + " (id_clientes, id_usuarios, nome, apelido, inscricao, registro, registro_orgao, registro_uf, registro_data, cnh, cnh_categoria, cnh_vencimento, endereco, numero" +
                    ", bairro, complemento, cep, id_municipios, uf, nascimento, nascionalidade, escolaridade, estado_civil, id_municipios_naturalidade" +
                    ", sexo, nome_mae, nome_pai, data_hora_inclusao, id_operadores_inclusao, id_operadores_exclusao, uf_naturalidade, id_formas_divulgacao, biometria, observacoes ," +
                    "profissao,data_primeira_habilitacao,nome_responsavel,inscricao_responsavel,endereco_responsavel,numero_responsavel,bairro_responsavel,complemento_responsavel,cep_responsavel,id_municipios_responsavel,uf_responsavel,email_responsavel," +
                    "profissao_responsavel,registro_responsavel,data_nascimento_responsavel,responsavel_juridico)");
                Sql.Append("VALUES (@id_clientes, @id_usuarios, @nome, @apelido, @inscricao, @registro, @registro_orgao, @registro_uf, @registro_data, @cnh, @cnh_categoria, @cnh_vencimento, @endereco, @numero" +
                    ", @bairro, @complemento, @cep, @id_municipios, @uf, @nascimento, @nascionalidade, @escolaridade, @estado_civil, @id_municipios_naturalidade" +
                    ", @sexo, @nome_mae, @nome_pai, @data_hora_inclusao, @id_operadores_inclusao, @id_operadores_exclusao, @uf_naturalidade, @id_formas_divulgacao, @biometria,@observacoes," +
                    "@profissao,@data_primeira_habilitacao,@nome_responsavel,@inscricao_responsavel,@endereco_responsavel,@numero_responsavel,@bairro_responsavel,@complemento_responsavel,@cep_responsavel,@id_municipios_responsavel,@uf_responsavel,@email_responsavel," +
                    "@profissao_responsavel,@registro_responsavel,@data_nascimento_responsavel,@responsavel_juridico)");
            }
            else
            {
                // The update sets every column except id_clientes, including data_hora_inclusao
                // and the operator ids. Callers must pass the stored values back, or those columns
                // are overwritten.
                Sql = new StringBuilder("UPDATE " + _tabela + " SET " +
                  "id_usuarios =  @id_usuarios, " +
                  "nome =  @nome, " +
                  "apelido =  @apelido, " +
                  "inscricao =  @inscricao, " +
                  "registro =  @registro, " +
                  "registro_orgao =  @registro_orgao, " +
                  "registro_uf =  @registro_uf, " +
                  "registro_data =  @registro_data, " +
                  "cnh =  @cnh, " +
                  "cnh_categoria =  @cnh_categoria, " +
                  "cnh_vencimento =  @cnh_vencimento, " +
                  "endereco =  @endereco, " +
                  "numero =  @numero, " +
                  "bairro =  @bairro, " +
                  "complemento =  @complemento, " +
                  "cep =  @cep, " +
                  "id_municipios =  @id_municipios, " +
                  "uf =  @uf, " +
                  "nascimento =  @nascimento, " +
                  "nascionalidade =  @nascionalidade, " +
                  "escolaridade =  @escolaridade, " +
                  "estado_civil =  @estado_civil, " +
                  "id_municipios_naturalidade =  @id_municipios_naturalidade, " +
                  "sexo =  @sexo, " +
                  "nome_mae =  @nome_mae, " +
                  "nome_pai =  @nome_pai, " +
                  "data_hora_inclusao =  @data_hora_inclusao, " +
                  "id_operadores_inclusao =  @id_operadores_inclusao, " +
                  "id_operadores_exclusao =  @id_operadores_exclusao, " +
                  "uf_naturalidade = @uf_naturalidade, " +
                  "id_formas_divulgacao = @id_formas_divulgacao, " +
                  "biometria = @biometria," +
                  "observacoes = @observacoes," +
                    "profissao = @profissao," +
                    "data_primeira_habilitacao = @data_primeira_habilitacao," +
                    "nome_responsavel = @nome_responsavel," +
                    "inscricao_responsavel = @inscricao_responsavel," +
                    "endereco_responsavel = @endereco_responsavel," +
                    "numero_responsavel = @numero_responsavel," +
                    "bairro_responsavel = @bairro_responsavel," +
                    "complemento_responsavel = @complemento_responsavel," +
                    "cep_responsavel = @cep_responsavel," +
                    "id_municipios_responsavel = @id_municipios_responsavel," +
                    "uf_responsavel = @uf_responsavel," +
                    "email_responsavel = @email_responsavel," +
                    "profissao_responsavel = @profissao_responsavel," +
                      "registro_responsavel = @registro_responsavel," +
                      "data_nascimento_responsavel = @data_nascimento_responsavel," +
                      "responsavel_juridico=@responsavel_juridico");
                Sql.Append(" WHERE id_clientes = @id_clientes");
            }

            // The whole statement is lowercased, including the table name and the parameter
            // placeholders. This still matches the AddParameter names only because they are all
            // lowercase. Values are bound as parameters, so their case is not changed.
            IMyCommand myCmd = dbUtil.GetMyCommand(Sql.ToString().ToLower());
            myCmd.ChangeCommandType(CommandType.Text);
            myCmd.AddParameter("@id_clientes", MyDbTypes.Integer, ID_CLIENTES);
            myCmd.AddParameter("@id_usuarios", MyDbTypes.Integer, ID_USUARIOS);
            myCmd.AddParameter("@nome", MyDbTypes.VarChar, NOME);
            myCmd.AddParameter("@apelido", MyDbTypes.VarChar, APELIDO);
            myCmd.AddParameter("@inscricao", MyDbTypes.VarChar, INSCRICAO);
            myCmd.AddParameter("@registro", MyDbTypes.VarChar, REGISTRO);
            myCmd.AddParameter("@registro_orgao", MyDbTypes.VarChar, REGISTRO_ORGAO);
            myCmd.AddParameter("@registro_uf", MyDbTypes.VarChar, REGISTRO_UF);
            // Optional dates (registry date, CNH expiry, first licence date) and the
            // publicity-source id go through Util.Util.PreparaNull. Birth date, inclusion date and
            // the guardian's birth date are bound as they are.
            myCmd.AddParameter("@registro_data", MyDbTypes.Date, Util.Util.PreparaNull(REGISTRO_DATA));
            myCmd.AddParameter("@cnh", MyDbTypes.VarChar, CNH);
            myCmd.AddParameter("@cnh_categoria", MyDbTypes.VarChar, CNH_CATEGORIA);
            myCmd.AddParameter("@cnh_vencimento", MyDbTypes.Date, Util.Util.PreparaNull(CNH_VENCIMENTO));
            myCmd.AddParameter("@endereco", MyDbTypes.VarChar, ENDERECO);
            myCmd.AddParameter("@numero", MyDbTypes.VarChar, NUMERO);
            myCmd.AddParameter("@bairro", MyDbTypes.VarChar, BAIRRO);
            myCmd.AddParameter("@complemento", MyDbTypes.VarChar, COMPLEMENTO);
            myCmd.AddParameter("@cep", MyDbTypes.VarChar, CEP);
            myCmd.AddParameter("@id_municipios", MyDbTypes.Integer, ID_MUNICIPIOS);
            myCmd.AddParameter("@uf", MyDbTypes.VarChar, UF);
            myCmd.AddParameter("@nascimento", MyDbTypes.Date, NASCIMENTO);
            myCmd.AddParameter("@nascionalidade", MyDbTypes.Integer, NASCIONALIDADE);
            myCmd.AddParameter("@escolaridade", MyDbTypes.VarChar, ESCOLARIDADE);
            myCmd.AddParameter("@estado_civil", MyDbTypes.Char, ESTADO_CIVIL);
            myCmd.AddParameter("@id_municipios_naturalidade", MyDbTypes.Integer, ID_MUNICIPIOS_NATURALIDADE);
            myCmd.AddParameter("@id_formas_divulgacao", MyDbTypes.Integer, Util.Util.PreparaNull(ID_FORMAS_DIVULGACAO));
            myCmd.AddParameter("@sexo", MyDbTypes.Char, SEXO);
            myCmd.AddParameter("@nome_mae", MyDbTypes.VarChar, NOME_MAE);
            myCmd.AddParameter("@nome_pai", MyDbTypes.VarChar, NOME_PAI);
            myCmd.AddParameter("@data_hora_inclusao", MyDbTypes.Date, DATA_HORA_INCLUSAO);
            myCmd.AddParameter("@id_operadores_inclusao", MyDbTypes.Integer, ID_OPERADORES_INCLUSAO);
            myCmd.AddParameter("@id_operadores_exclusao", MyDbTypes.Integer, ID_OPERADORES_EXCLUSAO);
            myCmd.AddParameter("@uf_naturalidade", MyDbTypes.VarChar, UF_NATURALIDADE);
            // BIOMETRIA is a char bound as VarChar, unlike ESTADO_CIVIL and SEXO, which are bound
            // as Char.
            myCmd.AddParameter("@biometria", MyDbTypes.VarChar, BIOMETRIA);
            myCmd.AddParameter("@observacoes", MyDbTypes.VarChar, OBSERVACOES);
            myCmd.AddParameter("@profissao", MyDbTypes.VarChar, PROFISSAO);
            myCmd.AddParameter("@data_primeira_habilitacao", MyDbTypes.Date, Util.Util.PreparaNull(DATA_PRIMEIRA_HABILITACAO));
            myCmd.AddParameter("@nome_responsavel", MyDbTypes.VarChar, NOME_RESPONSAVEL);
            myCmd.AddParameter("@inscricao_responsavel", MyDbTypes.VarChar, CPF_RESPONSAVEL);
            myCmd.AddParameter("@endereco_responsavel", MyDbTypes.VarChar, ENDERECO_RESPONSAVEL);
            myCmd.AddParameter("@numero_responsavel", MyDbTypes.VarChar, NUMERO_RESPONSAVEL);
            myCmd.AddParameter("@bairro_responsavel", MyDbTypes.VarChar, BAIRRO_RESPONSAVEL);
            myCmd.AddParameter("@complemento_responsavel", MyDbTypes.VarChar, COMPLEMENTO_RESPONSAVEL);
            myCmd.AddParameter("@cep_responsavel", MyDbTypes.VarChar, CEP_RESPONSAVEL);
            myCmd.AddParameter("@id_municipios_responsavel", MyDbTypes.Integer, ID_MUNICIPIOS_RESPONSAVEL);
            myCmd.AddParameter("@uf_responsavel", MyDbTypes.VarChar, UF_RESPONSAVEL);
            myCmd.AddParameter("@email_responsavel", MyDbTypes.VarChar, EMAIL_RESPONSAVEL);
            myCmd.AddParameter("@profissao_responsavel", MyDbTypes.VarChar, PROFISSAO_RESPONSAVEL);
            myCmd.AddParameter("@registro_responsavel", MyDbTypes.VarChar, REGISTRO_RESPONSAVEL);
            myCmd.AddParameter("@data_nascimento_responsavel", MyDbTypes.Date, DATA_NASCIMENTO_RESPONSAVEL);
            // The flag is stored as "S" or "N" rather than as a boolean.
            myCmd.AddParameter("@responsavel_juridico", MyDbTypes.Char, (ResponsavelJuridico ? "S" : "N"));

            SingleConnect.ExecuteCMDLivre(myCmd.GetCommand(), true);
            dbClientesArtefatos dbCA = new dbClientesArtefatos();
            int idClienteArtefato = 0;
            char acao = '\0';

            // Reads the photo artefact type from the ID_ARTEFATO_FOTO_CLIENTE parameter. Rows[0]
            // throws if the parameter row is missing. TryParse leaves IDART at 0 when the value is
            // not numeric.
            DataTable dtArt = dbParametros.dbGetByChave("ID_ARTEFATO_FOTO_CLIENTE", ID_USUARIOS);
            int IDART = 0;
            Int32.TryParse(dtArt.Rows[0]["valor"].ToString(), out IDART);

            // If the client already has an artefact of this type, its id is reused with action
            // 'A'. Otherwise id 0 and action 'I' ask dbClientesArtefatos to create one.
            dtArt = dbCA.dbGetByIDTiposDocumentosClientes(IDART, ID_CLIENTES, ID_USUARIOS);
            idClienteArtefato = 0;
            acao = 'I';
            if (dtArt.Rows.Count > 0)
            {
                idClienteArtefato = Int32.Parse(dtArt.Rows[0]["id_clientes_artefatos"].ToString());
                acao = 'A';
            }

            // A non-empty photo is written. A null or empty photo deletes an existing artefact, so
            // saving without a photo clears the stored one.
            if (FOTO != null && FOTO.Length > 0)
                dbCA.dbWriteSinc(idClienteArtefato, ID_CLIENTES, ID_USUARIOS, FOTO, null, DateTime.Now, DateTime.MinValue, IDART, acao);
            else if (FOTO == null || FOTO.Length == 0)
            {
                if (idClienteArtefato > 0)
                    dbCA.dbDelete(idClienteArtefato);

            }

            // An empty template leaves any stored template untouched, unlike an empty photo. Here
            // the parameter value is read with Int32.Parse, so a non-numeric value throws instead
            // of falling back to 0.
            if (TEMPLATE.Length > 0)
            {
                dtArt = dbParametros.dbGetByChave("ID_ARTEFATO_TEMPLATE_BIOMETRIA_CLIENTE", ID_USUARIOS);
                int IDART1 = Int32.Parse(dtArt.Rows[0]["valor"].ToString());

                dtArt = dbCA.dbGetByIDTiposDocumentosClientes(IDART1, ID_CLIENTES, ID_USUARIOS);
                idClienteArtefato = 0;
                acao = 'I';
                if (dtArt.Rows.Count > 0)
                {
                    idClienteArtefato = Int32.Parse(dtArt.Rows[0]["id_clientes_artefatos"].ToString());
                    acao = 'A';
                }

                // The template text is stored as ASCII bytes from ParseString.
                dbCA.dbWriteSinc(idClienteArtefato, ID_CLIENTES, ID_USUARIOS, ParseString(TEMPLATE), null, DateTime.Now, DateTime.MinValue, IDART1, acao);
            }

            return ID_CLIENTES;
        }
        /// <summary>
        /// Encodes text as ASCII. Any character outside ASCII becomes '?', so only ASCII text
        /// survives the round trip.
        /// </summary>
        private byte[] ParseString(string str)
        {
            ASCIIEncoding encoding = new ASCIIEncoding();
            return encoding.GetBytes(str);
        }

        /// <summary>
        /// Records the last sync time using the database clock, without changing any other column.
        /// </summary>
        public void dbAtualizaDtSinc(int id_clientes)
        {
           SingleConnect.ExecuteCMDLivre(String.Format(@"update " + _tabela + " set data_sincronizacao = current_timestamp where id_clientes = {0}", id_clientes), true);
        }

        
        #region Sinc Mobile

        /// <summary>
        /// Reads one batch of rows for mobile sync from any table, ordered by the primary key and
        /// not by nome. Each field is cast to char(200) under its lowercased name, so Fields
        /// {"Nome","CEP"} give "select cast(`nome` as char(200)) as `nome`,cast(`cep` as char(200))
        /// as `cep` from ...". The caller passes the last key it received as id to get the next
        /// batch. An empty id starts from the beginning.
        /// </summary>
        public static DataTable GetClientesOrderByNome(String Table, String FieldPK,String[] Fields, int qtdRegistros,String id)
        {
            DataTable dtClientes = new DataTable();
            string tabela = QuoteIdentifier(Table.ToLower());
            // Table and field names are lowercased before quoting, but FieldPK keeps its case.
            string campoPK = QuoteIdentifier(FieldPK);
            string SqlCommand = "select ";
            int count=0;
            foreach(String Str in Fields)
            {
                if(count!=0){
                    SqlCommand+=",";
                }
                SqlCommand+="cast("+QuoteIdentifier(Str.ToLower())+" as char(200)) as "+QuoteIdentifier(Str.ToLower());
                count++;
            }
            SqlCommand+=" from " + tabela;
            SqlCommand += " WHERE 1=1 ";

            if (id != "")
            {
                // The key is compared as a quoted literal, so the database decides how text and
                // numbers are ordered in this comparison.
                SqlCommand+= " AND " + campoPK + " > '" + EscapeSql(id) + "'";
            }

            // The table must have a data_hora_exclusao column, because soft-deleted rows are
            // always skipped here.
            SqlCommand += " AND data_hora_exclusao IS NULL";
            
            SqlCommand+=" order by " + tabela + "." + campoPK + " asc";
            // dbUtil.AdaptaQueryTopN limits the result to qtdRegistros rows, which gives the size
            // of one sync batch.
            SqlCommand = dbUtil.AdaptaQueryTopN(SqlCommand, qtdRegistros);
            return dtClientes = SingleConnect.ExecuteQueryLivre(SqlCommand);
        }

        #endregion Sinc Mobile

        #region dsGetClientes
        /// <summary>
        /// Fills the "rel_clientes_vw" table of Ds from the report view. cod 0 makes "{0} =0" true,
        /// so every client is loaded. Any other value loads just that client.
        /// </summary>
        public static void dbdsGetClientes(DataSet Ds, int cod)
        {
            SingleConnect.dsExecuteQueryLivre(String.Format(@"select * from rel_clientes_vw where " +
                " (id_clientes ={0} or {0} =0)", cod), Ds, "rel_clientes_vw");
        }
        #endregion


        /// <summary>
        /// Returns clients linked to one publicity source, without a deletion filter, so
        /// soft-deleted clients are included.
        /// </summary>
        public static DataTable dbGetClientesByIdFormasDivulgacao(int id_formas_divulgacao)
        {
            DataTable dtString = new DataTable();
            return dtString = SingleConnect.ExecuteQueryLivre(@"select 
                          *
                          from clientes_tbl" +
         string.Format(" where  id_formas_divulgacao={0}", id_formas_divulgacao));
        }
        
        /// <summary>
        /// Clients from the contract grid view for one id_usuarios.
        /// </summary>
        public static DataTable dbGetClientesComContrato(int id_usuarios)
        {
            DataTable dtString = new DataTable();
            return dtString = SingleConnect.ExecuteQueryLivre(String.Format(@"select * from clientes_com_contrato_grid_vw where id_usuarios = {0}",id_usuarios));
        }
        
        /// <summary>
        /// IDBClass key column name, which matches the column used in every WHERE clause here.
        /// </summary>
        public string GetPkName()
        {
            return "id_clientes";
        }
        /// <summary>
        /// IDBClass source for grids: a view, not clients_tbl. Code that builds SQL from this name
        /// reads the view.
        /// </summary>
        public string GetTableName()
        {
            return "cad_clientes_grid_vw";
        }
        public string Vw_Clientes_Com_Processos()
        {
            return "clientes_com_processos_grid_vw";
        }
        public string Vw_Clientes_Com_Contrato()
        {
            return "clientes_com_contrato_grid_vw";
        }
        /// <summary>
        /// Column that marks a soft delete. Active queries compare it with IS NULL and the inactive
        /// lookups with IS NOT NULL.
        /// </summary>
        public string GetFieldExclusao() { return "data_hora_exclusao"; }

        /// <summary>
        /// Name and phone value for each live contact whose valor_adicional is 'CL', for active
        /// clients only. A client with several such contacts appears once per contact.
        /// </summary>
        public static DataTable dbGetClientesByCelular()
        {
            DataTable dtGetByCPF = new DataTable();
            return dtGetByCPF = SingleConnect.ExecuteQueryLivre(@" SELECT clientes_tbl.nome, clientes_contatos_tbl.valor AS celular FROM clientes_tbl " + 
                " INNER JOIN clientes_contatos_tbl ON clientes_contatos_tbl.id_clientes = clientes_tbl.id_clientes "+ 
                " WHERE clientes_contatos_tbl.valor_adicional = 'CL' "+ 
                " AND clientes_contatos_tbl.data_hora_exclusao IS NULL " +

                " AND clientes_tbl.data_hora_exclusao IS NULL " +
                " ORDER BY clientes_tbl.nome ");
        }
        #region VerificaPendenciasAluno

        /// <summary>
        /// Finds titles of the agent whose cnpj_cpf equals the client's inscricao, whose situacao
        /// is not 'P' and whose due date is at or before NOW(). The link is by CPF, not by id, so
        /// every client row sharing that CPF matches the same agent.
        /// </summary>
        public static DataTable dbGetVerificaFinanceiro(int idclientes)
        {
            DataTable dtString = new DataTable();
            return dtString = SingleConnect.ExecuteQueryLivre(" SELECT * FROM (((titulos_tbl "+ 
                " JOIN agentes_tbl ON ((agentes_tbl.id_agentes = titulos_tbl.id_agentes))) "+ 
                " JOIN formas_pagamento_tbl ON ((formas_pagamento_tbl.id_formas_pagamento = titulos_tbl.id_formas_pagamento))) "+ 
                " JOIN centro_custo_tbl ON ((centro_custo_tbl.id_centro_custo = titulos_tbl.id_centro_custo))) "+ 
                " JOIN clientes_tbl ON (clientes_tbl.inscricao = agentes_tbl.cnpj_cpf) "+ 
                " WHERE clientes_tbl.id_clientes = " + idclientes +
                " AND titulos_tbl.situacao <> 'P' "+
                " AND titulos_tbl.data_vencimento <= NOW( ) ");
        }

        /// <summary>
        /// Returns this client's process only while no document for the item named by the
        /// ID_ITEM_LADV parameter has a delivery date. An empty result therefore means it was
        /// delivered, or that the process is deleted or belongs to another client.
        /// teorico_concluido compares the theory lesson sum plus carga_horaria_adicional_teorica
        /// with the service's carga_horaria_teorica. With no theory lessons, SUM is NULL, the sum
        /// stays NULL, and the CASE gives 'N'. GROUP BY collapses the rows that the left joins
        /// multiply back to one row per process.
        /// </summary>
        public static DataTable dbGetVerificaPossuiLadv(int idclientes,int idprocessos)
        {
            DataTable dtString = new DataTable();
            return dtString = SingleConnect.ExecuteQueryLivre(" SELECT proc.id_usuarios AS cod_usuarios, proc.id_processos AS id_processos, " +
            " proc.numero_processo AS numero_processo, cli.id_clientes AS id_clientes, cli.nome AS nome, serv.descricao AS descricao, " +
            " proc.data_processo AS data_processo, (CASE WHEN (((SELECT SUM(fn_calcula_qtd_aulas_horario(TIME_FORMAT(aulas_tt.data_hora_abertura,'%H:%i'),TIME_FORMAT(aulas_tt.data_hora_fechamento,'%H:%i'),'T',aulas_tt.id_usuarios)) FROM criar_cnhsystem_db.aulas_alunos_tbl aulas_tt WHERE aulas_tt.id_processos = proc.id_processos AND aulas_tt.tipo = 'T') + proc.carga_horaria_adicional_teorica)" +
            " >= serv.carga_horaria_teorica) THEN 'S' ELSE 'N' END) AS teorico_concluido, " +
            " (CASE WHEN (((SELECT SUM(fn_calcula_qtd_aulas_horario(TIME_FORMAT(aulas_tt.data_hora_abertura,'%H:%i'),TIME_FORMAT(aulas_tt.data_hora_fechamento,'%H:%i'),'T',aulas_tt.id_usuarios)) FROM criar_cnhsystem_db.aulas_alunos_tbl aulas_tt WHERE aulas_tt.id_processos = proc.id_processos AND aulas_tt.tipo = 'T') + proc.carga_horaria_adicional_teorica)" +
            " >= serv.carga_horaria_teorica) THEN 'Sim' ELSE 'Não' END) AS teorico_concluido_descricao, " +

            " COALESCE((SELECT SUM(proc_it_t.quantidade) FROM criar_cnhsystem_db.processos_itens_agrupamento_tbl proc_agr_t JOIN criar_cnhsystem_db.processos_itens_tbl proc_it_t ON proc_it_t.id_processos_itens_agrupamento = proc_agr_t.id_processos_itens_agrupamento JOIN criar_cnhsystem_db.itens_tbl it_t ON it_t.id_itens = proc_it_t.id_itens AND it_t.descricao_regulamentada = 'AULA PRÁTICA' WHERE proc_agr_t.id_processos = proc.id_processos),0) AS qtd_aulas_praticas, usuarios_vw.imagem AS imagem  " +
            " FROM (((((((criar_cnhsystem_db.processos_tbl proc  " +
            " JOIN criar_cnhsystem_db.clientes_tbl cli  ON ((cli.id_clientes = proc.id_clientes)))  " +
            " JOIN criar_cnhsystem_db.servicos_tbl serv  ON ((serv.id_servicos = proc.id_servicos)))  " +
            " JOIN criar_cnhsystem_db.usuarios_vw  ON ((proc.id_usuarios = usuarios_vw.id_usuarios)))  " +
            " LEFT JOIN criar_cnhsystem_db.processos_itens_agrupamento_tbl proc_agr  ON ((proc_agr.id_processos = proc.id_processos)))  " +
            " LEFT JOIN criar_cnhsystem_db.processos_itens_tbl proc_it  ON ((proc_it.id_processos_itens_agrupamento = proc_agr.id_processos_itens_agrupamento)))  " +
            " LEFT JOIN criar_cnhsystem_db.itens_tbl it  ON (((it.id_itens = proc_it.id_itens)  " +
            " AND (CONVERT(it.descricao_regulamentada USING utf8) = CAST(_latin1'AULA PRÁTICA' AS CHAR CHARSET utf8))))) " +
            " LEFT JOIN criar_cnhsystem_db.aulas_alunos_tbl aulas_t  ON (((aulas_t.id_processos = proc.id_processos)  " +
            " AND (aulas_t.tipo = 'T')))) " +


            " WHERE ((NOT(EXISTS(SELECT  doc.id_processos_documentos   " +
            " FROM criar_cnhsystem_db.processos_documentos_tbl doc  " +
            " WHERE ((doc.id_processos = proc.id_processos)  " +
            " AND (doc.id_item = f_retorna_valor_parametros('ID_ITEM_LADV',proc.id_usuarios))" +
            " AND (doc.data_entrega IS NOT NULL)))))"+
            " AND ISNULL(proc.data_hora_exclusao) "+
            " AND cli.id_clientes = " + idclientes +
            " AND proc.id_processos = " + idprocessos +
            ") GROUP BY proc.id_processos" );
        }

        /// <summary>
        /// Ids of this client's live processes, excluding situacao 'C' and 'D', that have a
        /// certificate of tipo 'T'. An empty table means no such certificate.
        /// </summary>
        public static DataTable dbGetVerificaCertificadoTeorico(int idClientes)
        {
            DataTable dtString = new DataTable();
            
            return dtString = SingleConnect.ExecuteQueryLivre(string.Format(" SELECT proc.id_processos FROM processos_tbl proc" +
                                                                            " INNER JOIN processos_certificados_tbl cert ON cert.id_processos = proc.id_processos"+
                                                                            " WHERE proc.id_clientes = {0}"+
                                                                            " AND (proc.situacao <> 'C' AND proc.situacao <> 'D')" +
                                                                            " AND proc.data_hora_exclusao IS NULL" +
                                                                            " AND cert.tipo = 'T' ",idClientes));
                                            
           
        }

        /// <summary>
        /// Same check as the theory certificate, but for certificates of tipo 'P'.
        /// </summary>
        public static DataTable dbGetVerificaCertificadoPratico(int idClientes)
        {
            DataTable dtString = new DataTable();
            
            return dtString = SingleConnect.ExecuteQueryLivre(string.Format(" SELECT proc.id_processos FROM processos_tbl proc" +
                                                                            " INNER JOIN processos_certificados_tbl cert ON cert.id_processos = proc.id_processos"+
                                                                            " WHERE proc.id_clientes = {0}"+
                                                                            " AND (proc.situacao <> 'C' AND proc.situacao <> 'D')" +
                                                                            " AND proc.data_hora_exclusao IS NULL" +
                                                                            " AND cert.tipo = 'P' ",idClientes));
                                            
           
        }

        /// <summary>
        /// Live processes of the client that have fee item id_taxa and count as paid. Paid means
        /// either paga_pelo_cliente is 'S' or data_pagamento is later than the year-1 floor.
        /// COALESCE turns a null payment date into that floor, so a null date fails the comparison.
        /// </summary>
        public static DataTable dbGetVerificaTaxaExame(int idClientes, int id_taxa)
        {
            DataTable dtString = new DataTable();
            
            return dtString = SingleConnect.ExecuteQueryLivre(string.Format(" SELECT proc.id_processos FROM processos_tbl proc"+
                                                                            " INNER JOIN processos_taxas_tbl taxa ON taxa.id_processos = proc.id_processos" +
                                                                            " WHERE proc.id_clientes = {0}" +
                                                                            " AND (proc.situacao <> 'C' AND proc.situacao <> 'D')" +
                                                                            " AND proc.data_hora_exclusao IS NULL" +
                                                                            " AND taxa.id_itens = {1}" +
                                                                            " AND (taxa.paga_pelo_cliente = 'S' OR COALESCE(taxa.data_pagamento,'0001-01-01 00:00:00') > '0001-01-01 00:00:00' ) ",
                                                                            idClientes,id_taxa));
                                            
           
        }

        /// <summary>
        /// Lists titles in situacao 'A' of the agent whose cnpj_cpf equals the student's CPF, within
        /// the student's id_usuarios.
        /// </summary>
        public static DataTable dbGetVerificaParcelasAbertas(int idClientes)
        {
            DataTable dtString = new DataTable();
            
            return dtString = SingleConnect.ExecuteQueryLivre(string.Format(" SELECT tit.id_titulos FROM titulos_tbl tit" +
                                                                            " INNER JOIN agentes_tbl agente ON agente.id_agentes = tit.id_agentes" +
                                                                            " INNER JOIN clientes_tbl cli ON cli.id_usuarios = tit.id_usuarios AND cli.inscricao = agente.cnpj_cpf"+
                                                                            " WHERE tit.situacao = 'A'"+
                                                                            " AND cli.id_clientes = {0} ",
                                                                            idClientes));
                                            
           
        }

        /// <summary>
        /// Distinct clients with a live process, not in situacao 'C' or 'D', that has no practical
        /// exam row with situacao 'A'. The exam item comes from the ID_EXAME_PRATICO parameter of
        /// the process's id_usuarios. When the process has no such exam, the left join gives nulls,
        /// the correlated subquery returns nothing, and NOT IN keeps the process, so the client is
        /// listed. Results are sorted by nome.
        /// </summary>
        public static DataTable dbGetAlunosSemAprovacaoPratica()
        {
            DataTable dtString = new DataTable();
            return dtString = SingleConnect.ExecuteQueryLivre(" SELECT DISTINCT cli.* FROM processos_tbl proc" +
                                                              " INNER JOIN clientes_tbl cli ON cli.`id_clientes` = proc.`id_clientes`" +

                                                              " LEFT JOIN processos_exames_tbl exame ON exame.`id_processos` = proc.`id_processos`" +
                                                              "      AND exame.`id_itens` = `f_retorna_valor_parametros`('ID_EXAME_PRATICO',proc.`id_usuarios`)" +

                                                              " WHERE proc.data_hora_exclusao IS NULL AND COALESCE(proc.situacao,'')<>'C' AND COALESCE(proc.situacao,'')<>'D' " +
                                                              " AND proc.`id_processos` NOT IN (SELECT sub.id_processos" +
                                                              " FROM processos_exames_tbl sub" +
                                                              " WHERE exame.`id_processos` = sub.id_processos "+
                                                              " AND sub.`id_itens` = exame.`id_itens` " +
                                                              " AND sub.`situacao` =  'A' ) ORDER BY cli.`nome` ");
        }

        #endregion VerificaPendenciasAluno

        /// <summary>
        /// Parameterless constructor. Instances hold no state of their own; every method reads from
        /// the database.
        /// </summary>
        public dbClientes() { }

    }
}
#endregion
