/*
 * Reads, validates and writes Usuarios records. Lookups call static dbUsuarios queries that return
 * DataTables, and ParseSingleRowDataTable maps each row onto a Usuarios object. Saving through
 * write hashes the password unless it already looks hashed. Saving through writesinc first runs
 * PopulaValidacoes, then picks insert or update and calls dbWriteSinc. SetTipoBean and
 * SetTipoObjDB give the ControlMaster base its bean type and database object.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using BLBase;
using CsLibImag;
using dbLayer;
using Util;

#endregion

namespace MenuBase
{
    public class UsuariosControl : ControlMaster
    {
        /// <summary>
        /// Only the first row is used; when nothing matches, the caller gets the freshly
        /// constructed empty Usuarios rather than null.
        /// </summary>
        public Usuarios GetUsuariosById(int id_usuarios)
        {
            Usuarios Usuarios = new Usuarios();
            DataTable dt = dbUsuarios.dbGetUsuariosById(id_usuarios);
            if (dt.Rows.Count > 0)
            {
                Usuarios = (Usuarios) ParseSingleRowDataTable(dt.Rows[0]);
            }
            return Usuarios;
        }


        /// <summary>
        /// Same shape as GetUsuariosById but over dbGetUsuariosByIdInativo; writesinc uses that
        /// query to choose between insert and update.
        /// </summary>
        public Usuarios GetUsuariosByIdInativo(int id_usuarios)
        {
            Usuarios Usuarios = new Usuarios();
            DataTable dt = dbUsuarios.dbGetUsuariosByIdInativo(id_usuarios);
            if (dt.Rows.Count > 0)
            {
                Usuarios = (Usuarios) ParseSingleRowDataTable(dt.Rows[0]);
            }
            return Usuarios;
        }


        /// <summary>
        /// Maps every returned row in result order; an empty table yields an empty list, not null.
        /// </summary>
        public List<Usuarios> GetUsuarios(int id_programa)
        {
            List<Usuarios> ListaUsuarios = new List<Usuarios>();
            DataTable dt = dbUsuarios.dbGetUsuarios(id_programa);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                Usuarios Usuarios = (Usuarios) ParseSingleRowDataTable(dt.Rows[i]);
                ListaUsuarios.Add(Usuarios);
            }
            return ListaUsuarios;
        }

        /// <summary>
        /// True when the query returns at least one row; PopulaValidacoes passes the record's own
        /// primary key as id_usuario.
        /// </summary>
        public bool DominioExistente(string Dominio, int id_programa, int id_usuario)
        {
            DataTable dt = dbUsuarios.dbGetUsuariosByDominio(Dominio, id_programa, id_usuario);
            return dt.Rows.Count > 0;
        }

        /// <summary>
        /// Although the parameter is named Dominio, PopulaValidacoes passes the login (USUARIO)
        /// here; any returned row counts as a duplicate.
        /// </summary>
        public bool UsuarioExistente(string Dominio, int id_programa, int id_usuario)
        {
            DataTable dt = dbUsuarios.dbGetUsuariosByUsuario(Dominio, id_programa, id_usuario);
            return dt.Rows.Count > 0;
        }
        /// <summary>
        /// Only the login and system id reach the query, and no password is passed; no match yields
        /// an empty Usuarios.
        /// </summary>
        public Usuarios GetByUsuarioSenha(string Usuario, int IdSistemas)
        {
            Usuarios Usuarios = new Usuarios();
            DataTable dt = dbUsuarios.dbGetByUsuarioSenha(Usuario, IdSistemas);
            if (dt.Rows.Count > 0)
            {
                Usuarios = (Usuarios)ParseSingleRowDataTable(dt.Rows[0]);
            }
            return Usuarios;
        }

        /// <summary>
        /// A SENHA of exactly 32 characters, the length of an MD5 hex digest, is kept as it is, and
        /// any other length is hashed before the base write. Example: "abc" is hashed, while a
        /// 32-character value loaded by ParseSingleRowDataTable passes through and is not hashed
        /// twice.
        /// </summary>
        public override int write(busMaster obj)
        {
            if (((Usuarios) obj).SENHA.Length != 32)
            {
                ((Usuarios) obj).SENHA = Functions.MD5(((Usuarios) obj).SENHA);
            }
            return base.write(obj);
        }

        /// <summary>
        /// Returns 0 without touching the database when any validation fails; otherwise it returns
        /// whatever dbWriteSinc returns.
        /// </summary>
        public int writesinc(Usuarios user, bool NoMD5 = false)
        {
            PopulaValidacoes(user);
            if (user.Validacoes.Count == 0)
            {
                char OPT;
                // The existence check decides the operation: 'U' (update) when a row exists for
                // this id, 'I' (insert) otherwise.
                DataTable dt = dbLayer.dbUsuarios.dbGetUsuariosByIdInativo(user.ID_USUARIOS);
                if (dt.Rows.Count > 0)
                    OPT = 'U';
                else
                    OPT = 'I';


                dbUsuarios dbUsuarios = new dbUsuarios();
                // Removes every "@" and writes the result back onto the caller's object, so
                // "@empresa" becomes "empresa" for the caller too.
                user.DOMINIO = user.DOMINIO.Replace("@", "");
                // The arguments are positional and must follow dbWriteSinc's order. With NoMD5
                // true, SENHA is sent unchanged, and Logotipo is converted to PNG bytes.
                return dbUsuarios.dbWriteSinc(
                    user.ID_USUARIOS, user.NOME, user.TIPO_INSCRICAO, user.INSCRICAO, user.USUARIO,
                    (NoMD5) ? user.SENHA : Functions.MD5(user.SENHA),
                    user.DOMINIO,
                    OPT, user.ID_SISTEMAS, ImgMngr.ParseByteArrayImagePNG(user.Logotipo), user.ENDERECO, user.NUMERO,
                    user.BAIRRO, user.CEP, user.UF, user.TELEFONE, user.ID_MUNICIPIOS,
                    user.DATA_SINCRONIZACAO,
                    user.CodigoCFC,user.FilialCFC,user.NumeroCredenciamento);
            }
            return 0;
        }

        /// <summary>
        /// Fills an existing Usuarios in place with the same column mapping as
        /// ParseSingleRowDataTable, and a null row leaves it untouched. When a column changes,
        /// change both mappings together.
        /// </summary>
        public void ParseSingleRowDataTablethis(Usuarios User, DataRow dr)
        {
            if (dr != null)
            {
                User.ID_USUARIOS = Util.Util.ParseInt(dr["ID_USUARIOS"]);
                User.NOME = Util.Util.ParseString(dr["NOME"]);
                User.TIPO_INSCRICAO = Util.Util.ParseChar(dr["TIPO_INSCRICAO"]);
                User.INSCRICAO = Util.Util.ParseString(dr["INSCRICAO"]);
                User.USUARIO = Util.Util.ParseString(dr["USUARIO"]);
                User.SENHA = Util.Util.ParseString(dr["SENHA"]);
                User.DOMINIO = Util.Util.ParseString(dr["DOMINIO"]);
                User.DATA_ULTIMA_ALTERACAO = Util.Util.ParseDateTime(dr["data_ultima_alteracao"]);
                User.DATA_SINCRONIZACAO = Util.Util.ParseDateTime(dr["data_sincronizacao"]);
                User.DATA_HORA_EXCLUSAO = Util.Util.ParseDateTime(dr["data_hora_exclusao"]);
                User.ID_SISTEMAS = Util.Util.ParseInt(dr["id_sistemas"]);
                // The imagem column becomes the Logotipo image through ImgMngr.
                User.Logotipo = ImgMngr.ParseImage(dr["imagem"]);

                User.ENDERECO = Util.Util.ParseString(dr["ENDERECO"]);
                User.NUMERO = Util.Util.ParseString(dr["NUMERO"]);
                User.BAIRRO = Util.Util.ParseString(dr["BAIRRO"]);
                User.CEP = Util.Util.ParseString(dr["CEP"]);
                User.UF = Util.Util.ParseString(dr["UF"]);
                User.TELEFONE = Util.Util.ParseString(dr["TELEFONE"]);
                User.ID_MUNICIPIOS = Util.Util.ParseInt(dr["ID_MUNICIPIOS"]);
                User.CodigoCFC = Util.Util.ParseString(dr["CODIGOCFC"]);
                User.FilialCFC = Util.Util.ParseString(dr["FILIALCFC"]);
                User.NumeroCredenciamento = Util.Util.ParseString(dr["NUMEROCREDENCIAMENTO"]);
                // Copying SENHA into Confirmacao lets a loaded record pass the confirmation check
                // in PopulaValidacoes without the password being typed again.
                User.Confirmacao = User.SENHA;
            }
        }

        /// <summary>
        /// Always returns a new Usuarios; a null row gives an object with default field values.
        /// </summary>
        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            Usuarios User = new Usuarios();
            if (dr != null)
            {
                User.ID_USUARIOS = Util.Util.ParseInt(dr["ID_USUARIOS"]);
                User.NOME = Util.Util.ParseString(dr["NOME"]);
                User.TIPO_INSCRICAO = Util.Util.ParseChar(dr["TIPO_INSCRICAO"]);
                User.INSCRICAO = Util.Util.ParseString(dr["INSCRICAO"]);
                User.USUARIO = Util.Util.ParseString(dr["USUARIO"]);
                User.SENHA = Util.Util.ParseString(dr["SENHA"]);
                User.DOMINIO = Util.Util.ParseString(dr["DOMINIO"]);
                User.DATA_ULTIMA_ALTERACAO = Util.Util.ParseDateTime(dr["data_ultima_alteracao"]);
                User.DATA_HORA_EXCLUSAO = Util.Util.ParseDateTime(dr["data_hora_exclusao"]);
                User.DATA_SINCRONIZACAO = Util.Util.ParseDateTime(dr["data_sincronizacao"]);
                User.ID_SISTEMAS = Util.Util.ParseInt(dr["id_sistemas"]);
                User.Logotipo = ImgMngr.ParseImage(dr["imagem"]);

                User.ENDERECO = Util.Util.ParseString(dr["ENDERECO"]);
                User.NUMERO = Util.Util.ParseString(dr["NUMERO"]);
                User.BAIRRO = Util.Util.ParseString(dr["BAIRRO"]);
                User.CEP = Util.Util.ParseString(dr["CEP"]);
                User.UF = Util.Util.ParseString(dr["UF"]);
                User.TELEFONE = Util.Util.ParseString(dr["TELEFONE"]);
                User.ID_MUNICIPIOS = Util.Util.ParseInt(dr["ID_MUNICIPIOS"]);
                User.CodigoCFC = Util.Util.ParseString(dr["CODIGOCFC"]);
                User.FilialCFC = Util.Util.ParseString(dr["FILIALCFC"]);
                User.NumeroCredenciamento = Util.Util.ParseString(dr["NUMEROCREDENCIAMENTO"]);
                User.Confirmacao = User.SENHA;
            }
            return User;
        }

        /// <summary>
        /// Fills Ds through dbdsGetUsuarios with users bounded by UsrIni and UsrFin. IncluiInativos
        /// is passed as the flag 'S' when true and 'N' when false.
        /// </summary>
        public void DsGetUsuariosIniFin(DataSet Ds,int UsrIni,int UsrFin,bool IncluiInativos)
        {
            Usuarios Usuarios = new Usuarios();
            char Optativo = IncluiInativos ? 'S' : 'N';
            dbUsuarios.dbdsGetUsuarios(Ds,UsrIni, UsrFin, Optativo);
        }

        /// <summary>
        /// Tells the base class which bean type this controller handles.
        /// </summary>
        public override void SetTipoBean()
        {
            TipoBean = typeof(Usuarios);
        }

        /// <summary>
        /// Gives the base class its database object.
        /// </summary>
        public override void SetTipoObjDB()
        {
            objDB = new dbUsuarios();
        }

        /// <summary>
        /// args[0] must be the user id and args[1] the system id, both boxed Int32. Any other type
        /// throws InvalidCastException, and fewer than two elements throws
        /// IndexOutOfRangeException.
        /// </summary>
        public override busMaster getById(object[] args)
        {
            int Id = (Int32) args[0];
            int Id_sistema = (Int32) args[1];
            Usuarios Usuarios = new Usuarios();
            DataTable dt = dbUsuarios.dbGetUsuariosById(Id,Id_sistema);
            if (dt.Rows.Count > 0)
            {
                Usuarios = (Usuarios) ParseSingleRowDataTable(dt.Rows[0]);
            }
            return Usuarios;
        }

        /// <summary>
        /// Rebuilds Validacoes from scratch on every call, adding one entry per failing rule; an
        /// empty list means the record is valid.
        /// </summary>
        public override void PopulaValidacoes(busMaster obj)
        {
            Usuarios Usr = (Usuarios) obj;
            obj.Validacoes = new List<Validacao>();
            if (string.IsNullOrEmpty(Usr.NOME))
            {
                obj.Validacoes.Add(new Validacao("Nome", "Campo obrigatório"));
            }
            // The confirmation is compared only when SENHA is non-empty, so a missing password
            // reports just "Campo obrigatório".
            if (string.IsNullOrEmpty(Usr.SENHA))
            {
                obj.Validacoes.Add(new Validacao("Senha", "Campo obrigatório"));
            }
            else if (Usr.Confirmacao != Usr.SENHA)
            {
                obj.Validacoes.Add(new Validacao("Senha", "A senha não coincide com a confirmação"));
            }
            if (string.IsNullOrEmpty(Usr.USUARIO))
            {
                obj.Validacoes.Add(new Validacao("Usuario", "Campo obrigatório"));
            }
            // A char's ToString is never empty, so the Trim is what catches a blank type such as '
            // '.
            if (string.IsNullOrEmpty(Usr.TIPO_INSCRICAO.ToString().Trim()))
            {
                obj.Validacoes.Add(new Validacao("TipoInscricao", "Campo obrigatório"));
            }
            // ValidaInscricao runs only when INSCRICAO is present.
            if (string.IsNullOrEmpty(Usr.INSCRICAO))
            {
                obj.Validacoes.Add(new Validacao("INSCRICAO", "Campo obrigatório"));
            }
            else if (ValidaInscricao(Usr.TIPO_INSCRICAO, Usr.INSCRICAO) == false)
            {
                obj.Validacoes.Add(new Validacao("INSCRICAO", "Inscrição inválida"));
            }
            // The duplicate checks run only when DOMINIO is filled. With InverteDominio false, the
            // domain is checked for uniqueness. With it true, the login is checked instead, and
            // the error is still filed under the "Dominio" key.
            if (string.IsNullOrEmpty(Usr.DOMINIO))
            {
                obj.Validacoes.Add(new Validacao("Dominio", "Campo obrigatório"));
            }
            else if (DominioExistente(Usr.DOMINIO, Usr.ID_SISTEMAS, obj.GetPK()) && !VariaveisSistema.InverteDominio)
            {
                obj.Validacoes.Add(new Validacao("Dominio", "Domínio duplicado"));
            }
            else if (UsuarioExistente(Usr.USUARIO, Usr.ID_SISTEMAS, obj.GetPK()) && VariaveisSistema.InverteDominio)
            {
                obj.Validacoes.Add(new Validacao("Dominio", "Usuário duplicado"));
            }                                                               
        }

        /// <summary>
        /// 'F' is validated as CPF and 'J' as CNPJ; any other type character returns true without
        /// checking the number.
        /// </summary>
        public bool ValidaInscricao(char opt, string Inscricao)
        {
            if (opt=='F')
            {
                if (!Util.Util.ValidaCPF(Inscricao))
                    return false;
            }
            else if (opt == 'J')
            {
                if (!Util.Util.ValidaCNPJ(Inscricao))
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Deletion is always allowed, with an empty message.
        /// </summary>
        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = string.Empty;
            return true;
        }

        /// <summary>
        /// Returns an empty list, so no reactivation checks apply to users.
        /// </summary>
        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            List<VerificacacaoReativacao> Ret = new List<VerificacacaoReativacao>();
            return Ret;
        }
    }
}
