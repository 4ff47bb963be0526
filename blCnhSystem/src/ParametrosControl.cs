/*
 * Reads parameter records, each a key and value tied to a user id, and keeps each parameter's
 * value history in step with the database. AcertaParametrosRegulamentados prepares a user's
 * regulated parameters in three passes. It first assigns parameters stored under user 0 to the
 * user, then copies parameters without a user whose keys the user lacks. Last, it appends history
 * values taken from the user's Funcoes, CentrosCusto and LocaisBaixa. Every save goes through the
 * write override, which after the base save deletes, updates and inserts ParametrosValores rows so
 * the stored history matches ParametrosValoresHist.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BLBase;
using dbCnhSystem;
using MenuBase;
using Util;
using System.Linq;
using BlModuloFinanceiro;

namespace blCnhSystem
{
    public class ParametrosControl : ControlMaster
    {
        public ParametrosControl():base()
        {}

        /// <summary>
        /// Retorna lista de parâmetros sem nenhum filtro dos mesmos
        /// </summary>
        /// <returns>Lista</returns>
        public List<Parametros> GetParametros() {
            List<Parametros> lista = new List<Parametros>();
            DataTable dt = dbParametros.dbGetParametro2();
            for (int i = 0; i < dt.Rows.Count; i++) {
                Parametros temp = new Parametros();
                temp = (Parametros)this.ParseSingleRowDataTable(dt.Rows[i]);
                lista.Add(temp);
            }
            return lista;
        }

        public List<Parametros> GetParametrosRegulamentado()
        {
            List<Parametros> lista = new List<Parametros>();
            DataTable dt = dbParametros.dbGetParametroRegulamentados();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                Parametros temp = new Parametros();
                temp = (Parametros)this.ParseSingleRowDataTable(dt.Rows[i]);
                lista.Add(temp);
            }
            return lista;
        }

        public List<Parametros> GetParametrosRegulamentadoSemUsuario()
        {
            List<Parametros> lista = new List<Parametros>();
            DataTable dt = dbParametros.dbGetParametroRegulamentadosSemUsuario();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                Parametros temp = new Parametros();
                temp = (Parametros)this.ParseSingleRowDataTable(dt.Rows[i]);
                lista.Add(temp);
            }
            return lista;
        }

        public List<Parametros> GetParametrosRegulamentadoByUsuario(int IdUsuario)
        {
            List<Parametros> lista = new List<Parametros>();
            DataTable dt = dbParametros.dbGetParametroRegulamentadosByUsuario(IdUsuario);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                Parametros temp = new Parametros();
                temp = (Parametros)this.ParseSingleRowDataTable(dt.Rows[i]);
                lista.Add(temp);
            }
            return lista;
        }

        public void AcertaParametrosRegulamentados(int IdUsuarios, int IdOperadores = 0)
        {
            // Short-circuits on 0 without a lookup; otherwise the user must load with a non-zero
            // key, or an ArgumentException is thrown.
            if (IdUsuarios == 0 || new UsuariosControl().getById(IdUsuarios).GetPK() == 0)
                throw new ArgumentException("O usuário deve existir, para acertar os parâmetros.");

            // Parameters stored under user id 0 are reassigned to this user and saved one at a
            // time.
            List<Parametros> lstTodos = GetParametrosRegulamentadoByUsuario(0);
            ParametrosControl ctrParametros = new ParametrosControl();
            foreach (var item in lstTodos)
            {
                item.IDUsuarios = IdUsuarios;
                ctrParametros.write(item);
            }

            // Read after the first pass, so keys just reassigned count as already present and are
            // not copied again.
            var lstDoUsuario = GetParametrosRegulamentadoByUsuario(IdUsuarios);
            // Lazy query that compares Chave with default string equality; it runs during the loop
            // below, against the list read just above.
            var lstAAcertar = GetParametrosRegulamentadoSemUsuario().Where(t => !lstDoUsuario.Select(p => p.Chave).Contains(t.Chave));
            foreach (var item in lstAAcertar)
            {
                // Zeroes the parameter and history ids so the copy does not keep the source's
                // keys, and stamps the user and operator on every history entry.
                item.IDParametros = 0;
                item.IDUsuarios = IdUsuarios;
                foreach (var pval in item.ParametrosValoresHist)
                {
                    pval.IDParametrosValores = 0;
                    pval.IDUsuarios = IdUsuarios;
                    pval.IDOperadores = IdOperadores;
                }
                ctrParametros.write(item);
            }

            // Runs last, after the user's parameters exist, because it looks them up by key and
            // user.
            AcertaParametrosMultiUsuario(IdUsuarios, IdOperadores);
        }

        private void AcertaParametrosMultiUsuario(int IdUsuarios, int IdOperadores = 0)
        {
            var ctrFuncoes = new FuncoesControl();
            var lstFuncoes = ctrFuncoes.GetFuncoesRegulamentadasByUsuario(IdUsuarios);

            // Function descriptions are compared after lowercasing and must otherwise match
            // exactly; when several match, only the first id is used.
            var idInstrutorPratico = lstFuncoes.Where(fn => fn.Descricao.ToLower() == "instrutor prático").Select(fn => fn.IDFuncoes);
            var idInstrutorTeorico = lstFuncoes.Where(fn => fn.Descricao.ToLower() == "instrutor teórico").Select(fn => fn.IDFuncoes);
            var idInstrutorTeoricoPratico = lstFuncoes.Where(fn => fn.Descricao.ToLower() == "instrutor teórico/prático").Select(fn => fn.IDFuncoes);
            if (idInstrutorPratico.Count() > 0)
            {
                AddValorParametroMultiUsuario("ID_FUNCAO_INSTRUTOR_PRATICO", IdUsuarios, idInstrutorPratico.First().ToString(), IdOperadores);
            }
            if (idInstrutorTeorico.Count() > 0)
            {
                AddValorParametroMultiUsuario("ID_FUNCAO_INSTRUTOR_TEORICO", IdUsuarios, idInstrutorTeorico.First().ToString(), IdOperadores);
            }
            if (idInstrutorTeoricoPratico.Count() > 0)
            {
                AddValorParametroMultiUsuario("ID_FUNCAO_INSTRUTOR_TEORICO_PRATICO", IdUsuarios, idInstrutorTeoricoPratico.First().ToString(), IdOperadores);
            }

            // CentrosCusto and LocaisBaixa entries are matched by this user's id and a lowercased
            // description, and the first match supplies the value.
            var ctrCentrosCusto = new CentrosCustoControl();
            var lstCentrosCusto = ctrCentrosCusto.GetCentrosCusto();

            var idRecProc = lstCentrosCusto.Where(cc => cc.Regulamentado = cc.IDUsuarios == IdUsuarios && cc.Descricao.ToLower() == "recebimentos de processos").Select(cc => cc.IDCentroCusto);
            if (idRecProc.Count() > 0)
            {
                AddValorParametroMultiUsuario("CENTRO_CUSTO_PADRAO_R_PROCESSO", IdUsuarios, idRecProc.First().ToString(), IdOperadores);
            }
            var idRecTaxa = lstCentrosCusto.Where(cc => cc.Regulamentado = cc.IDUsuarios == IdUsuarios && cc.Descricao.ToLower() == "pagamentos de taxas").Select(cc => cc.IDCentroCusto);
            if (idRecTaxa.Count() > 0)
            {
                AddValorParametroMultiUsuario("ID_CATEGORIA_TAXAS", IdUsuarios, idRecTaxa.First().ToString(), IdOperadores);
            }

            var ctrLocaisBaixa = new LocaisBaixaControl();
            var lstLocaisBaixa = ctrLocaisBaixa.GetLocaisBaixa();

            var idLocalBaixa = lstLocaisBaixa.Where(lb => lb.Regulamentado = lb.IDUsuarios == IdUsuarios && lb.Descricao.ToLower() == "caixa cfc").Select(lb => lb.IDLocaisBaixa);
            if (idLocalBaixa.Count() > 0)
            {
                // One LocaisBaixa id feeds two keys.
                AddValorParametroMultiUsuario("LOCAL_BAIXA_PADRAO_PROC", IdUsuarios, idLocalBaixa.First().ToString(), IdOperadores);
                AddValorParametroMultiUsuario("LOCAL_BAIXA_PADRAO_VEI", IdUsuarios, idLocalBaixa.First().ToString(), IdOperadores);
            }
        }

        private void AddValorParametroMultiUsuario(string Chave, int IdUsuarios, string Valor, int IdOperadores = 0)
        {
            // When this user has no parameter with the key, GetByChave returns an empty Parametros
            // rather than null.
            var original = GetByChave(Chave, IdUsuarios);
            DateTime data = Functions.GetDataHoraAtual();
            // The new value takes effect the day after the latest existing DataBase, so a latest
            // of day 10 gives day 11; with no history, the current date and time are used.
            if (original.ParametrosValoresHist.Count > 0) {
                data = original.ParametrosValoresHist.OrderBy(p => p.DataBase).Last().DataBase.AddDays(1);
            }
            original.ParametrosValoresHist.Add(new ParametrosValores()
            {
                Valor = Valor,
                DataBase = data,
                DataHoraCadastro = Functions.GetDataHoraAtual(),
                IDParametros = original.GetPK(),
                IDUsuarios = original.IDUsuarios,
                IDOperadores = IdOperadores
            });
            write(original);
        }

        ///<summary>
        ///Retorna objeto com base na chave
        ///</summary>
        ///<param name = "chave">Chave</param>
        ///<returns>Objeto</returns>
        public Parametros GetByChave(string chave, int id_usuario) {
            // When several rows match, only the first is used; no row gives an empty Parametros
            // with key 0 rather than null.
            DataTable dt = dbParametros.dbGetByChave(chave, id_usuario);
            if (dt.Rows.Count == 0)
                return new Parametros();
            return (Parametros)this.ParseSingleRowDataTable(dt.Rows[0]);
        }

        public List<Parametros> GetByChaves(String[] chaves, int id_usuario) {
            List<Parametros> retorno = new List<Parametros>();
            DataTable dt = dbParametros.dbGetByChave(chaves, id_usuario);
            foreach (DataRow row in dt.Rows) {
                retorno.Add((Parametros)this.ParseSingleRowDataTable(row));
            }
            return retorno;
        }

        ///<summary>
        ///Retorna o valor com base na chave
        ///</summary>
        ///<param name = "chave">Chave</param>
        ///<returns>Valor</returns>
        public string GetValorByChave(string chave, int id_usuario) {
            // No row gives string.Empty, so a missing key and an empty value look the same to the
            // caller.
            DataTable dt = dbParametros.dbGetByChave(chave, id_usuario);
            if (dt.Rows.Count == 0)
                return string.Empty;
            return ((Parametros)this.ParseSingleRowDataTable(dt.Rows[0])).Valor;
        }

        public override busMaster ParseSingleRowDataTable(DataRow dr) {
            if (dr != null) {
                // Regulamentado is compared after uppercasing, so both 's' and 'S' count as true.
                // ParametrosValoresHist is not set here.
                return new Parametros {
                    IDParametros        = Util.Util.ParseInt(dr["id_parametros"]),
                    IDUsuarios          = Util.Util.ParseInt(dr["id_usuarios"]),
                    Chave               = Util.Util.ParseString(dr["chave"]),
                    Valor               = Util.Util.ParseString(dr["valor"]),
                    DataBase            = Util.Util.ParseDateTime(dr["data_base"]),
                    Regulamentado       = Util.Util.ParseChar(dr["regulamentado"]).ToString().ToUpper() == "S",
                };
            }
            return null;
        }

        public override void SetTipoBean()
        {
            this.TipoBean = typeof(Parametros);
        }

        public override void SetTipoObjDB()
        {
            this.objDB = new dbParametros();
        }

        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<VerificacacaoReativacao>();
        }

        public override void PopulaValidacoes(busMaster obj)
        {
            obj.Validacoes = new List<Validacao>();
            // Only the key is required; Valor may be empty.
            if (string.IsNullOrEmpty(((Parametros)obj).Chave))
            {
                obj.Validacoes.Add(new Validacao("Chave", "Campo obrigatório"));
            }
        }

        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = string.Empty;
            // Parameters can always be deleted.
            return true;
        }

        public override int write(busMaster obj)
        {
            // A non-zero result is used below as the saved parameter's id for the history rows;
            // zero skips the history sync.
            int ret = base.write(obj);
            if (ret != 0)
            {
                var par = (Parametros)obj;
                ParametrosValoresControl ctrl = new ParametrosValoresControl();

                // Stored values absent from ParametrosValoresHist under ParValComparer are deleted
                // first.
                List<ParametrosValores> bd = ctrl.GetParametrosValoresByIdParametro(ret);
                List<ParametrosValores> lstParValsToDel = bd.Except(par.ParametrosValoresHist, new ParValComparer()).ToList();

                string mensagem;
                foreach (var item in lstParValsToDel)
                {
                    ctrl.delete(item, out mensagem);
                }

                // Reloaded after the deletions, so the insert and update checks see the rows that
                // remain.
                bd = ctrl.GetParametrosValoresByIdParametro(ret);
                List<ParametrosValores> lstParValsToIns = par.ParametrosValoresHist.Except(bd, new ParValComparer()).ToList();
                List<ParametrosValores> lstParValsToUpd = new List<ParametrosValores>();

                foreach (var item in par.ParametrosValoresHist)
                {
                    // An entry with an id that was not just deleted is rewritten when Equals says
                    // it differs from the stored row; First throws if no stored row has that id.
                    if (item.IDParametrosValores > 0 && !lstParValsToDel.Any(p => p.IDParametrosValores == item.IDParametrosValores)
                                                     && !bd.First(p => p.IDParametrosValores == item.IDParametrosValores).Equals(item))
                    {
                        ctrl.write(item);
                    }
                }

                foreach (var item in lstParValsToIns)
                {
                    // Links each new entry to the saved parameter's id, which covers copies whose
                    // IDParametros was zeroed.
                    item.IDParametros = ret;
                    ctrl.write(item);
                }
            }

            return ret;
        }

        public string GetNomeUsuario(int id_usuario)
        {
            string retorno = "";
            DataTable dt = dbParametros.dbGetNomeUsuario(id_usuario);
            if (dt.Rows.Count > 0)
            {
                retorno = Util.Util.ParseString(dt.Rows[0]["id_parametros"]);
            }
            return retorno;
        }
    }
}
