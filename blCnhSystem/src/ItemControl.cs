/*
 * Loads items through dbItens and maps each DataRow to an Item with ParseSingleRowDataTable, which
 * every list and lookup method here shares. ParseTaxa maps a similar row to an ItemProcesso that
 * also carries a delivery date. Single lookups by id or description return a fresh Item rather
 * than null when no row matches. PopulaValidacoes and isValidDelete read system parameters through
 * ParametrosControl for the current VariaveisSistema.IdUsuarios, so their outcome depends on how
 * those parameters are set. GetDescricaoItemById serves Item.ItemDependenteDescricao.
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
    public class ItemControl : ControlMaster
    {
        #region Construtores
        public ItemControl() : base() { }
        #endregion

        //Pega itens por id
        public Item Get(int id)
        {
            dbCnhSystem.dbItens dItens = new dbCnhSystem.dbItens();
            DataTable dt = dItens.dbGetByID(id);
            Item Item = new Item();
            if(dt.Rows.Count >0)
            {
                Item = (Item)ParseSingleRowDataTable(dt.Rows[0]);
            }
            return Item;
        }

        public List<Item> GetItens()
        {
            List<Item> lstItens = new List<Item>();
            DataTable dt = dbItens.dbGetItensOrderByIdItem();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                Item ItemTmp = new Item();
                ItemTmp = (Item)ParseSingleRowDataTable(dt.Rows[i]);
                lstItens.Add(ItemTmp);
            }
            return lstItens;
        }

        /// <summary>
        /// The excluded type ids are passed to dbGetItensOrderByIdTipoItemExcepts; rows are mapped
        /// the same way as in GetItens.
        /// </summary>
        public List<Item> GetItensOrderByIdTipoItemExcepts(int[] IdTiposItensExecepts)
        {
            List<Item> lstItens = new List<Item>();
            DataTable dt = dbItens.dbGetItensOrderByIdTipoItemExcepts(IdTiposItensExecepts);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                Item ItemTmp = new Item();
                ItemTmp = (Item)ParseSingleRowDataTable(dt.Rows[i]);
                lstItens.Add(ItemTmp);
            }
            return lstItens;
        }

        /// <summary>
        /// Reads the same columns as ParseSingleRowDataTable except tp_item, id_tipos_itens and
        /// simulador, so those keep the constructor defaults (type id 0, empty strings).
        /// Regulamentado accepts "S" or "s" here.
        /// </summary>
        public ItemProcesso ParseTaxa(DataRow dr)
        {
            TipoItemControl tpic = new TipoItemControl();
            if (dr != null)
            {
                ItemProcesso itpro = new ItemProcesso
                {
                    ID = Util.Util.ParseInt(dr["id_itens"])
                    ,
                    Descricao = Util.Util.ParseString(dr["descricao"])
                    ,
                    Valor = Util.Util.ParseDouble(dr["valor"])
                    ,
                    ValorMin = Util.Util.ParseDouble(dr["valor_minimo"])
                    ,
                    IdFornecedor = Util.Util.ParseInt(dr["id_fornecedor"])
                    ,
                    IdTipoDocumento = Util.Util.ParseInt(dr["id_tipo_documento"])
                    ,
                    DescricaoRegulamentada = Util.Util.ParseString(dr["descricao_regulamentada"]),
                    Regulamentado = Util.Util.ParseString(dr["regulamentado"]).ToUpper() == "S" ? true : false,
                    CnhCategoria = Util.Util.ParseString(dr["cnh_categoria"]),
                    QtdAulasCurso = Util.Util.ParseInt(dr["qtd_aulas_curso"]),
                    IdItensDependente = Util.Util.ParseInt(dr["id_itens_dependente"])
                };
                // A DBNull column turns into an empty string here, so a missing delivery date
                // becomes null instead of being parsed.
                if (dr["data_entrega"].ToString() != "")
                {
                    itpro.DataEntrega = Util.Util.ParseDateTime(dr["data_entrega"]);
                }
                else
                {
                    itpro.DataEntrega = null;
                }
                return itpro;
            }
            else
            {
                return null;                       
            }          
        }

        /// <summary>
        /// The initializer runs after the Item constructor, so IdTipoItem writes into the TipoItem
        /// the constructor created; Regulamentado accepts 's' or 'S'. A null row gives null.
        /// </summary>
        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            if (dr != null)
            {
                Item item = new Item
                {
                    ID = Util.Util.ParseInt(dr["id_itens"])
                    ,
                    Descricao = Util.Util.ParseString(dr["descricao"])
                    ,
                    Valor = Util.Util.ParseDouble(dr["valor"])
                    ,
                    ValorMin = Util.Util.ParseDouble(dr["valor_minimo"])
                    ,
                    IdFornecedor = Util.Util.ParseInt(dr["id_fornecedor"])
                    ,
                    IdTipoDocumento = Util.Util.ParseInt(dr["id_tipo_documento"])
                    ,
                    DescricaoRegulamentada = Util.Util.ParseString(dr["descricao_regulamentada"]),
                    Regulamentado = Util.Util.ParseChar(dr["regulamentado"]).ToString().ToUpper()=="S"?true:false,
                    DescricaoTipoItem = Util.Util.ParseString(dr["tp_item"]),
                    IdTipoItem = Util.Util.ParseInt(dr["id_tipos_itens"]),
                    CnhCategoria = Util.Util.ParseString(dr["cnh_categoria"]),
                    QtdAulasCurso = Util.Util.ParseInt(dr["qtd_aulas_curso"]),
                    IdItensDependente = Util.Util.ParseInt(dr["id_itens_dependente"]),
                    Simulador = Util.Util.ParseString(dr["simulador"])
                };
                // The initializer filled only the flat description, so it is copied onto the
                // TipoItem object; the id line repeats what the IdTipoItem setter already did.
                item.TipoItem.Descricao = item.DescricaoTipoItem;
                item.TipoItem.ID = item.IdTipoItem;
                return item;
            }
            else
            {
                return null;
            }
        }

        public override void SetTipoBean()
        {
            TipoBean = typeof(Item);
        }

        public override void SetTipoObjDB()
        {
            objDB = new dbCnhSystem.dbItens();
        }

        public override busMaster getById(params object[] args)
        {
            throw new NotSupportedException();          
        }

        /// <summary>
        /// A null Descricao passes the first check, since only equality with string.Empty is
        /// tested.
        /// </summary>
        public override void PopulaValidacoes(busMaster obj)
        {
            //Calcular validações
            Item it = (Item)obj;
            string strCampoObrigatorio = "Campo obrigatório";
            obj.Validacoes = new List<Validacao>();
            if (it.Descricao == string.Empty)
            {
                obj.Validacoes.Add(new Validacao("Descricao", strCampoObrigatorio));
            }
            // The type checks form one else-if chain, so at most one of TipoItem, TipoDoc and
            // Fornec is reported, and the taxa parameter is fetched only when the documents check
            // does not match. Example: a type id equal to ID_TIPO_ITENS_DOCUMENTOS with
            // IdTipoDocumento 0 adds TipoDoc; the same type with a document set moves on and is
            // compared with ID_TIPO_ITENS_TAXA.
            if (it.IdTipoItem == 0)
            {
                obj.Validacoes.Add(new Validacao("TipoItem", strCampoObrigatorio));
            }else if (it.IdTipoItem == Util.Util.ParseInt(new ParametrosControl().GetByChave("ID_TIPO_ITENS_DOCUMENTOS", VariaveisSistema.IdUsuarios).Valor)
                && it.IdTipoDocumento == 0)
            {
                obj.Validacoes.Add(new Validacao("TipoDoc", strCampoObrigatorio));
            }else if (it.IdTipoItem == Util.Util.ParseInt(new ParametrosControl().GetByChave("ID_TIPO_ITENS_TAXA", VariaveisSistema.IdUsuarios).Valor) 
                && it.IdFornecedor == 0)
            {
                obj.Validacoes.Add(new Validacao("Fornec", strCampoObrigatorio));
            }
        }
        
        /// <summary>
        /// Two independent checks append reasons to Mensagem, each adding the "Impossivel excluir."
        /// header only if the message is still empty; returns true only when neither check fired.
        /// </summary>
        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = string.Empty;
            // Parameters set to 0 are skipped, and only the first parameter found whose value
            // equals this item's key is named in the message.
            Parametros controlado = new ParametrosControl().GetByChaves(new string[]{"ID_EXAME_MEDICO","ID_EXAME_PRATICO","ID_EXAME_PSICOLOGICO","ID_EXAME_TEORICO",
                "ID_ITEM_LADV","ID_ITEM_PLANILHA_INCLUSAO","ID_ITENS_AULA_PRATICA","ID_ITENS_AULA_PRATICA_AUTOMOVEL","ID_ITENS_AULA_PRATICA_CAMINHAO","ID_ITENS_AULA_PRATICA_MOTO",
                "ID_ITENS_AULA_PRATICA_ONIBUS","ID_ITENS_AULA_TEORICA","ID_ITENS_CURSO_LEGISLACAO","ID_TAXA_PRATICO","ID_TAXA_TEORICO"},
                VariaveisSistema.IdUsuarios).FirstOrDefault(p => Util.Util.ParseInt(p.Valor) != 0 && Util.Util.ParseInt(p.Valor) == obj.GetPK());

            if (controlado is Parametros)
            {
                if (Mensagem == string.Empty)
                {
                    Mensagem = "Impossivel excluir.";
                }
                Mensagem += "\r\nUtilizada no parâmetro: ";
                switch(controlado.Chave){
                    case "ID_EXAME_MEDICO":
                        Mensagem += "Item exame médico";
                        break;
                    case "ID_EXAME_PRATICO":
                        Mensagem += "Item exame prático";
                        break;
                    case "ID_EXAME_PSICOLOGICO":
                        Mensagem += "Item exame psicológico";
                        break;
                    case "ID_EXAME_TEORICO":
                        Mensagem += "Item exame teórico";
                        break;
                    case "ID_ITEM_LADV":
                        Mensagem += "Item LADV";
                        break;
                    case "ID_ITEM_PLANILHA_INCLUSAO":
                        Mensagem += "Item planilha de inclusão";
                        break;
                    case "ID_ITENS_AULA_PRATICA":
                        Mensagem += "Item aula prática genérica";
                        break;
                    case "ID_ITENS_AULA_PRATICA_AUTOMOVEL":
                        Mensagem += "Item aula prática automóvel";
                        break;
                    case "ID_ITENS_AULA_PRATICA_CAMINHAO":
                        Mensagem += "Item aula prática caminhão";
                        break;
                    case "ID_ITENS_AULA_PRATICA_MOTO":
                        Mensagem += "Item aula prática moto";
                        break;
                    case "ID_ITENS_AULA_PRATICA_ONIBUS":
                        Mensagem += "Item aula prática de ônibus";
                        break;
                    case "ID_ITENS_AULA_TEORICA":
                        Mensagem += "Item da aula teórica";
                        break;
                    case "ID_ITENS_CURSO_LEGISLACAO":
                        Mensagem += "Item do curso de legislação";
                        break;
                    case "ID_TAXA_PRATICO":
                        Mensagem += "Item da taxa do exame prático";
                        break;
                    // ID_TAXA_TEORICO is among the requested keys but has no case of its own, so
                    // it is reported with this generic text.
                    default:
                        Mensagem += "Item";
                        break;
                }
            }

            // Any ServicosItens row for this item blocks deletion. Example: an item used in a
            // service and in ID_ITEM_LADV gives "Impossivel excluir.\r\nUtilizada no parâmetro:
            // Item LADV\r\nItem já utilizado em algum momento em um serviço. ".
            if (new ServicosItensControl().GetServicosItensByIdItens(obj.GetPK()).Count > 0)
            {
                if (Mensagem == string.Empty)
                {
                    Mensagem = "Impossivel excluir.";
                }
                Mensagem += "\r\nItem já utilizado em algum momento em um serviço. ";
            }
            return Mensagem == string.Empty;
        }

        #region Lógica Especial

        /// <summary>
        /// The argument is forwarded to dbGetItensBydId_Tipo_Itens; rows are mapped as in GetItens.
        /// </summary>
        public List<Item> GetItensByIdTipoItens(int id_itens)
        {
            List<Item> lstItens = new List<Item>();
            DataTable dt = dbItens.dbGetItensBydId_Tipo_Itens(id_itens);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                Item ItemTmp = new Item();
                ItemTmp = (Item)ParseSingleRowDataTable(dt.Rows[i]);
                lstItens.Add(ItemTmp);
            }
            return lstItens;
        }
        
        #endregion

        /// <summary>
        /// Returns a new empty list on each call.
        /// </summary>
        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<VerificacacaoReativacao>();
        }

        /// <summary>
        /// Like Get, returns a new Item with ID 0 when no row matches the description; with several
        /// matches only the first row is used.
        /// </summary>
        public Item GetItemByDescricao(string descricao)
        {
            dbCnhSystem.dbItens dItens = new dbCnhSystem.dbItens();
            DataTable dt = dItens.dbGetItemByDescricao(descricao);
            Item Item = new Item();
            if(dt.Rows.Count >0)
            {
                Item = (Item)ParseSingleRowDataTable(dt.Rows[0]);
            }
            return Item;
        }

        /// <summary>
        /// Returns the first column of the first row, or an empty string when no row comes back; a
        /// DBNull value also becomes an empty string. Item.ItemDependenteDescricao calls this on
        /// every read.
        /// </summary>
        internal string GetDescricaoItemById(int id_itens)
        {
            dbCnhSystem.dbItens dItens = new dbCnhSystem.dbItens();
            DataTable dt = dItens.dbGetDescricaoItemById(id_itens);
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0][0].ToString();
            }
            return "";
        }
    }
}
