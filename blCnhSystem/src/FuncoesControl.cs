/*
 * Reads role (Funcoes) rows through dbFuncoes and turns each DataRow into a Funcoes with
 * ParseSingleRowDataTable, which every list method here shares. AcertaFuncoesRegulamentados gives
 * one user its own copies of regulated roles. It copies first those of the generic template user
 * 0, then those returned by GetFuncoesRegulamentadasSemUsuario, skipping any Descricao the user
 * already has and saving each copy through write as a new record. isValidDelete refuses deletion
 * while collaborators or one of five role parameters refer to the role, and builds the reason in
 * Mensagem. getById is not supported by this control.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BLBase;
using Util;
using System.Data;
using dbCnhSystem;
using MenuBase;

namespace blCnhSystem
{
    public class FuncoesControl: ControlMaster
    {
        public FuncoesControl() : base() { }

        /// <summary>
        /// Returns one Funcoes per row of dbGetFuncoes, in the table's row order; an empty table
        /// gives an empty list.
        /// </summary>
        public List<Funcoes> GetFuncoes()
        {
            List<Funcoes> lst = new List<Funcoes>();
            DataTable dt = dbFuncoes.dbGetFuncoes();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                Funcoes fun = new Funcoes();
                fun = ((Funcoes)ParseSingleRowDataTable(dt.Rows[i]));
                lst.Add(fun);
            }
            return lst;
        }

        /// <summary>
        /// Uses the same row-to-object mapping as GetFuncoes; passing 0 returns the generic
        /// template rows that AcertaFuncoesRegulamentados copies.
        /// </summary>
        public List<Funcoes> GetFuncoesRegulamentadasByUsuario(int IdUsuario)
        {
            List<Funcoes> lst = new List<Funcoes>();
            DataTable dt = dbFuncoes.dbGetFuncoesRegulamentadasByUsuario(IdUsuario);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                Funcoes fun = new Funcoes();
                fun = ((Funcoes)ParseSingleRowDataTable(dt.Rows[i]));
                lst.Add(fun);
            }
            return lst;
        }
        public List<Funcoes> GetFuncoesRegulamentadasSemUsuario()
        {
            List<Funcoes> lst = new List<Funcoes>();
            DataTable dt = dbFuncoes.dbGetFuncoesRegulamentadasSemUsuario();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                Funcoes fun = new Funcoes();
                fun = ((Funcoes)ParseSingleRowDataTable(dt.Rows[i]));
                lst.Add(fun);
            }
            return lst;
        }

        public void AcertaFuncoesRegulamentados(int IdUsuarios)
        {
            // Rejects the template user 0 itself and any id whose lookup comes back with primary
            // key 0, so copies are only attached to a user that getById found.
            if (IdUsuarios == 0 || (new MenuBase.UsuariosControl()).getById(IdUsuarios).GetPK() == 0)
            {
                throw new ArgumentException("O usuário deve existir, para acertar os parâmetros.");
            }

            List<Funcoes> lstFuncoesRegulaDoUsuarioGenerico = this.GetFuncoesRegulamentadasByUsuario(0);//Funcoes regulamentadas do usuario generico
            FuncoesControl fc = new FuncoesControl();
            // Matching is by Descricao text, not by id, because the user's copies get new
            // IDFuncoes values; the comparison is exact and case-sensitive.
            var lstDescricoesDoUsuario = GetFuncoesRegulamentadasByUsuario(IdUsuarios).Select(p => p.Descricao).ToList();
            foreach (Funcoes f in lstFuncoesRegulaDoUsuarioGenerico.Where(t => !lstDescricoesDoUsuario.Contains(t.Descricao)))
            {
                // IDFuncoes is reset to 0, so write saves each row as a new record for this user
                // and the generic user's role stays as it was.
                f.IDFuncoes = 0;
                f.IDUsuarios = IdUsuarios;//Atribui o usuario
                fc.write(f);//Salva
            }

            // Re-read after the first loop so the roles just written count too: if the template
            // and the second source both have "Instrutor" and the user had neither, the first loop
            // copies it and the second loop then skips it.
            var lstFuncoesRegulaDoUsuario = GetFuncoesRegulamentadasByUsuario(IdUsuarios);//Pega todas as funcoes regulamentadas para um usuario

            // The user's list is not refreshed inside this loop, so two returned rows sharing a
            // Descricao are both written; Distinct does not change the Contains result.
            foreach ( Funcoes coluna in GetFuncoesRegulamentadasSemUsuario().Where(t=>!lstFuncoesRegulaDoUsuario.Select(p=>p.Descricao).Distinct().Contains(t.Descricao)))
            {
                coluna.IDFuncoes = 0;
                coluna.IDUsuarios = IdUsuarios;
                fc.write(coluna);
            }
        }
        
        #region implemented abstract members of ControlMaster
        
        /// <summary>
        /// Regulamentado is true only for an uppercase 'S' in the regulamentado column; a null row
        /// gives null.
        /// </summary>
        public override busMaster ParseSingleRowDataTable (DataRow dr)
		{
            if (dr != null)
            {
                return new Funcoes
                {
                    IDFuncoes = Util.Util.ParseInt(dr["id_funcoes"]),
                    IDUsuarios = Util.Util.ParseInt(dr["id_usuarios"]),
                    Descricao = Util.Util.ParseString(dr["descricao"]),
                    Regulamentado = Util.Util.ParseChar(dr["regulamentado"]) == 'S',
                    DescricaoRegulamentada = Util.Util.ParseString(dr["descricao_regulamentada"])
                };
            }
            else
            {
                return null;
            }
		}

		public override void SetTipoBean ()
		{
			TipoBean = typeof(Funcoes);
		}

		public override void SetTipoObjDB ()
		{
			objDB = new dbFuncoes();
		}
        /// <summary>
        /// Always throws, so single roles cannot be loaded through this control; callers get roles
        /// through the list methods.
        /// </summary>
        override
        public busMaster getById(params object[] args)
        {
           throw new NotSupportedException();
        }

        public override List<VerificacacaoReativacao> GetVerificacoesReativacao(){
            return new List<VerificacacaoReativacao>();
        }

		/// <summary>
		/// Only Descricao is checked: null or empty adds one Validacao on the Descricao field, and
		/// a new list replaces any earlier results.
		/// </summary>
		public override void PopulaValidacoes (busMaster obj)
		{
			/*Calcular validacoes*/
            obj.Validacoes = new List<Validacao>();
            string strCampoObrigatorio = "Campo obrigatório";
            if (string.IsNullOrEmpty(((Funcoes)obj).Descricao))
            {
                obj.Validacoes.Add(new Validacao("Descricao", strCampoObrigatorio));
            }
        }

        
		/// <summary>
		/// Returns true only when Mensagem stays empty after both checks.
		/// </summary>
		public override bool isValidDelete (busMaster obj,out string Mensagem)
		{
            Mensagem = string.Empty;//Sempre inicializar a mensagem.
            if (new ColaboradoresControl("", true).GetColaboradoresByIdFuncoes(obj.GetPK()).Count > 0) {
                Mensagem = "Existem colaboradores relacionados a esta função!";
            }

            // Parameters holding 0 are ignored, and only the first parameter whose value equals
            // this role's key is reported, even if several point at it.
            Parametros controlado = new ParametrosControl().GetByChaves(new string[]{"ID_FUNCAO_DIRETOR_ENSINO","ID_FUNCAO_DIRETOR_GERAL","ID_FUNCAO_INSTRUTOR_PRATICO","ID_FUNCAO_INSTRUTOR_TEORICO","ID_FUNCAO_INSTRUTOR_TEORICO_PRATICO"},
                VariaveisSistema.IdUsuarios).FirstOrDefault(p=> Util.Util.ParseInt(p.Valor) != 0 && Util.Util.ParseInt(p.Valor) == obj.GetPK());

            if (controlado is Parametros) {
                Mensagem += "Utilizada no parâmetro: ";
                switch (controlado.Chave) {
                    case "ID_FUNCAO_INSTRUTOR_TEORICO":
                        Mensagem += "Função do instrutor teórico";
                        break;
                    case "ID_FUNCAO_INSTRUTOR_TEORICO_PRATICO":
                        Mensagem += "Função do instrutor teórico e prático";
                        break;
                    case "ID_FUNCAO_INSTRUTOR_PRATICO":
                        Mensagem += "Função do instrutor prático";
                        break;
                    case "ID_FUNCAO_DIRETOR_GERAL":
                        Mensagem += "Função do diretor geral";
                        break;
                    case "ID_FUNCAO_DIRETOR_ENSINO":
                        Mensagem += "Função do diretor de ensino";
                        break;
                    // Covers any returned key not listed above.
                    default:
                        Mensagem += "Função do instrutor";
                        break;
                }
            }

            // Example: a role used by collaborators and by ID_FUNCAO_DIRETOR_GERAL yields
            // "Impossível excluir.\r\nExistem colaboradores relacionados a esta função!Utilizada
            // no parâmetro: Função do diretor geral", with no separator between the two reasons.
            if (Mensagem != string.Empty) {
                Mensagem = "Impossível excluir.\r\n" + Mensagem;
            }

			return Mensagem==string.Empty;
		}

        #endregion

    }
}
