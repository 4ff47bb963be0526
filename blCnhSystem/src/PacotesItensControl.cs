/*
 * Maps dbPacotesItens rows to PacotesItens and works out which of a package's item lines are new
 * and which already exist. GetInclusoes and GetAlteracoes walk an item list alongside a price list
 * of PacotesItensValores by shared index. For each pair they ask the store whether a row with the
 * same package, item, quantity, discount and price exists. GetInclusoes keeps the pairs with no
 * such row, and GetAlteracoes keeps those that have one, copying the stored keys onto them.
 * PacotesControl.AtualizaPacotesItens calls both and then writes or deletes through this class.
 */
using BLBase;
using dbCnhSystem;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace blCnhSystem
{
    public class PacotesItensControl : ControlMaster
    {
        // Parte Métodos
        #region Construtores
        public PacotesItensControl()
        { 
        }
        #endregion

        #region Metodos
        public List<PacotesItens> GetPacotesItens() 
        {
            List<PacotesItens> result = new List<PacotesItens>();
            DataTable DT = dbPacotesItens.dbGetPacotesItens();
            for (int i = 0; i < DT.Rows.Count; i++)
            {
                PacotesItens PctIt = new PacotesItens();
                PctIt = (PacotesItens)ParseSingleRowDataTable(DT.Rows[i]);
                result.Add(PctIt);
            }
            return result;
        }
        
        public List<PacotesItens> GetPacotesItensByIdPacote(int id_pacotes) 
        {
            List<PacotesItens> result = new List<PacotesItens>();
            DataTable DT = dbPacotesItens.dbGetPacotesItensByIdPacotes(id_pacotes);
            for (int i = 0; i < DT.Rows.Count; i++)
            {
                PacotesItens PctIt = new PacotesItens();
                PctIt = (PacotesItens)ParseSingleRowDataTable(DT.Rows[i]);
                result.Add(PctIt);
            }
            return result;
        }
        /// <summary>
        /// InValores must have at least as many entries as InItens, since the price at index a is
        /// read for the item at index a; a shorter list throws ArgumentOutOfRangeException.
        /// Example: items [A, B] with prices [10, 20], where only B is already stored at 20, gives
        /// items [A] and prices [10].
        /// </summary>
        public void GetInclusoes(IEnumerable<PacotesItens> InItens, IEnumerable<PacotesItensValores> InValores, out List<PacotesItensValores> lstInclusaoValores, out List<PacotesItens> lstInclusaoItens)
        {
            lstInclusaoItens = new List<PacotesItens>();
            lstInclusaoValores = new List<PacotesItensValores>();

            List<PacotesItensValores> lstValores = InValores.ToList();
            int a = 0;
            foreach (var item in InItens)
            {

                if (this.VerificaInclusao(item.IDPacotes, item.IDItens, Util.Util.ParseInt(item.Quantidade), item.Desconto, lstValores[a].Valor))
                {
                    lstInclusaoItens.Add(item);
                    lstInclusaoValores.Add(lstValores[a]);
                }
                a++;
            }
            
        }
        /// <summary>
        /// Unlike GetInclusoes, this changes its inputs. Each matched item gets the stored
        /// IDPacotesItens, and its price gets the key found by
        /// GetPacotesItensValoresByPacotesItens, so the later writes act on those existing rows.
        /// </summary>
        public void GetAlteracoes(List<PacotesItens> lstIts, List<PacotesItensValores> lstItsVal, out List<PacotesItens> lstPctItResul, out List<PacotesItensValores> lstPctItValResul) 
        {
            lstPctItResul = new List<PacotesItens>();
            lstPctItValResul = new List<PacotesItensValores>();

            PacotesItensValoresControl itensValoresControl = new PacotesItensValoresControl();
            PacotesItens itAchado;
            int i = 0;
            foreach (var item in lstIts)
            {
                itAchado = GetByIdPacotesIdItens(item.IDPacotes, item.IDItens, Util.Util.ParseInt(item.Quantidade), item.Desconto, lstItsVal[i].Valor);
                // GetByIdPacotesIdItens returns a blank PacotesItens with key 0 when nothing
                // matches, so 0 here means not found.
                if (itAchado.GetPK() != 0)
                {
                    item.IDPacotesItens = itAchado.IDPacotesItens;
                    lstPctItResul.Add(item);
                    lstItsVal[i].IDPacotesItensValores = new PacotesItensValoresControl().GetPacotesItensValoresByPacotesItens(item.GetPK()).GetPK();
                    lstPctItValResul.Add(lstItsVal[i]);
                }
                i++;
            }
        }
        /// <summary>
        /// True when the store has no row matching all five values; any difference, such as a
        /// changed quantity, counts as absent.
        /// </summary>
        public bool VerificaInclusao(int id_pacotes, int id_itens, int quantidade, double desconto, double valor)
        {
            return dbPacotesItens.dbVerificaInclusao(id_pacotes, id_itens, quantidade, desconto, valor).Rows.Count == 0;
        }
        public PacotesItens GetByIdPacotesIdItens(int id_pacotes, int id_itens, int quantidade, double desconto, double valor)
        {
            DataTable DT = dbPacotesItens.dbVerificaAlteracao(id_pacotes, id_itens, quantidade, desconto, valor);
            // When several rows match, only the first is used.
            if (DT.Rows.Count > 0) {
                return (PacotesItens)ParseSingleRowDataTable(DT.Rows[0]);
            }

            return new PacotesItens();
        }
        #endregion

        #region Virtuais
        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            if (dr != null)
            {
                busMaster bus = new PacotesItens
                {
                    IDPacotesItens = Util.Util.ParseInt(dr["id_pacotes_itens"]),
                    IDPacotes = Util.Util.ParseInt(dr["id_pacotes"]),
                    IDUsuarios = Util.Util.ParseInt(dr["id_usuarios"]),
                    IDItens = Util.Util.ParseInt(dr["id_itens"]),
                    Quantidade = Util.Util.ParseInt(dr["quantidade"]),
                    Desconto = Util.Util.ParseDouble(dr["desconto"]),
                    DataHoraCadastro = Util.Util.ParseDateTime(dr["data_hora_cadastro"])
                };
                return bus;
            }
            return null;
        }
        public override void SetTipoBean()
        {
            base.TipoBean = typeof(PacotesItens);
        }
        public override void SetTipoObjDB()
        {
            base.objDB = new dbPacotesItens();
        }
        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {            
            return new List<VerificacacaoReativacao>();
        }
        /// <summary>
        /// No rules apply; the list is just reset to empty.
        /// </summary>
        public override void PopulaValidacoes(busMaster obj)
        {
            obj.Validacoes = new List<Validacao>();
        }
        /// <summary>
        /// Item lines carry no delete restriction: the message stays empty and the result is always
        /// true.
        /// </summary>
        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = string.Empty;
            return Mensagem == string.Empty;
        }
        #endregion
    }
}
