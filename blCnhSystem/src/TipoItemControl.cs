/*
 * Controller that turns data-layer rows into TipoItem objects and applies the save and delete
 * rules for them. The list and id loaders both map rows through ParseSingleRowDataTable.
 * PopulaValidacoes checks the description before saving. isValidDelete refuses deletion while
 * items or configured parameters still point at the key. The base type gets its bean type and data
 * object through SetTipoBean and SetTipoObjDB.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using dbCnhSystem;
using BLBase;
using Util;
using Dialogos;
using MenuBase;

namespace blCnhSystem
{
    public class TipoItemControl : ControlMaster
    {
        /// <summary>
        /// A separate data object used only by Get(int). The base's objDB is assigned independently
        /// in SetTipoObjDB.
        /// </summary>
        private dbTipoItens db = new dbTipoItens();

        public TipoItemControl()
        { }

        /// <summary>
        /// Maps every row from the static GetTipoItens query in table order, so an empty table
        /// gives an empty list.
        /// </summary>
        public List<TipoItem> Get()
        {
            List<TipoItem> tipoItenss = new List<TipoItem>();

            DataTable dtTipoItemss = dbTipoItens.GetTipoItens();

            for (int i = 0; i < dtTipoItemss.Rows.Count; i++)
            {
                TipoItem oTipoItem = new TipoItem();
                oTipoItem = (TipoItem)ParseSingleRowDataTable(dtTipoItemss.Rows[i]);
                tipoItenss.Add(oTipoItem);
            }

            return tipoItenss;
        }

        /// <summary>
        /// A null row gives null. Regulamentado is true only when reg_nao_formatado reads exactly
        /// "S", so a lowercase "s" counts as false.
        /// </summary>
        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            try
            {
                if (dr != null)
                    return new TipoItem
                        {
                            ID = Util.Util.ParseInt(dr["id_tipos_itens"]),
                            Descricao = Util.Util.ParseString(dr["descricao"]),
                            Data_hora_cadastro = Util.Util.ParseDateTime(dr["data_hora_cadastro"]),
                            Regulamentado = dr["reg_nao_formatado"].ToString() == "S",
                            DescricaoRegulamentada = Util.Util.ParseString(dr["descricao_regulamentada"])
                        };

                return null;
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void SetTipoBean()
        {
            TipoBean = typeof(TipoItem);
        }

        public override void SetTipoObjDB()
        {
            objDB = new dbTipoItens();
        }


        /// <summary>
        /// Unboxes args[0] as an int for the integer overload. An empty array, or a value boxed as
        /// another type such as long, throws.
        /// </summary>
        public override busMaster getById(object[] args)
        {
            return (getById((int)args[0]));
        }


        /// <summary>
        /// When no row has this id, Rows[0] throws instead of returning null.
        /// </summary>
        public TipoItem Get(int id)
        {
            DataTable dt = db.dbGetByID(id);

            return (TipoItem)ParseSingleRowDataTable(dt.Rows[0]);
        }

        /// <summary>
        /// Replaces the list on each call, so earlier errors are dropped. Only a null or empty
        /// Descricao is flagged, and whitespace passes.
        /// </summary>
        public override void PopulaValidacoes(busMaster obj)
        {
            obj.Validacoes = new List<Validacao>();

            if (string.IsNullOrEmpty(((TipoItem)obj).Descricao))
            {
               obj.Validacoes.Add(new Validacao("Descricao", "Campo obrigatório"));
            }
        }

        /// <summary>
        /// Builds one message from two checks and returns true only when the message is still
        /// empty.
        /// </summary>
        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = string.Empty;

            // Vai no itens, verifica se tem itens com este TipoItem
            if (new ItemControl().GetItensByIdTipoItens(obj.GetPK()).Count > 0)
                Mensagem = "Impossível excluir.\r\nExistem Itens relacionadas a este Tipo!";

            ParametrosControl objParCont = new ParametrosControl();
            // Only the first parameter whose value equals the key is named. Values that parse to 0
            // are skipped, so a key of 0 never matches here. Example: key 5 with items present and
            // ID_TIPO_ITENS_TAXA set to 5 gives the items line followed by "Utilizada no
            // parâmetro: Tipo de item taxa".
            Parametros param = objParCont.GetByChaves(new[] { "ID_TIPO_ITENS_AULA", "ID_TIPO_ITENS_CONTRATO", "ID_TIPO_ITENS_CURSO",
                "ID_TIPO_ITENS_DISTRATO", "ID_TIPO_ITENS_DOCUMENTOS", "ID_TIPO_ITENS_EXAMES", "ID_TIPO_ITENS_ITEM_COMPLEMENTAR",
                "ID_TIPO_ITENS_MATERIAIS_DIDATICOS", "ID_TIPO_ITENS_SIMULADO", "ID_TIPO_ITENS_TAXA"}, VariaveisSistema.IdUsuarios).ToList()
                .FirstOrDefault(p => p.Valor.ParseInt() != 0 && p.Valor.ParseInt() == obj.GetPK());
            if (param != null)
            {
                // Adds the heading only when the items check left the message empty.
                if (Mensagem == string.Empty)
                    Mensagem = "Impossivel excluir.";
                Mensagem = Mensagem + "\r\nUtilizada no " + "parâmetro: ";

                switch (param.Chave)
                {
                    case "ID_TIPO_ITENS_AULA":
                        Mensagem = Mensagem + "Tipo de item aula";
                        break;
                    case "ID_TIPO_ITENS_CONTRATO":
                        Mensagem = Mensagem + "Tipo de item contrato";
                        break;
                    case "ID_TIPO_ITENS_CURSO":
                        Mensagem = Mensagem + "Tipo de item curso";
                        break;
                    case "ID_TIPO_ITENS_DISTRATO":
                        Mensagem = Mensagem + "Tipo de item distrato";
                        break;
                    case "ID_TIPO_ITENS_DOCUMENTOS":
                        Mensagem = Mensagem + "Tipo de item documentos";
                        break;
                    case "ID_TIPO_ITENS_EXAMES":
                        Mensagem = Mensagem + "Tipo de itens exames";
                        break;
                    case "ID_TIPO_ITENS_ITEM_COMPLEMENTAR":
                        Mensagem = Mensagem + "Tipo de item complementar";
                        break;
                    case "ID_TIPO_ITENS_MATERIAIS_DIDATICOS":
                        Mensagem = Mensagem + "Tipo de item material didático";
                        break;
                    case "ID_TIPO_ITENS_SIMULADO":
                        Mensagem = Mensagem + "Tipo de item simulado";
                        break;
                    case "ID_TIPO_ITENS_TAXA":
                        Mensagem = Mensagem + "Tipo de item taxa";
                        break;
                    // Gives a generic label to any key outside the listed cases.
                    default:
                        Mensagem = Mensagem + "Tipo de item";
                        break;
                }
            }

            return Mensagem == string.Empty;
        }


        /// <summary>
        /// Has no reactivation checks and returns a new empty list on each call.
        /// </summary>
        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<VerificacacaoReativacao>();
        }
    }
}
