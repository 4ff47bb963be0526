/*
 * Reads, validates and writes operator records through the dbOperadores data layer, turning each
 * returned DataRow into an Operadores object with ParseSingleRowDataTable. Login lookups split the
 * typed user into a name and an '@'-prefixed domain and query by that pair. Password logins also
 * pass the MD5 hash of the password, and they show a message box when they fail. Every parsed row
 * also loads the matching Usuarios record to flag whether the operator is that user's default
 * operator. Validation fills the object's Validacoes list, including a duplicate check that reuses
 * GetLoginByUsuario.
 */
using System.Collections.Generic;
using BLBase;
using System.Data;
using MenuBase.Properties;
using dbLayer;
using Mensagens;



namespace MenuBase
{
    public class OperadoresControl : ControlMaster
    {
        /// <summary>
        /// Returns true only when a row matches the name, domain, hashed password and program and,
        /// if VerificaOperLogado is set, the operator is not already online. With no match, oper is
        /// a new empty Operadores. When rejected as online, oper still holds the loaded record.
        /// </summary>
        public bool GetLoginByUsuarioSenha(out Operadores oper, string Usuario, string Senha, int id_programa, bool VerificaOperLogado)
        {
            Usuario.Replace("=", "").Replace("\\", "").Replace(";", "").Replace(".", "").Replace(":", "").Replace(",", "").Replace("+", "").Replace("*", "").Replace("#", "").Replace("-", "").Replace("'", "");
            Senha.Replace("=", "").Replace("\\", "").Replace(";", "").Replace(".", "").Replace(":", "").Replace(",", "").Replace("+", "").Replace("*", "").Replace("#", "").Replace("-", "").Replace("'", "");

            //Separa Usuario inserido do dominio.
            var indexSplit = Usuario.IndexOf('@');
            string userName, Domain;
            
            // Example: "ana@loja" gives userName "ana" and Domain "@loja", since Remove keeps the
            // '@' itself.
            if (indexSplit != -1)
            {
                userName = Usuario.Substring(0, indexSplit);
                Domain = Usuario.Remove(0, indexSplit);
            }
            else
            {
                // Obrigatoria a distinção se o usuario foi definido para incluir o Username
                userName = string.Empty;
                Domain = string.Empty;
            }
            
            // The password is compared as its MD5 hash, which matches what writesinc stores unless
            // NoMD5 is set.
            DataTable dtOper = dbOperadores.dbGetLoginByUsuarioSenha(userName, Domain, Functions.MD5(Senha), id_programa);
            if (dtOper.Rows.Count == 0)
            {
                MostrarMensagens.UsuarioOuSenhaIncorretos(System.Drawing.SystemColors.Control, null);
                oper = new Operadores();
                return false;
            }
            // Only the first row is used if the query returns several.
            oper = (Operadores)ParseSingleRowDataTable(dtOper.Rows[0]);
            // The already-online check runs after parsing, so the caller still gets the loaded
            // operator along with the false result.
            if (oper.Online && VerificaOperLogado)
            {
                MostrarMensagens.UsuarioLogado(System.Drawing.SystemColors.Control, null);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Uses the same name and domain split as the password login, but with no password and no
        /// message boxes. PopulaValidacoes uses it to detect a duplicate user name.
        /// </summary>
        public bool GetLoginByUsuario(out Operadores oper, string Usuario, int id_programa)
        {
            var indexSplit = Usuario.IndexOf('@');
            string userName, Domain;
            if (indexSplit != -1)
            {
                userName = Usuario.Substring(0, indexSplit);
                Domain = Usuario.Remove(0, indexSplit);
            }
            else
            {
                // Obrigatoria a distinção se o usuario foi definido para incluir o Username
                userName = string.Empty;
                Domain = string.Empty;
            }

            DataTable dtOper = dbOperadores.dbGetLoginByUsuario(userName, Domain, id_programa);

            if (dtOper.Rows.Count == 0)
            {
                oper = new Operadores();
                return false;
            }
            oper = (Operadores)ParseSingleRowDataTable(dtOper.Rows[0]);
            return true;
        }
        /// <summary>
        /// Returns an empty Operadores rather than null when the id has no row, so callers test its
        /// fields instead of testing for null.
        /// </summary>
        public Operadores GetLoginByidOper(int id_oper)
        {
            Operadores oper = new Operadores();
            DataTable dtOper = dbOperadores.dbGetLoginByidOper(id_oper);

            if (dtOper != null && dtOper.Rows.Count > 0)
            {
                oper = (Operadores)ParseSingleRowDataTable(dtOper.Rows[0]);
            }

            return oper;
        }
        /// <summary>
        /// Ids of zero or less are ignored, so the database call runs only for positive ids.
        /// </summary>
        public static void AtualizaSincronizacao(int id_oper)
        {
            if (id_oper > 0)
                dbOperadores.dbAtualizaSincronizacao(id_oper);
        }
        /// <summary>
        /// Returns the first row of the not-synchronized query, or an empty Operadores when none is
        /// found.
        /// </summary>
        public Operadores GetOperadorNaoSincronizado(int id_oper)
        {
            Operadores oper = new Operadores();
            DataTable dtOper = dbOperadores.dbGetOperadorNaoSincronizado();

            if (dtOper != null && dtOper.Rows.Count > 0)
            {
                oper = (Operadores)ParseSingleRowDataTable(dtOper.Rows[0]);
            }

            return oper;
        }

        /// <summary>
        /// Returns the same query as GetLogins but unparsed, without the per-row Usuarios lookup
        /// that parsing does.
        /// </summary>
        public DataTable GetLoginsDt(int id_programa)
        {
            return dbOperadores.dbGetLogins(id_programa);
        }
        /// <summary>
        /// Each row costs one extra UsuariosControl.getById call inside ParseSingleRowDataTable, so
        /// the work grows with the number of operators.
        /// </summary>
        public List<Operadores> GetLogins(int id_programa)
        {
            List<Operadores> list = new List<Operadores>();

            DataTable dt = dbOperadores.dbGetLogins(id_programa);

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                Operadores oper = (Operadores)ParseSingleRowDataTable(dt.Rows[i]) ;
                list.Add(oper);
            }
            return list;
        }
        /// <summary>
        /// PerfisOperadoresControl.isValidDelete uses the count of this list to block deleting a
        /// group that still has operators.
        /// </summary>
        public List<Operadores> GetOperadoresByIdGrupoOperadores(int IdGrupoOperadores)
        {
            List<Operadores> list = new List<Operadores>();

            DataTable dt = dbOperadores.dbGetOperadoresByIdGrupoOperadores(IdGrupoOperadores);

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                Operadores oper = (Operadores)ParseSingleRowDataTable(dt.Rows[i]);
                list.Add(oper);
            }

            return list;
        }
        public List<Operadores> GetLogins(int id_programa, int id_usuario)
        {
            List<Operadores> list = new List<Operadores>();

            DataTable dt = dbOperadores.dbGetLogins(id_programa, id_usuario);

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                Operadores oper = (Operadores)ParseSingleRowDataTable(dt.Rows[i]);
                list.Add(oper);
            }
            return list;
        }
        public List<Operadores> GetLoginsByPrefixo(string Prefixo)
        {
            List<Operadores> list = new List<Operadores>();

            DataTable dt = dbOperadores.dbGetLoginsByPrefixo(Prefixo);

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                Operadores oper = (Operadores)ParseSingleRowDataTable(dt.Rows[i]);
                list.Add(oper);
            }
            return list;
        }
        /// <summary>
        /// SingleOperOnline's background loop calls this every 10 seconds while an operator is kept
        /// online.
        /// </summary>
        public void AtualizaUltimoSinal(int id_operadores)
        {
            dbOperadores.dbAtualizaUltimoSinal(id_operadores);
        }

        /// <summary>
        /// Metodo com recurso Sync
        /// </summary>
        public void ParseSingleRowDataTable(Operadores oper, DataRow dr)
        {
            // Fills an existing Operadores in place; a null row leaves it unchanged.
            if (dr != null)
            {
                // int.Parse throws on a DBNull or non-numeric id, because DBNull's ToString gives
                // an empty string.
                oper.ID_OPERADORES = int.Parse(  dr["ID_OPERADORES"].ToString());
                oper.NOME = dr["NOME"].ToString();
                oper.INSCRICAO = dr["INSCRICAO"].ToString();
                oper.TIPO_INSCRICAO = Util.Util.ParseChar(dr["TIPO_INSCRICAO"]);
                oper.USUARIO = dr["USUARIO"].ToString();
                // SENHA is copied into Confirmacao as well, so a loaded record passes the
                // confirmation check in PopulaValidacoes until one of the two is edited.
                oper.Confirmacao = oper.SENHA = dr["SENHA"].ToString();
                oper.FOTO = CsLibImag.ImgMngr.ParseImagePNG(dr["foto"]);
                oper.UsuarioFormatado = Util.Util.ParseString(dr["usuario_formatado"]);
                oper.DATA_HORA_EXCLUSAO = Util.Util.ParseDateTime(dr["data_hora_exclusao"]);
                oper.ID_SISTEMAS = Util.Util.ParseInt(dr["ID_SISTEMAS"]);
                // Only the first character of DESENVOLVEDOR is kept, and an empty value makes
                // Substring throw.
                oper.DESENVOLVEDOR = char.Parse(dr["DESENVOLVEDOR"].ToString().Substring(0,1));
                oper.ID_GRUPOS_OPERADORES = Util.Util.ParseInt(dr["id_grupos_operadores"]);
                oper.ID_USUARIOS = Util.Util.ParseInt(dr["id_usuarios"]);
                oper.DATA_ULTIMA_ALTERACAO = Util.Util.ParseDateTime(dr["data_ultima_alteracao"]);
                oper.DATA_SINCRONIZACAO = Util.Util.ParseDateTime(dr["data_sincronizacao"]);
                oper.UltimoSinal = Util.Util.ParseDateTime(dr["data_hora_ultimo_sinal"]);
                oper.Logado = Util.Util.ParseString(dr["logado"]);
                // IsOperPadrao is true when this operator's user name equals the USUARIO of the
                // Usuarios record for ID_USUARIOS. isValidDelete makes a similar comparison to
                // protect the default operator.
                oper.IsOperPadrao = ((Usuarios)new UsuariosControl().getById(oper.ID_USUARIOS)).USUARIO == oper.USUARIO;
            }
        }

        /// <summary>
        /// Metodo sem recurso SYNC no layer.
        /// </summary>
        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {


            // Builds a new Operadores using the same field mapping as the overload above, and
            // returns null for a null row. Callers cast the result to Operadores.
            if (dr != null)
            {
                Operadores oper = new Operadores();
                oper.ID_OPERADORES = int.Parse(dr["ID_OPERADORES"].ToString());
                oper.NOME = dr["NOME"].ToString();
                oper.INSCRICAO = dr["INSCRICAO"].ToString();
                oper.TIPO_INSCRICAO = Util.Util.ParseChar(dr["TIPO_INSCRICAO"]);
                oper.USUARIO = dr["USUARIO"].ToString();
                oper.Confirmacao = oper.SENHA = dr["SENHA"].ToString();
                oper.FOTO = CsLibImag.ImgMngr.ParseImagePNG(dr["foto"]);
                oper.UsuarioFormatado = Util.Util.ParseString(dr["usuario_formatado"]);
                oper.DATA_HORA_EXCLUSAO = Util.Util.ParseDateTime(dr["data_hora_exclusao"]);
                oper.ID_SISTEMAS = Util.Util.ParseInt(dr["ID_SISTEMAS"]);
                oper.DESENVOLVEDOR = char.Parse(dr["DESENVOLVEDOR"].ToString().Substring(0, 1));
                oper.ID_GRUPOS_OPERADORES = Util.Util.ParseInt(dr["id_grupos_operadores"]);
                oper.ID_USUARIOS = Util.Util.ParseInt(dr["id_usuarios"]);
                oper.DATA_ULTIMA_ALTERACAO = Util.Util.ParseDateTime(dr["data_ultima_alteracao"]);
                oper.DATA_SINCRONIZACAO = Util.Util.ParseDateTime(dr["data_sincronizacao"]);
                oper.UltimoSinal = Util.Util.ParseDateTime(dr["data_hora_ultimo_sinal"]);
                oper.Logado = Util.Util.ParseString(dr["logado"]);
                oper.IsOperPadrao = ((Usuarios)new UsuariosControl().getById(oper.ID_USUARIOS)).USUARIO == oper.USUARIO;
                return oper;
            }
            else
            {
                return null;
            }


        }
        /// <summary>
        /// Looks the id up first to choose insert ('I') or update ('U'), then passes every field to
        /// dbWriteSinc. The password is MD5-hashed unless NoMD5 is true, which suits records whose
        /// SENHA already holds a hash, such as those loaded by ParseSingleRowDataTable. NoMD5 is
        /// also forwarded to the data layer, and the photo is sent as JPEG bytes.
        /// </summary>
        public int writesinc(Operadores oper, bool NoMD5 = false)
        {
            // Verifica se ja é Update
            char OperSQL;
            dbOperadores Bd = new dbOperadores();

            // Faz update se existir
            DataTable dt = Bd.dbGetByID(oper.ID_OPERADORES);
            // A found row selects update; otherwise the record is inserted.
            if (dt.Rows.Count > 0)
                OperSQL = 'U';
            else
                OperSQL = 'I';
            
            dbOperadores db = new dbOperadores();
            return db.dbWriteSinc(
                                    oper.ID_OPERADORES,
                                    oper.NOME,
                                    oper.INSCRICAO,
                                    oper.TIPO_INSCRICAO,
                                    oper.USUARIO,
                                    NoMD5 ? oper.SENHA : Functions.MD5(oper.SENHA),
                                    CsLibImag.ImgMngr.ParseByteArrayJpg((System.Drawing.Image)oper.FOTO, 100L),
                                    oper.ID_SISTEMAS,
                                    oper.DESENVOLVEDOR,
                                    oper.ID_GRUPOS_OPERADORES,
                                    oper.ID_USUARIOS,
                                    OperSQL,
                                    NoMD5);
        }

        public void DsGetOperadoresIniFin(DataSet Ds, int OperIni, int OperFin, bool IncluiInativos)
        {
            // IncluiInativos reaches the data layer as 'S' or 'N', and the result lands in the
            // given DataSet rather than being returned.
            char opt = IncluiInativos ? 'S' : 'N';
            dbOperadores.dbdsGetOperadores(Ds, OperIni,OperFin, opt);
        }
        
        /// <summary>
        /// SingleOperOnline.StopSend calls this to clear the operator's logged-in mark.
        /// </summary>
        public void RetiraLogado(int id_operador)
        {
            dbOperadores.dbRetiraLogado(id_operador);
        }

        public override void SetTipoBean()
        {
            this.TipoBean = typeof(MenuBase.Operadores);
        }
        public override void SetTipoObjDB()
        {
            this.objDB = new dbLayer.dbOperadores();
        }
        /// <summary>
        /// args must hold three ints in this order: operator id, system id, user id. A boxed value
        /// of another type makes the cast throw. Returns an empty Operadores when no row matches.
        /// </summary>
        public override busMaster getById(object[] args)
        {

            int id_oper = (int)args[0];
            int id_sistema = (int)args[1];
            int id_usuario = (int)args[2];

            Operadores oper = new Operadores();
            DataTable dtOper = dbOperadores.dbGetLoginByidOperSistemaUsuario(id_oper, id_sistema, id_usuario);

            if (dtOper != null && dtOper.Rows.Count > 0)
            {
                oper = (Operadores)ParseSingleRowDataTable(dtOper.Rows[0]);
            }

            return oper;
        }

        /// <summary>
        /// Rebuilds Validacoes from scratch on each call, so errors from an earlier call do not
        /// linger. It adds one entry per failed rule, keyed by field name.
        /// </summary>
        public override void PopulaValidacoes(busMaster obj)
        {
            obj.Validacoes = new List<Validacao>();

            Operadores oper = (Operadores)obj;

            string msgCampoObrigatorio = "Campo de preenchimento obrigatório";

            if (string.IsNullOrEmpty(oper.NOME))
                obj.Validacoes.Add(new Validacao("NOME", msgCampoObrigatorio));
            // The inscription is checked against its type only when present, so the field never
            // gets both the required and the invalid message.
            if (string.IsNullOrEmpty(oper.INSCRICAO))
                obj.Validacoes.Add(new Validacao("INSCRICAO", msgCampoObrigatorio));
            else
                if (!ValidaInscricao(oper.TIPO_INSCRICAO, oper.INSCRICAO))
                    obj.Validacoes.Add(new Validacao("INSCRICAO", "Inscrição inválida"));
            if (oper.ID_USUARIOS == 0)
                obj.Validacoes.Add(new Validacao("ID_USUARIOS", msgCampoObrigatorio));
            if (oper.ID_GRUPOS_OPERADORES == 0)
                obj.Validacoes.Add(new Validacao("ID_GRUPOS_OPERADORES", msgCampoObrigatorio));
            if (string.IsNullOrEmpty(oper.SENHA))
                obj.Validacoes.Add(new Validacao("SENHA", msgCampoObrigatorio));
            else
            {
                // Confirmacao must equal SENHA; records loaded from the database pass because the
                // parser copies one into the other.
                if (oper.Confirmacao != oper.SENHA)
                    obj.Validacoes.Add(new Validacao("SENHA", "A senha não coincide com a confirmação"));
            }
            if (string.IsNullOrEmpty(oper.USUARIO))
                obj.Validacoes.Add(new Validacao("USUARIO", msgCampoObrigatorio));

            // The duplicate check needs both a user name and a Usuarios id, since the domain comes
            // from that Usuarios record. If either is missing, only the required message is added.
            if (string.IsNullOrEmpty(oper.USUARIO) || oper.ID_USUARIOS==0)
            {
                obj.Validacoes.Add(new Validacao("USUARIO_DOMINIO", msgCampoObrigatorio));
            }
            else
            {
                Operadores oper2;
                // Example: USUARIO "ana" with a Usuarios whose DOMINIO is "loja" looks up
                // "ana@loja", which is split back into "ana" and "@loja". ID_SISTEMAS serves as
                // the program id.
                bool b = GetLoginByUsuario(out oper2,oper.USUARIO + "@" + ((Usuarios)new UsuariosControl().getById(oper.ID_USUARIOS)).DOMINIO,oper.ID_SISTEMAS);
                
                // A match counts as a duplicate only when it is a different operator. Finding the
                // record itself, with the same primary key, is allowed, so an edited operator can
                // be saved.
                if (b && oper2.GetPK() != obj.GetPK())
                    obj.Validacoes.Add(new Validacao("USUARIO_DOMINIO", "Nome de usuário duplicado"));
            }
        
        }

        /// <summary>
        /// 'F' checks a CPF and 'J' a CNPJ; any other type letter is accepted without checking.
        /// </summary>
        public bool ValidaInscricao(char opt, string Inscricao)
        {
            if (opt == 'F')
            {
                if (!Util.Util.ValidaCPF(Inscricao))
                    return false;
            }
            else
                if (opt == 'J')
                    if (!Util.Util.ValidaCNPJ(Inscricao))
                        return false;
            return true;
        }
        /// <summary>
        /// Blocks two deletions: the operator currently signed in (VariaveisSistema.idOperador),
        /// and the default operator, whose user name and Usuarios id match the Usuarios record of
        /// VariaveisSistema.IdUsuarios. Mensagem explains a refusal and stays empty when deletion
        /// is allowed.
        /// </summary>
        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = string.Empty;
            Operadores oper = (Operadores)obj;

            Usuarios user = (Usuarios)new UsuariosControl().getById(VariaveisSistema.IdUsuarios);

            if (obj.GetPK() == VariaveisSistema.idOperador)
                Mensagem = "Impossível excluir." + "\r\n" + "Um operador não pode excluir a si mesmo.";
            else
            {
                // Validação para impedir a exclusão do operador padrao
                if (user.USUARIO == oper.USUARIO && oper.ID_USUARIOS == user.ID_USUARIOS )
                    Mensagem = "Não é possível excluir o operador padrão do sistema.";
            }

            return Mensagem == string.Empty;
        }

        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<VerificacacaoReativacao>();
        }
        /// <summary>
        /// True when dbVerificaUnicoAdmistrador returns at least one row for the id.
        /// </summary>
        public bool UnicoAdministradorUsuario(int id_operadores)
        {
            DataTable dt = dbOperadores.dbVerificaUnicoAdmistrador(id_operadores);
            return dt.Rows.Count > 0;
        }
        // Verifica se determinado operador é administrador ao mesmo tempo que faz a inserção do usuario/senha
        public bool GetLoginAdministradorByUsuarioSenha(out Operadores oper, string Usuario, string Senha, int id_programa, bool VerificaOperLogado)
        {
            Usuario.Replace("=", "").Replace("\\", "").Replace(";", "").Replace(".", "").Replace(":", "").Replace(",", "").Replace("+", "").Replace("*", "").Replace("#", "").Replace("-", "").Replace("'", "");
            Senha.Replace("=", "").Replace("\\", "").Replace(";", "").Replace(".", "").Replace(":", "").Replace(",", "").Replace("+", "").Replace("*", "").Replace("#", "").Replace("-", "").Replace("'", "");

            //Separa Usuario inserido do dominio.
            var indexSplit = Usuario.IndexOf('@');
            string userName, Domain;

            if (indexSplit != -1)
            {
                userName = Usuario.Substring(0, indexSplit);
                Domain = Usuario.Remove(0, indexSplit);
            }
            else
            {
                // Obrigatoria a distinção se o usuario foi definido para incluir o Username
                userName = string.Empty;
                Domain = string.Empty;
            }

            DataTable dtOper = dbOperadores.dbGetLoginByUsuarioSenha(userName, Domain, Functions.MD5(Senha), id_programa);
            if (dtOper.Rows.Count == 0)
            {
                MostrarMensagens.UsuarioOuSenhaIncorretos(System.Drawing.SystemColors.Control, null);
                oper = new Operadores();
                return false;
            }
            oper = (Operadores)ParseSingleRowDataTable(dtOper.Rows[0]);

            // The login is accepted only when DESENVOLVEDOR is 'S'. Otherwise a not-administrator
            // message is shown and oper keeps the loaded record.
            if (oper.DESENVOLVEDOR != 'S')
            {
                MostrarMensagens.UsuarioNaoEAdministrador(System.Drawing.SystemColors.Control, null);
                return false;
            }

            return true;
        }
    }
}
