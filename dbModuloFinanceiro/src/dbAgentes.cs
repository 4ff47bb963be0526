/*
 * Reads and writes agent records in agentes_tbl and supplies the table name, key, exclusion column
 * and extra WHERE text required by IDBClass. Deletion is a soft delete that stamps
 * data_hora_exclusao, and most reads skip stamped rows, though dbGetByID does not. dbWrite unpacks
 * a positional object array into dbWriteSinc, which inserts under a new id from GetUltId or
 * updates by id through a parameterized command. The Pesq, Tp and Cfc values set at construction
 * decide which view GetTableName returns and how GetQueryAdicional handles the 'T' filter.
 */
using System;
using System.Data;
using dbBase;

namespace dbModuloFinanceiro
{
    public class dbAgentes : IDBClass
	{
		/// <summary>
		/// The base table for direct reads and writes; the views used for listing are chosen in
		/// GetTableName.
		/// </summary>
		private static string _tabela = "agentes_tbl";
		/// <summary>
		/// Only consulted when Tp is '\0'; true selects agentes_pesq_vw.
		/// </summary>
		private bool Pesq = false;
        /// <summary>
        /// When false, GetQueryAdicional called with 'T' excludes agents of type 'Q'.
        /// </summary>
        public bool Cfc = false;
        /// <summary>
        /// The bool constructor leaves this as '\0'. The values 'F' and 'C' select dedicated views.
        /// </summary>
        public char Tp;
        
		public dbAgentes(bool Pesq = false)
		{
			this.Pesq = Pesq;			
		}
        /// <summary>
        /// Sets only Tp, so Pesq stays false.
        /// </summary>
        public dbAgentes(Char Tp)
        {
            this.Tp = Tp;

        }

        #region MembrosIDBClass
        #region IDBClass Members

        /// <summary>
        /// Returns the row by id whatever its type or exclusion stamp.
        /// </summary>
        public DataTable dbGetByID(int id)
        {
            DataTable dt = new DataTable();
            return dbBase.SingleConnect.ExecuteQueryLivre(string.Format("select * from " + _tabela + " WHERE id_agentes={0}"
                                                           ,id));
        }

        /// <summary>
        /// Returns a row only if the agent belongs to the given user, is of type 'F' and has no
        /// exclusion stamp.
        /// </summary>
        public DataTable dbGetByIDUsuario(int id, int id_usuario)
        {
            DataTable dt = new DataTable();
            return dbBase.SingleConnect.ExecuteQueryLivre(string.Format("select * from " + _tabela + " WHERE id_agentes={0} and id_usuarios={1} and data_hora_exclusao is null and tipo_agente='F'"
                                                           ,id, id_usuario));
        }

        /// <summary>
        /// Returns every non-deleted type 'F' agent across all users.
        /// </summary>
        public static DataTable dbGetAgentes()
        {
            DataTable dt = new DataTable();
            return dbBase.SingleConnect.ExecuteQueryLivre("select * from " + _tabela + " where tipo_agente='F' and data_hora_exclusao is null");
        }

        /// <summary>
        /// Delegates to the two-argument overload with the current time from dbFunction.
        /// </summary>
        public void dbDelete(int id_agentes)
        {
            this.dbDelete(id_agentes,dbBase.dbFunction.GetDataHoraAtual());
        }

