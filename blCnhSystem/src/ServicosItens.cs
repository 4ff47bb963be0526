/*
 * Links an item to a service, with a quantity, an item type, a client-paid flag and daily and
 * minimum lesson counts, and provides the controller for those links. ServicosItensControl reads
 * rows through dbServicosItens and turns each into an entity with ParseSingleRowDataTable. It also
 * supplies validation rules and computes daily lesson limits for a process. Those limits come from
 * item-id lists stored in system parameters, which are then passed to a data-layer query that
 * returns the limit columns. GetValues hands the entity's column values to the busMaster base in a
 * fixed order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Util;
using BLBase;
using System.Data;
using dbCnhSystem;

namespace blCnhSystem
{
    public class ServicosItens : busMaster
    {
        public int IDServicosItens { get; set; }

        public int IDItem { get; set; }

        public int IDServico { get; set; }

        public int IDTipoServico { get; set; }

        public int Quantidade { get; set; }

        [Util.Annotations.IsComparable(false)]
        public string Descricao { get; set; }

        private TipoItem _TipoItem;
        [Util.Annotations.IsComparable(false)]
        public TipoItem TipoItem {
            // Loads the type from TipoItemControl when the cached value is null or has ID 0. An
            // assigned type whose ID is 0 is therefore replaced on the next read, and every read
            // repeats the lookup while it keeps returning ID 0.
            get
            {
                if (_TipoItem == null || _TipoItem.ID==0)
                {
                    // The lookup key is IDTipoServico, which ParseSingleRowDataTable fills from
                    // the id_tipos_itens column.
                    _TipoItem = (TipoItem)new TipoItemControl().getById(IDTipoServico);
                }
                return _TipoItem;
            }
            set { _TipoItem = value; }
        }

        [Util.Annotations.IsComparable(false)]
        public string TipoItemDesc {
            get{
                // Reading this goes through the TipoItem getter, so it can cause a database
                // lookup.
                return TipoItem.GetDescription();
            }
        }

        /// <summary>
        /// Stored as "S" or "N" in the database, as GetValues and ParseSingleRowDataTable show.
        /// </summary>
        public bool PagoPeloCliente { get; set; }

        public int QtdLimiteAulasDia { get; set; }
        public int QtdMinimaDiurna { get; set; }
        public int QtdMinimaNoturna { get; set; }

        /// <summary>
        /// Starts with all ids and counters at zero and a new TipoItem. Because of the getter's ID
        /// check, the type is loaded on first read whenever that new TipoItem has ID 0.
        /// </summary>
        public ServicosItens()
        {
            IDServicosItens = 0;
            IDItem = 0;
            IDServico = 0;
            IDTipoServico = 0;
            this.Quantidade = 0;
            TipoItem = new TipoItem();
            PagoPeloCliente = false;
            QtdLimiteAulasDia = 0;
            QtdMinimaDiurna = 0;
            QtdMinimaNoturna = 0;
        }

        #region busMaster Members

        public override int GetPK()
        {
            return IDServicosItens;
        }

        public override void SetPK(int Valor)
        {
            IDServicosItens = Valor;
        }

        public override object[] GetValues()
        {
            // The values follow a fixed column order, and changing it misaligns the columns.
            // IDTipoServico and Descricao are not part of this array. The flag is written as "S"
            // or "N" to match how pago_pelo_cliente is parsed back.
            return new object[] { IDServicosItens, IDItem, IDServico, Quantidade, PagoPeloCliente ? "S" : "N",
                QtdLimiteAulasDia, QtdMinimaDiurna, QtdMinimaNoturna };
        }

        #endregion
    }

    public class ServicosItensControl : ControlMaster
    {
        public ServicosItensControl() { }


        /// <summary>
        /// Returns one entity per row in table order. An empty table gives an empty list.
        /// </summary>
        public List<ServicosItens> GetServicosItens()
        {

            List<ServicosItens> resultado = new List<ServicosItens>();


            DataTable dt = dbServicosItens.dbGetServicosItens();

            for (int a = 0; a < dt.Rows.Count; a++)
            {
                ServicosItens objeto = new ServicosItens();

                objeto = (ServicosItens)ParseSingleRowDataTable(dt.Rows[a]);
                resultado.Add(objeto);
            }
            return resultado;
        }

        /// <summary>
        /// Returns the links for one item id, built the same way as GetServicosItens.
        /// </summary>
        public List<ServicosItens> GetServicosItensByIdItens(int IdItens)
        {

            List<ServicosItens> resultado = new List<ServicosItens>();


            DataTable dt = dbServicosItens.dbGetServicosItensByIdItens(IdItens);

            for (int a = 0; a < dt.Rows.Count; a++)
            {
                ServicosItens objeto = new ServicosItens();

                objeto = (ServicosItens)ParseSingleRowDataTable(dt.Rows[a]);
                resultado.Add(objeto);
            }
            return resultado;
        }

        /// <summary>
        /// Returns every item linked to one service.
        /// </summary>
        public List<ServicosItens> GetServicosItensByIdServico(int IdServico)
        {

            List<ServicosItens> resultado = new List<ServicosItens>();


            DataTable dt = dbServicosItens.dbGetServicosItensByIdServicos(IdServico);

            for (int a = 0; a < dt.Rows.Count; a++)
            {
                ServicosItens objeto = new ServicosItens();
                objeto = (ServicosItens)ParseSingleRowDataTable(dt.Rows[a]);
                resultado.Add(objeto);
            }
            return resultado;
        }

        /// <summary>
        /// Same as the service filter, but the data layer also filters by the document type TpDoc.
        /// </summary>
        public List<ServicosItens> GetServicosItensByIdServicoTpDoc(int IdServico, int TpDoc)
        {

            List<ServicosItens> resultado = new List<ServicosItens>();


            DataTable dt = dbServicosItens.dbGetServicosItensByIdServicosTpDoc(IdServico, TpDoc);

            for (int a = 0; a < dt.Rows.Count; a++)
            {
                ServicosItens objeto = new ServicosItens();
                objeto = (ServicosItens)ParseSingleRowDataTable(dt.Rows[a]);
                resultado.Add(objeto);
            }
            return resultado;
        }


        /// <summary>
        /// Every named column must exist in the row, because DataRow's indexer throws for an
        /// unknown column. The flag is true only when pago_pelo_cliente reads "S" in any letter
        /// case: "s" gives true, while "N" or an empty value gives false. A null row returns null.
        /// </summary>
        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            if (dr != null)
            {
                return new ServicosItens
                {
                    IDServicosItens = Util.Util.ParseInt(dr["id_servicos_itens"]),
                    IDItem = Util.Util.ParseInt(dr["id_item"]),
                    IDServico = Util.Util.ParseInt(dr["id_servico"]),
                    Quantidade = Util.Util.ParseInt(dr["quantidade"]),
                    Descricao = Util.Util.ParseString(dr["descricao"]),
                    IDTipoServico = Util.Util.ParseInt(dr["id_tipos_itens"]),
                    PagoPeloCliente = Util.Util.ParseString(dr["pago_pelo_cliente"]).ToUpper() == "S",
                    QtdLimiteAulasDia = Util.Util.ParseInt(dr["qtd_limite_aulas_dia"]),
                    QtdMinimaDiurna = Util.Util.ParseInt(dr["qtd_minima_diurna"]),
                    QtdMinimaNoturna = Util.Util.ParseInt(dr["qtd_minima_noturna"])
                };
            }
            return null;
        }

        /// <summary>
        /// Tells the ControlMaster base which entity type and data-access object to use for its
        /// generic operations.
        /// </summary>
        public override void SetTipoBean()
        {
            TipoBean = typeof(ServicosItens);
        }

        public override void SetTipoObjDB()
        {
            objDB = new dbServicosItens();
        }

        /// <summary>
        /// No reactivation checks apply to links between services and items.
        /// </summary>
        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<VerificacacaoReativacao>();
        }


        /// <summary>
        /// Replaces any earlier validation list, then adds a required-field message for item,
        /// quantity and item type whenever that value is zero.
        /// </summary>
        public override void PopulaValidacoes(busMaster obj)
        {
            ServicosItens servicosItens = (ServicosItens)obj;
            string msgDef = "Campo obrigatório";
            obj.Validacoes = new List<Validacao>();

            ParametrosControl parametrosControl = new ParametrosControl();

            // Reads the ID_ITENS_AULA_TEORICA parameter for the current user. This line calls
            // .Valor on the result.
            int iditens = Util.Util.ParseInt(parametrosControl.GetByChave("ID_ITENS_AULA_TEORICA", MenuBase.VariaveisSistema.IdUsuarios).Valor);

            if (servicosItens.IDItem == 0)
            {
                obj.Validacoes.Add(new Validacao("item", msgDef));
            }
            if (servicosItens.Quantidade == 0)
            {
                obj.Validacoes.Add(new Validacao("quantidade", msgDef));
            }
            // The check uses the loaded type's key rather than IDTipoServico, and reading TipoItem
            // may reload the type first.
            if (servicosItens.TipoItem.GetPK() == 0)
            {
                obj.Validacoes.Add(new Validacao("tipo_item", msgDef));
            }
            
        }
        /// <summary>
        /// Always allows deletion and returns an empty message.
        /// </summary>
        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = string.Empty;

            return Mensagem == string.Empty;
        }

        /// <summary>
        /// id_itens is passed to the data layer as a single string, for example a parameter value
        /// holding item ids. Only the first row of the result is read, so an empty result throws
        /// when Rows[0] is accessed.
        /// </summary>
        public int GetQtdLimiteAulasDiaByIdsItens(int id_processo, string id_itens)
        {
            return Util.Util.ParseInt(dbServicosItens.dbGetQtdLimiteAulasDiaByIdsItens(id_processo, id_itens).Rows[0]["qtd_limite_aulas_dia"]);
        }

        /// <summary>
        /// Uses the same data-layer query as the daily limit but reads the qtd_minima_diurna
        /// column.
        /// </summary>
        public int GetQtdMinimaDiurnaByIdsItens(int id_processo, string id_itens)
        {
            return Util.Util.ParseInt(dbServicosItens.dbGetQtdLimiteAulasDiaByIdsItens(id_processo, id_itens).Rows[0]["qtd_minima_diurna"]);
        }
        /// <summary>
        /// Uses the same query again and reads the qtd_minima_noturna column.
        /// </summary>
        public int GetQtdMinimaNoturnaByIdsItens(int id_processo, string id_itens)
        {
            return Util.Util.ParseInt(dbServicosItens.dbGetQtdLimiteAulasDiaByIdsItens(id_processo, id_itens).Rows[0]["qtd_minima_noturna"]);
        }

        /// <summary>
        /// Retorna a quantidade de aulas diarias que pode ser espelhada, de teoricas, levando em consideracao 
        /// todos os itens a ser usados
        /// </summary>
        /// <param name="IdProcessos"></param>
        /// <returns></returns>
        public int GetLimiteDiarioTeoricas(int IdProcessos)
        {
            // Both parameter keys are fetched in one call for the current user, and each key's
            // value is the item-id string passed to the limit query.
            List<Parametros> Parametros = new ParametrosControl().GetByChaves(new string[] { "ID_ITENS_AULA_TEORICA", "ID_ITENS_CURSO_LEGISLACAO" }, 
                                                                                    MenuBase.VariaveisSistema.IdUsuarios);

            Parametros temp;
            int resultado = 0;

            // A missing parameter adds nothing. For example, limits of 2 for
            // ID_ITENS_CURSO_LEGISLACAO and 3 for ID_ITENS_AULA_TEORICA give 5, and with neither
            // parameter the result is 0.
            temp = Parametros.FirstOrDefault(p => p.Chave == "ID_ITENS_CURSO_LEGISLACAO");
            if (temp != null)
                resultado += new ServicosItensControl().GetQtdLimiteAulasDiaByIdsItens(IdProcessos, temp.Valor);

            temp = Parametros.FirstOrDefault(p => p.Chave == "ID_ITENS_AULA_TEORICA");
            if (temp != null)
                resultado += new ServicosItensControl().GetQtdLimiteAulasDiaByIdsItens(IdProcessos, temp.Valor);

            return resultado;
        }

        /// <summary>
        /// Retorna a quantidade de aulas diarias que pode ser espelhada de praticas, levando em consideracao todos os 
        /// itens a ser usados
        /// </summary>
        /// <param name="IdProcessos"></param>
        /// <returns></returns>
        public List<KeyValuePair<string, int>> GetLimiteDiarioPraticasCategoria(int IdProcessos, string Categorias)
        {
            Parametros temp;
            // Fetches all the practical-lesson parameter keys at once. Only the category-specific
            // keys are used in the switch below.
            List<Parametros> Parametros = new ParametrosControl().GetByChaves(new string[] 
            { 
                "ID_ITENS_AULA_PRATICA", "ID_ITENS_AULA_PRATICA_ONIBUS", "ID_ITENS_AULA_PRATICA_AUTOMOVEL", 
                "ID_ITENS_AULA_PRATICA_MOTO", "ID_ITENS_AULA_PRATICA_CAMINHAO" }, 
                MenuBase.VariaveisSistema.IdUsuarios);
         
            List<KeyValuePair<string, int>> resultado = new List<KeyValuePair<string, int>>();
            // Uppercasing makes lowercase letters match too. A null Categorias throws here.
            string Categoria = Categorias.ToUpper();
            
            // Each character is handled on its own. "ab" yields the pairs A and B in that order, a
            // repeated letter adds a repeated pair, and characters other than A to D are skipped.
            for (int i = 0; i < Categoria.Length; i++)
            {
                switch (Categoria[i])
                {    
                    // A uses ID_ITENS_AULA_PRATICA_MOTO. If that parameter is absent, A adds no
                    // pair at all rather than a zero.
                    case 'A':
                        temp = Parametros.FirstOrDefault(p => p.Chave == "ID_ITENS_AULA_PRATICA_MOTO");
                        if (temp != null)
                            resultado.Add(new KeyValuePair<string, int>("A", new ServicosItensControl().GetQtdLimiteAulasDiaByIdsItens(IdProcessos, temp.Valor)));
                        break;
                    // B uses ID_ITENS_AULA_PRATICA_AUTOMOVEL.
                    case 'B':
                        temp = Parametros.FirstOrDefault(p => p.Chave == "ID_ITENS_AULA_PRATICA_AUTOMOVEL");
                        if (temp != null)
                            resultado.Add(new KeyValuePair<string, int>("B", new ServicosItensControl().GetQtdLimiteAulasDiaByIdsItens(IdProcessos, temp.Valor)));
                        break;
                    // C uses ID_ITENS_AULA_PRATICA_CAMINHAO.
                    case 'C':
                        temp = Parametros.FirstOrDefault(p => p.Chave == "ID_ITENS_AULA_PRATICA_CAMINHAO");
                        if (temp != null)
                            resultado.Add(new KeyValuePair<string, int>("C", new ServicosItensControl().GetQtdLimiteAulasDiaByIdsItens(IdProcessos, temp.Valor)));
                        break;
                    // D uses ID_ITENS_AULA_PRATICA_ONIBUS.
                    case 'D':
                        temp = Parametros.FirstOrDefault(p => p.Chave == "ID_ITENS_AULA_PRATICA_ONIBUS");
                        if (temp != null)
                            resultado.Add(new KeyValuePair<string, int>("D", new ServicosItensControl().GetQtdLimiteAulasDiaByIdsItens(IdProcessos, temp.Valor)));
                        break;
                }
            }
            return resultado;
        }
    }
}
