/*
 * Reads and writes operator records. Lookups build SQL text with String.Format over operadores_vw,
 * or municipios_vw for states and towns, and run it through SingleConnect, returning DataTables.
 * Writes, deletes and status updates call stored procedures built with dbUtil.GetMyCommand. Most
 * operator lookups hide rows whose data_hora_exclusao is set, so deleted operators stay in the
 * view but are filtered out. Text values pass through EscapaTexto before they are placed inside
 * quotes. dbWrite unpacks a positional array into dbWriteSinc, which hashes the password when
 * needed, saves the record and, for a new operator, copies the profile permissions through
 * dbCopiaPermissoesPerfil.
 */
using System;
using System.Linq;
using dbBase;
using System.Data;

namespace dbLayer
{
    /// <summary>
    /// Classe de acesso a dados de Operadores
    /// </summary>
    public class dbOperadores: IDBClass
    {
        #region Implementation of IDBClass

        /// <summary>
        /// Doubles each single quote so a value placed between quotes in the SQL text stays one
        /// literal, e.g. o'clock becomes o''clock; null comes back as null, which String.Format
        /// writes as empty text.
        /// </summary>
        private static string EscapaTexto(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        public static DataTable dbGetLoginByUsuarioSenha(string Usuario, string Dominio, string Senha, int id_programa)
        {
            DataTable dt = new DataTable();
            string sql = "select ";
            sql += "* ";
            sql += "from operadores_vw ";
            sql += "where operadores_vw.usuario_formatado='{0}@{1}'";
            sql += "and coalesce(operadores_vw.senha,'') = '{2}' ";
            sql += "and operadores_vw.id_sistemas = {3} ";
            sql += "and operadores_vw.data_hora_exclusao is null";
            sql = String.Format(sql, EscapaTexto(Usuario.Trim()), EscapaTexto(Dominio.Trim().Replace("@", "")), EscapaTexto(Senha), id_programa);

            dt = SingleConnect.ExecuteQueryLivre(sql);
            return dt;
        }

        /// <summary>
        /// Same lookup as dbGetLoginByUsuarioSenha without the password check, giving the active
        /// rows for user@domain in the given system.
        /// </summary>
        public static DataTable dbGetLoginByUsuario(string Usuario, string Dominio, int id_programa)
        {
            DataTable dt = new DataTable();

            string sql = "select ";
            sql += "* ";
            sql += "from operadores_vw ";
            sql += "where  operadores_vw.usuario_formatado='{0}@{1}'";
            sql += "and operadores_vw.id_sistemas = {2} ";
            sql += "and operadores_vw.data_hora_exclusao is null";

            sql = String.Format(sql, EscapaTexto(Usuario.Trim()), EscapaTexto(Dominio.Trim().Replace("@", "")), id_programa);

            dt = SingleConnect.ExecuteQueryLivre(sql);
            return dt;
        }

        /// <summary>
        /// Active row for one operator id in any system; an empty table means missing or deleted.
        /// </summary>
        public static DataTable dbGetLoginByidOper(int id_oper)
        {
            DataTable dt = new DataTable();
            string sql = String.Format("select * from operadores_vw WHERE id_operadores ={0} and data_hora_exclusao is null"
                                        , id_oper);

            dt = SingleConnect.ExecuteQueryLivre(sql);
            return dt;

        }

        /// <summary>
        /// Returns the active row only when operator id, system and id_usuarios all match, so a
        /// mismatch in any one gives an empty table.
        /// </summary>
        public static DataTable dbGetLoginByidOperSistemaUsuario(int id_oper, int id_sistema, int id_usuario)
        {
            DataTable dt = new DataTable();
            string sql = String.Format("select * from operadores_vw WHERE id_operadores ={0} and data_hora_exclusao is null and id_sistemas ={1} and id_usuarios={2}"
                                        , id_oper,id_sistema,id_usuario);

            dt = SingleConnect.ExecuteQueryLivre(sql);
            return dt;

        }

        /// <summary>
        /// All active operators of one system.
        /// </summary>
        public static DataTable dbGetLogins(int id_programa)
        {
            DataTable dt = new DataTable();
            string sql = String.Format("select * from operadores_vw where id_sistemas={0} and data_hora_exclusao is null", id_programa);

            dt = SingleConnect.ExecuteQueryLivre(sql);
            return dt;
        }

        /// <summary>
        /// The argument is matched against id_grupos_operadores, giving the active operators of
        /// that profile in any system.
        /// </summary>
        public static DataTable dbGetOperadoresByIdGrupoOperadores(int id_programa)
        {
            DataTable dt = new DataTable();
            string sql = String.Format("select * from operadores_vw where id_grupos_operadores={0} and data_hora_exclusao is null", id_programa);

            dt = SingleConnect.ExecuteQueryLivre(sql);
            return dt;
        }

        /// <summary>
        /// Compares usuario by equality with the escaped argument, without the domain part, across
        /// all systems.
        /// </summary>
        public static DataTable dbGetLoginsByPrefixo(string Prefixo)
        {
            DataTable dt = new DataTable();
            string sql = String.Format("select * from operadores_vw where usuario='{0}' and data_hora_exclusao is null", EscapaTexto(Prefixo));

            dt = SingleConnect.ExecuteQueryLivre(sql);
            return dt;
        }
        
        /// <summary>
        /// Overload that narrows the active operators of a system to one id_usuarios.
        /// </summary>
        public static DataTable dbGetLogins(int id_programa, int id_usuario)
        {
            DataTable dt = new DataTable();
            string sql = String.Format("select * from operadores_vw where id_sistemas={0} and id_usuarios = {1} and data_hora_exclusao is null"
                                        ,id_programa,id_usuario);

            dt = SingleConnect.ExecuteQueryLivre(sql);
            return dt;
        }

        /// <summary>
        /// Distinct states from municipios_vw, whose values feed dbGetMunicipioByUF.
        /// </summary>
        public DataTable dbGetUF()
        {
            DataTable dt = new DataTable();
            string sql = String.Format("select distinct uf from municipios_vw ");

            dt = SingleConnect.ExecuteQueryLivre(sql);
            return dt;
        }

        /// <summary>
        /// Ids and names of the towns in one state; an unknown state gives an empty table.
        /// </summary>
        public DataTable dbGetMunicipioByUF(string uf)
        {
            DataTable dt = new DataTable();
            string sql = String.Format("select id_municipios, municipio from municipios_vw where uf = '{0}' ", EscapaTexto(uf));

            dt = SingleConnect.ExecuteQueryLivre(sql);
            return dt;
        }

        /// <summary>
        /// Quando um desenvolvedor deixa de ser admnistrador esta funcao é necessária para verificar
        /// se haverá Administradores para poder liberar o acesso ao sistema.
        /// </summary>
        /// <param name="id_operador"></param>
        /// <returns></returns>
        public static DataTable dbVerificaUnicoAdmistrador(int id_operador)
        {

            // Returns the operator's row only when it has desenvolvedor 'S' and no other row with
            // the same id_usuarios also has 'S'; an empty table means either the operator is not a
            // developer or another developer exists for that id_usuarios.
            string sql = String.Format(@"SELECT 
	                            * FROM operadores_vw 
	
		                            WHERE desenvolvedor='S' 
			                            AND 0=(SELECT 
				                            COUNT(*) 
			                            FROM  operadores_vw sub 
				                            WHERE sub.id_usuarios=operadores_vw.id_usuarios 
					                            AND sub.desenvolvedor='S' 
					                            AND sub.id_operadores<>operadores_vw.id_operadores)
			                            AND id_operadores='{0}'", id_operador);
            DataTable dt = SingleConnect.ExecuteQueryLivre(sql);
            return dt;
        }

        #endregion IDBClass

        /// <summary>
        /// Operators pending synchronisation: when data_sincronizacao is null the coalesce falls
        /// back to data_ultima_alteracao-1, which is below data_ultima_alteracao, so never-synced
        /// rows are included; synced rows are included when changed after their sync time. Deleted
        /// rows are not filtered out.
        /// </summary>
        public static DataTable dbGetSinc()
        {
            DataTable dt = new DataTable();

            string sql = "select * from operadores_vw \t" +
                         "where coalesce(data_sincronizacao,data_ultima_alteracao-1)<data_ultima_alteracao";

            dt = SingleConnect.ExecuteQueryLivre(sql);
            return dt;

        }

        /// <summary>
        /// Fills the vw_rel_operadores table of Ds. IncluiInativos 'S' makes '{0}'='S' true so
        /// deleted rows are kept; any other char keeps only active ones. A bound of 0 opens that
        /// side, so OperIni 0 and OperFin 10 selects ids up to 10, and 0 and 0 selects every id.
        /// </summary>
        public static void dbdsGetOperadores(DataSet Ds, int OperIni, int OperFin, char IncluiInativos)
        {
            string sql = "select * from vw_rel_operadores where ";

            sql += " (data_hora_exclusao is null or '{0}' = 'S') ";
            sql += " and (id_operadores >={1} or {1} =0) and  (id_operadores <={2} or {2} =0)";
            sql = string.Format(sql, IncluiInativos, OperIni, OperFin);

            SingleConnect.dsExecuteQueryLivre(sql, Ds, "vw_rel_operadores");

        }

        /// <summary>
        /// Unlike the static lookups, returns the row whether or not it is deleted.
        /// </summary>
        public DataTable dbGetByID(int id)
        {
            DataTable dt = new DataTable();
            string sql = String.Format("select * from operadores_vw WHERE id_operadores ={0} ", id);
            dt = SingleConnect.ExecuteQueryLivre(sql);
            return dt;
        }

        /// <summary>
        /// Same pending test as dbGetSinc written the other way round, returning at most one row.
        /// </summary>
        public static DataTable dbGetOperadorNaoSincronizado()
        {
            DataTable dt = new DataTable();
            string sql = String.Format("select * from operadores_vw where data_ultima_alteracao > coalesce(data_sincronizacao, data_ultima_alteracao-1) limit 1");
            dt = SingleConnect.ExecuteQueryLivre(sql);
            return dt;
        }

        /// <summary>
        /// Marks one operator through update_sincronizacao_operadores_sp; dbAtualizaDtSinc calls a
        /// different procedure with the same parameter.
        /// </summary>
        public static void dbAtualizaSincronizacao(int id)
        {
            IMyCommand com;
            string Query = "update_sincronizacao_operadores_sp";
            com = dbUtil.GetMyCommand(Query);

            com.AddParameter("vid_operadores", MyDbTypes.Integer, id);
            SingleConnect.ExecuteCMDLivre(com.GetCommand(), false);
        }
        /// <summary>
        /// Deletion is left to delete_operadores_sp, with the exclusion date passed through
        /// Util.PreparaNull.
        /// </summary>
        public void dbDelete(int id, DateTime dtExclusao)
        {
            string Query = "delete_operadores_sp";
            IMyCommand com = dbUtil.GetMyCommand(Query);

            com.AddParameter("vid_operadores", MyDbTypes.Integer, id);
            com.AddParameter("data_exclusao", MyDbTypes.Date, Util.Util.PreparaNull(dtExclusao));
            SingleConnect.ExecuteCMDLivre(com.GetCommand(), true);
        }

        /// <summary>
        /// Passes DateTime.MinValue as the exclusion date, leaving its handling to PreparaNull and
        /// the procedure.
        /// </summary>
        public void dbDelete(int id)
        {
            dbDelete(id, DateTime.MinValue);
        }

        /// <summary>
        /// Unpacks the argument array by position: id, name, inscription, inscription type,
        /// username, password, photo, system, developer flag, profile, user. Each cast needs that
        /// exact type, so a boxed long at Args[0] or a string at Args[3] throws
        /// InvalidCastException. Always writes with Acao 'N' and hashing enabled.
        /// </summary>
        public int dbWrite(object[] Args)
        {
            int ID_OPERADORES = (int)Args[0];
            string NOME = (string)Args[1];
            string INSCRICAO = (string)Args[2];
            char TIPO_INSCRICAO = (char)Args[3];
            string USERNAME = (string)Args[4];
            string PASSWORD = (string)Args[5];
            Byte[] FOTO = (byte[])Args[6];
            int ID_SISTEMAS = (int)Args[7];
            char DESENVOLVEDOR = (char)Args[8];
            int ID_GRUPOS_OPERADORES = (int)Args[9];
            int ID_USUARIOS = (int)Args[10];

            return dbWriteSinc(ID_OPERADORES,
                        NOME,
                        INSCRICAO,
                        TIPO_INSCRICAO,
                        USERNAME,
                        PASSWORD,
                        FOTO,
                        ID_SISTEMAS,
                        DESENVOLVEDOR,
                        ID_GRUPOS_OPERADORES,
                        ID_USUARIOS,
                        'N', 
                        false);
        }

        /// <summary>
        /// Saves one operator through write_operadores_sp and returns the id the procedure reports
        /// in vidretorno. An ID_OPERADORES of 0 creates a record, and the new id is then used to
        /// copy the profile permissions. NOME, INSCRICAO, USERNAME and PASSWORD must be non-null
        /// since their Length is read.
        /// </summary>
        public int dbWriteSinc(int ID_OPERADORES,
                              string NOME,
                              string INSCRICAO,
                              char TIPO_INSCRICAO,
                              string USERNAME,
                              string PASSWORD,
                              Byte[] FOTO,
                              int ID_SISTEMAS,
                              char DESENVOLVEDOR,
                              int ID_GRUPOS_OPERADORES,
                              int ID_USUARIOS,
                              char Acao, bool NoMD5 = false)
        {
            IMyCommand com;
            // Keeps the incoming id because ID_OPERADORES is overwritten by the output parameter
            // below.
            int IdProc = ID_OPERADORES;
            string Query = "write_operadores_sp";
            com = dbUtil.GetMyCommand(Query);

            com.AddParameter("vid_operadores", MyDbTypes.Integer, ID_OPERADORES);
            com.AddParameter("vid_usuarios", MyDbTypes.Integer, ID_USUARIOS);
            com.AddParameter("vid_sistemas", MyDbTypes.Integer, ID_SISTEMAS);
            com.AddParameter("vid_grupos_operadores", MyDbTypes.Integer, ID_GRUPOS_OPERADORES);
            com.AddParameter("vnome", MyDbTypes.VarChar, NOME.Length, NOME);
            com.AddParameter("vinscricao", MyDbTypes.VarChar, INSCRICAO.Length, INSCRICAO);
            com.AddParameter("vtipo_inscricao", MyDbTypes.Char, TIPO_INSCRICAO);
            com.AddParameter("vusuario", MyDbTypes.VarChar, USERNAME.Length, USERNAME);
            // For an existing operator a password of 32 or more characters is sent unchanged, so a
            // stored hash is not hashed again; a shorter one, or any password of a new operator,
            // is hashed unless NoMD5 is true.
            if (ID_OPERADORES == 0 || PASSWORD.Length < 32) //senha nova ou ainda nao em md5
            {
                if (!NoMD5)
                    PASSWORD = dbFunction.MD5(PASSWORD);
            }
            com.AddParameter("vsenha", MyDbTypes.VarChar, PASSWORD.Length, PASSWORD);
            // A null photo becomes a one-byte array so FOTO.Length can be read for the parameter
            // size.
            if (FOTO == null)
                FOTO = new byte[1];
            com.AddParameter("vfoto", MyDbTypes.Binary, FOTO.Length, FOTO);
            com.AddParameter("vdesenvolvedor", MyDbTypes.Char, DESENVOLVEDOR);
            com.AddParameter("vdata_hora_exclusao", MyDbTypes.TimeStamp, null); // nao usado no cadastro
            com.AddParameter("vacao", MyDbTypes.Char, Acao);
            // Output parameter read back after execution to get the saved id.
            com.AddParameter("vidretorno", MyDbTypes.Integer, ParameterDirection.Output);

            SingleConnect.ExecuteCMDLivre(com.GetCommand(), true);
            ID_OPERADORES = Util.Util.ParseInt(com.GetParameterValues("@vidretorno"));

            // Only a newly created operator, with incoming id 0, gets its profile permissions
            // copied here; updates do not call the copy.
            if (IdProc == 0)
                dbCopiaPermissoesPerfil(ID_OPERADORES, ID_GRUPOS_OPERADORES);

            return ID_OPERADORES;
        }

        /// <summary>
        /// Calls envia_sinal_sp for one operator.
        /// </summary>
        public static void dbAtualizaUltimoSinal(int id_operadores)
        {
            IMyCommand com;

            string Query = "envia_sinal_sp";
            com = dbUtil.GetMyCommand(Query);

            com.AddParameter("vid_operadores", MyDbTypes.Integer, id_operadores);
            SingleConnect.ExecuteCMDLivre(com.GetCommand(), false);
        }
        /// <summary>
        /// Calls retira_logado_sp for one operator.
        /// </summary>
        public static void dbRetiraLogado(int id_operadores)
        {
            IMyCommand com;
            string Query = "retira_logado_sp";
            com = dbUtil.GetMyCommand(Query);

            com.AddParameter("vid_operadores", MyDbTypes.Integer, id_operadores);
            SingleConnect.ExecuteCMDLivre(com.GetCommand(), false);
        }

        /// <summary>
        /// Copia as permissões do perfil que esta grava a base de dados
        /// </summary>
        public void dbCopiaPermissoesPerfil(int id_operadores, int id_perfil)
        {
            // id_perfil is sent as vid_grupos_operadores; dbWriteSinc calls this right after
            // creating an operator.
            IMyCommand com;
            string Query = "copia_permissoes_perfil_sp";
            com = dbUtil.GetMyCommand(Query);

            com.AddParameter("vid_operadores", MyDbTypes.Integer, id_operadores);
            com.AddParameter("vid_grupos_operadores", MyDbTypes.Integer, id_perfil);
            SingleConnect.ExecuteCMDLivre(com.GetCommand(), true);
        }

        public void dbAtualizaDtSinc(int id_operadores)
        {
            string Query = "update_dt_sinc_operadores_sp";
            IMyCommand com = dbUtil.GetMyCommand(Query);

            com.AddParameter("vid_operadores", MyDbTypes.Integer, id_operadores);
            SingleConnect.ExecuteCMDLivre(com.GetCommand(), true);
        }

        /// <summary>
        /// Name of the view, key column and exclusion column that the queries in this class use.
        /// </summary>
        public string GetTableName()
        {
            return "operadores_vw";
        }

        public string GetPkName()
        {
            return "id_operadores";
        }

        public string GetFieldExclusao()
        {
            return "data_hora_exclusao";
        }


        /// <summary>
        /// Same as dbGetLoginByUsuarioSenha but also requires desenvolvedor 'S', so a valid login
        /// of a non-developer returns an empty table.
        /// </summary>
        public static DataTable dbGetLoginAdministradorByUsuarioSenha(string Usuario, string Dominio, string Senha, int id_programa)
        {
            DataTable dt = new DataTable();
            string sql = "select ";
            sql += "* ";
            sql += "from operadores_vw ";
            sql += "where operadores_vw.desenvolvedor = 'S' and operadores_vw.usuario_formatado='{0}@{1}'";
            sql += "and coalesce(operadores_vw.senha,'') = '{2}' ";
            sql += "and operadores_vw.id_sistemas = {3} ";
            sql += "and operadores_vw.data_hora_exclusao is null";
            sql = String.Format(sql, EscapaTexto(Usuario.Trim()), EscapaTexto(Dominio.Trim().Replace("@", "")), EscapaTexto(Senha), id_programa);

            dt = SingleConnect.ExecuteQueryLivre(sql);
            return dt;
        }
    }
}