        /// <summary>
        /// Soft delete: data_hora_exclusao is set to the database's current_timestamp. Only rows of
        /// type 'F' or 'Q' are affected; an agent of any other type is left unchanged.
        /// </summary>
        public void dbDelete(int id_agentes, DateTime data_hora_exclusao)
        {
            dbBase.SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela + " set data_hora_exclusao = current_timestamp where id_agentes = {0} and  (tipo_agente='F' OR tipo_agente='Q')"
                                                    ,id_agentes),true);
        }

        /// <summary>
        /// Args must arrive in this order with these exact types. An unboxing cast throws on a
        /// mismatched type, such as a long in slot 0, or on a null in a value-type slot. Null
        /// strings pass through. Acao 'X' means the record is inserted only when the id is 0.
        /// </summary>
        public int dbWrite(object[] Args)
        {
            int ID_AGENTES = ((int)Args[0]);
            int ID_USUARIOS = ((int)Args[1]);
            string NOME = ((string)Args[2]);
            string RAZAO_SOCIAL = ((string)Args[3]);
            string ENDERECO = ((string)Args[4]);
            string COMPLEMENTO = ((string)Args[5]);
            string CEP = ((string)Args[6]);
            string CNPJ_CPF = ((string)Args[7]);
            string IE_RG = ((string)Args[8]);
            string EMAIL = ((string)Args[9]);
            char TIPO = ((char)Args[10]);
            int ID_MUNICIPIOS = ((int)Args[11]);
            string bairro = ((string)Args[12]);
            string numero = ((string)Args[13]);
            string TipoAgentes = ((string)Args[14]);
            string OBSERVACOES = ((string)Args[15]);

            return dbWriteSinc(ID_AGENTES, ID_USUARIOS, NOME, RAZAO_SOCIAL, ENDERECO, COMPLEMENTO, CEP, CNPJ_CPF, IE_RG, EMAIL, TIPO, ID_MUNICIPIOS, 'X', bairro, numero, TipoAgentes, OBSERVACOES);
        }

        #endregion

        /// <summary>
        /// Acao 'I' forces an insert even when ID_AGENTES is set, and the passed id is replaced by
        /// the next one from GetUltId. Otherwise a zero id inserts and any other id updates that
        /// row. The return value is the id written, which tells callers the new key after an
        /// insert. DATA_ULTIMA_ATUALIZACAO is set by the database in both branches.
        /// </summary>
        public int dbWriteSinc(int ID_AGENTES, int ID_USUARIOS, string NOME, string RAZAO_SOCIAL, string ENDERECO, string COMPLEMENTO, string CEP, string CNPJ_CPF, string IE_RG, string EMAIL, char TIPO, int ID_MUNICIPIOS, char Acao, string Bairro, string Numero, string TipoAgentes, string OBSERVACOES)
        {
            System.Text.StringBuilder sql;

            if (ID_AGENTES == 0 || Acao == 'I')
            {
                ID_AGENTES = dbBase.dbUtil.GetUltId(_tabela, "id_agentes");
                sql = new System.Text.StringBuilder("INSERT INTO " + _tabela + " (ID_AGENTES,ID_USUARIOS,NOME,RAZAO_SOCIAL,ENDERECO,COMPLEMENTO,CEP,CNPJ_CPF,IE_RG,EMAIL,TIPO,ID_MUNICIPIOS,DATA_ULTIMA_ATUALIZACAO,bairro,numero,tipo_agente,observacoes)");
                sql.Append("VALUES (@ID_AGENTES,@ID_USUARIOS,@NOME,@RAZAO_SOCIAL,@ENDERECO,@COMPLEMENTO,@CEP,@CNPJ_CPF,@IE_RG,@EMAIL,@TIPO,@ID_MUNICIPIOS,current_timestamp,@bairro,@numero,@tipo_agente,@observacoes)");
            }
            else
            {
                sql = new System.Text.StringBuilder("UPDATE " + _tabela + " SET ID_USUARIOS =  @ID_USUARIOS,NOME =  @NOME,RAZAO_SOCIAL =  @RAZAO_SOCIAL,ENDERECO =  @ENDERECO,COMPLEMENTO =  @COMPLEMENTO,CEP =  @CEP,CNPJ_CPF =  @CNPJ_CPF,IE_RG =  @IE_RG,EMAIL =  @EMAIL,TIPO =  @TIPO,ID_MUNICIPIOS =  @ID_MUNICIPIOS,DATA_ULTIMA_ATUALIZACAO = current_timestamp,bairro=@bairro,numero=@numero,tipo_agente=@tipo_agente,observacoes=@observacoes ");
                sql.Append(" WHERE id_agentes = @id_agentes");
            }

            // All values are bound as parameters rather than formatted into the text as the other
            // queries in this class are. The whole statement text is lowercased first.
            dbBase.IMyCommand cmd = dbBase.dbUtil.GetMyCommand(sql.ToString().ToLower());
            cmd.ChangeCommandType(System.Data.CommandType.Text);
            cmd.AddParameter("@ID_AGENTES", dbBase.MyDbTypes.Integer, ID_AGENTES);
            cmd.AddParameter("@ID_USUARIOS", dbBase.MyDbTypes.Integer, ID_USUARIOS);
            cmd.AddParameter("@NOME", dbBase.MyDbTypes.Char, NOME);
            cmd.AddParameter("@RAZAO_SOCIAL", dbBase.MyDbTypes.Char, RAZAO_SOCIAL);
            cmd.AddParameter("@ENDERECO", dbBase.MyDbTypes.Char, ENDERECO);
            cmd.AddParameter("@COMPLEMENTO", dbBase.MyDbTypes.Char, COMPLEMENTO);
            cmd.AddParameter("@CEP", dbBase.MyDbTypes.VarChar, CEP);
            cmd.AddParameter("@CNPJ_CPF", dbBase.MyDbTypes.Char, CNPJ_CPF);
            cmd.AddParameter("@IE_RG", dbBase.MyDbTypes.Char, IE_RG);
            cmd.AddParameter("@EMAIL", dbBase.MyDbTypes.Char, EMAIL);
            cmd.AddParameter("@TIPO", dbBase.MyDbTypes.VarChar, TIPO);
            cmd.AddParameter("@ID_MUNICIPIOS", dbBase.MyDbTypes.Integer, ID_MUNICIPIOS);
            cmd.AddParameter("@bairro", dbBase.MyDbTypes.Char, Bairro);
            cmd.AddParameter("@numero", dbBase.MyDbTypes.Char, Numero);
            cmd.AddParameter("@tipo_agente", dbBase.MyDbTypes.VarChar, TipoAgentes);
            cmd.AddParameter("@OBSERVACOES", dbBase.MyDbTypes.Char, OBSERVACOES);

            dbBase.SingleConnect.ExecuteCMDLivre(cmd.GetCommand(),true);
            return ID_AGENTES;
        }

        /// <summary>
        /// Stamps data_sincronizacao; only type 'F' rows are affected.
        /// </summary>
        public void dbAtualizaDtSinc(int id_agentes)
        {
            dbBase.SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_agentes = {0} and  tipo_agente='F'"
                                                    ,id_agentes),true);
        }

        /// <summary>
        /// Loads every row of rel_agentes_vw into Ds under the table name rel_agentes_vw.
        /// </summary>
        public static void dbdsGetAgentes(DataSet Ds, int cod)
        {
            dbBase.SingleConnect.dsExecuteQueryLivre(string.Format("select * from rel_agentes_vw  "
                                                         ,cod), Ds, "rel_agentes_vw");
        }

        #region IDBClass Members

        public string GetFieldExclusao()
        {
            return "data_hora_exclusao";
        }

        public string GetPkName()
        {
            return "id_agentes";
        }

        /// <summary>
        /// Builds the WHERE fragment used together with GetTableName. Example: tpPess 'C' with
        /// id_usuarios 5 gives " data_hora_exclusao is null and id_usuarios=5 and tipo_agente='C'".
        /// An id_usuarios of 0 adds no user filter.
        /// </summary>
        public string GetQueryAdicional(char tpPess, int id_usuarios)
        {
            string Result = " data_hora_exclusao is null";

            if (id_usuarios != 0)
                Result += string.Format(" and id_usuarios={0}", id_usuarios);

            // '\0' and 'F' add no type filter. 'M' returns at once with no type filter and skips
            // the Cfc check below. 'T' adds nothing here. Any other char limits tipo_agente to
            // that char.
            switch (tpPess)
            {
                case '\0':
                case 'F':
                    break;
                case 'M':
                    return Result;
                case 'T':
                    break;
                default:
                    Result += string.Format(" and tipo_agente='{0}'", tpPess);
                    break;
            }

            // Only the 'T' case reaches this check; without Cfc it hides type 'Q' agents.
            if (tpPess == 'T' && !Cfc)
                Result += string.Format(" and tipo_agente<>'{0}' ", 'Q');

            return Result;
        }
        

        #endregion
        #region IDBClass Members


        /// <summary>
        /// Tp takes precedence, and Pesq matters only when Tp is '\0'. Any Tp other than 'F' or 'C'
        /// falls back to agentes_vw.
        /// </summary>
        public string GetTableName()
        {
            if(this.Tp == '\0')
            {
                if(!this.Pesq)
                    return "agentes_vw";
                else
                    return "agentes_pesq_vw";
            }
            else if(this.Tp == 'F')
            {
                return "agentes_fornec_vw";
            }
            else if(this.Tp == 'C')
            {
                return "agentes_c_vw";
            }

            return "agentes_vw";
        }

        #endregion
        #endregion
	}
}
