/*
 * Loads, looks up and checks cost centres. Rows come from dbCentrosCusto in two ways: static calls
 * serve the full list and the DataSet fill, while getById uses the objDB instance created by
 * SetTipoObjDB, so getById depends on SetTipoObjDB having run first. ParseSingleRowDataTable turns
 * each row into a CentrosCusto. PopulaValidacoes sets the rules for saving, and isValidDelete
 * blocks deletion when bank movements, titles or two system parameters still refer to the centre.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BLBase;
using Util;
using dbModuloFinanceiro;

namespace BlModuloFinanceiro
{
    public class CentrosCustoControl : ControlMaster
    {
        public CentrosCustoControl() { }

        #region Métodos

        /// <summary>
        /// Returns one entity per table row, in table order. An empty table gives an empty list.
        /// </summary>
        public List<CentrosCusto> GetCentrosCusto()
        {
            List<CentrosCusto> lst = new List<CentrosCusto>();
            DataTable dt = dbCentrosCusto.dbGetCentrosCusto();

            // Para cada linha na tabela, adiciona uma entidade
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                CentrosCusto Entidade = new CentrosCusto();
                Entidade = (CentrosCusto)this.ParseSingleRowDataTable(dt.Rows[i]);
                lst.Add(Entidade);
            }
            return lst;
        }

        #endregion

        #region MetodosHeranca 

        /// <summary>
        /// Regulamentado becomes true when the regulamentado column's char, upper-cased, is "S":
        /// 's' or 'S' gives true, 'N' gives false. DescricaoRegulamentada comes from the
        /// descricao_regulamentado column. A null row returns null.
        /// </summary>
        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            if (dr != null)
            {
                CentrosCusto Entidade = new CentrosCusto()
                {
                    IDCentroCusto = Util.Util.ParseInt(dr["id_centro_custo"]),
                    IDUsuarios = Util.Util.ParseInt(dr["id_usuarios"]),
                    Descricao = Util.Util.ParseString(dr["descricao"]),
                    Tipo = Util.Util.ParseChar(dr["tipo"]),
                    ContaContabil = Util.Util.ParseInt(dr["conta_contabil"]),
                    Regulamentado = (Util.Util.ParseChar(dr["regulamentado"]).ToString().ToUpper() == "S"),
                    DescricaoRegulamentada = Util.Util.ParseString(dr["descricao_regulamentado"]) 
                };

                return Entidade;
            }
            return null; //Registro nao encontrado
        }

        public override void SetTipoBean()
        {
            TipoBean = typeof(CentrosCusto);
        }

        public override void SetTipoObjDB()
        {
            objDB = new dbCentrosCusto();
        }

        /// <summary>
        /// Expects args with at least three entries, where items 0 and 2 are boxed ints passed to
        /// dbGetByIDusuario; item 1 is not used, and other types throw on the cast. Only the first
        /// returned row is used, and no match yields a blank CentrosCusto with key 0.
        /// </summary>
        public override busMaster getById(object[] args)
        {
            DataTable dt = ((dbCentrosCusto)objDB).dbGetByIDusuario((int)args[0], (int)args[2]);

            if (dt.Rows.Count > 0)
            {
                return ParseSingleRowDataTable(dt.Rows[0]);
            }

            return new CentrosCusto();
        }

        /// <summary>
        /// Fills the caller's DataSet for the given code through dbCentrosCusto and returns
        /// nothing.
        /// </summary>
        public void DsGetCentrosCustoCod(DataSet Ds, int cod)
        {
            dbCentrosCusto.dbdsGetCentrosCusto(Ds, cod);
        }

        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<VerificacacaoReativacao>();
        }

        /// <summary>
        /// Rebuilds the validation list from scratch on every call. An empty Descricao adds a
        /// "Campo obrigatório" entry for descricao, and a Tipo still at its default 'S' adds one
        /// for tipo.
        /// </summary>
        public override void PopulaValidacoes(busMaster obj)
        {
            CentrosCusto cc = (CentrosCusto)obj;

            obj.Validacoes = new List<Validacao>();

            if (cc.Descricao == String.Empty)
            {
                obj.Validacoes.Add(new Validacao("descricao", "Campo obrigatório"));
            }

            if (cc.Tipo == 'S')
            {
                obj.Validacoes.Add(new Validacao("tipo", "Campo obrigatório"));
            }
        }

        /// <summary>
        /// Gathers every reason the centre cannot be deleted into one message. The header
        /// "Impossível excluir.\r\n" is added once, before the first reason, and later reasons are
        /// appended with no separator. With both bank movements and titles linked, the message is
        /// the header followed by the two sentences joined end to end. Returns true only when no
        /// reason was found.
        /// </summary>
        public override bool isValidDelete(busMaster obj, out String Mensagem)
        {
            MovimentoBancarioControl movBanc = new MovimentoBancarioControl();
            TitulosControl titControl = new TitulosControl();
            Mensagem = String.Empty;

            if (movBanc.GetMovimentoBancarioByIdCentroCusto(obj.GetPK()).Count > 0)
            {
                if (Mensagem == String.Empty)
                    Mensagem += "Impossível excluir.\r\n";

                Mensagem += "Exitem movimentos bancário relacionados a este centro de custo.";
            }

            if (titControl.GetTitulosByIdCentroCusto(obj.GetPK()).Count > 0)
            {
                if (Mensagem == String.Empty)
                    Mensagem += "Impossível excluir.\r\n";

                Mensagem += "Exitem títulos relacionados a este centro de custo.";
            }

            CentrosCusto cc = (CentrosCusto)obj;
            // Parameters are read for the current user, VariaveisSistema.IdUsuarios. A parsed
            // value of 0 skips the comparison, so only a nonzero parameter equal to this key
            // blocks deletion.
            int IdCatRecPadrao = Util.Util.ParseInt(VariaveisFinanceiro.GetValorParametro("CENTRO_CUSTO_PADRAO_R_PROCESSO", MenuBase.VariaveisSistema.IdUsuarios));

            if (IdCatRecPadrao != 0 && obj.GetPK() == IdCatRecPadrao)
            {
                if (Mensagem == String.Empty)
                    Mensagem += "Impossível excluir.\r\n";

                Mensagem += "Utilizada no parâmetro: Categoria de recebimento padrão no processo";
            }

            int IdCatTaxas = Util.Util.ParseInt(VariaveisFinanceiro.GetValorParametro("ID_CATEGORIA_TAXAS", MenuBase.VariaveisSistema.IdUsuarios));

            if (IdCatTaxas != 0 && obj.GetPK() == IdCatTaxas)
            {
                if (Mensagem == String.Empty)
                    Mensagem += "Impossível excluir.\r\n";

                Mensagem += "Utilizada no parâmetro: Categoria de pagamento de taxas no processo";
            }

            return Mensagem == string.Empty;
        }


        #endregion 
    }
}
