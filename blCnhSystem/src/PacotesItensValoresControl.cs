/*
 * Turns the rows from dbPacotesItensValores queries into PacotesItensValores objects through
 * ParseSingleRowDataTable, and returns them as a list, as a single object or as a dictionary keyed
 * by package item. The overrides set the bean type and the data object on the ControlMaster base.
 * The write and delete calls that PacotesControl makes on this class come from that base.
 * Validation adds no rules, and isValidDelete never refuses a delete.
 */
using BLBase;
using dbCnhSystem;
using System.Collections.Generic;
using System.Data;

namespace blCnhSystem
{
    /// <summary>
    /// Business control for package item prices, read by item, by package or all together.
    /// </summary>
    public class PacotesItensValoresControl : ControlMaster
    {
        // Parte Métodos
        #region Construtores
        public PacotesItensValoresControl()
        { 
        }
        #endregion

        #region Metodos
        public List<PacotesItensValores> GetPacotesItensValores() 
        {
            List<PacotesItensValores> result = new List<PacotesItensValores>();
            // Reads are static calls on dbPacotesItensValores, so they do not go through the objDB
            // instance that SetTipoObjDB assigns.
            DataTable DT = dbPacotesItensValores.dbGetPacotesItensValores();
            for (int i = 0; i < DT.Rows.Count; i++)
            {
                PacotesItensValores PctItVal = new PacotesItensValores();
                // The parsed object replaces the empty one created on the line above.
                PctItVal = (PacotesItensValores)ParseSingleRowDataTable(DT.Rows[i]);
                result.Add(PctItVal);
            }
            return result;
        }
        /// <summary>
        /// Returns only the first price row for the item, or an empty one with key 0 when there is
        /// none.
        /// </summary>
        public PacotesItensValores GetPacotesItensValoresByPacotesItens(int id_pacotes_itens)
        {
            DataTable DT = dbPacotesItensValores.dbGetPacotesItensValoresByPacotesItens(id_pacotes_itens);
            if (DT.Rows.Count > 0)
            {
                // Only row 0 is parsed, so a second price row for the same item is silently
                // ignored.
                return (PacotesItensValores)ParseSingleRowDataTable(DT.Rows[0]);                
            }
            return new PacotesItensValores();
        }
        
        public List<PacotesItensValores> GetPacotesItensValoresByIdPacotes(int id_pacotes) 
        {
            List<PacotesItensValores> result = new List<PacotesItensValores>();
            // This runs the same query as the dictionary method below, but it keeps every row, so
            // an item with several prices shows up several times, in the DataTable's row order.
            DataTable DT = dbPacotesItensValores.dbGetPacotesItensValoresByIdPacotes(id_pacotes);
            for (int i = 0; i < DT.Rows.Count; i++)
            {
                PacotesItensValores PctItVal = new PacotesItensValores();
                PctItVal = (PacotesItensValores)ParseSingleRowDataTable(DT.Rows[i]);
                result.Add(PctItVal);
            }
            return result;
        }
        /// <summary>
        /// Keyed by package item id; when an item has several price rows, only the first one is
        /// kept.
        /// </summary>
        public Dictionary<int, PacotesItensValores> GetPacotesItensValoresByIdPacotesDicPctIt(int id_pacotes)
        {
            Dictionary<int, PacotesItensValores> result = new Dictionary<int, PacotesItensValores>();
            DataTable DT = dbPacotesItensValores.dbGetPacotesItensValoresByIdPacotes(id_pacotes);
            for (int i = 0; i < DT.Rows.Count; i++)
            {
                PacotesItensValores PctItVal = new PacotesItensValores();
                PctItVal = (PacotesItensValores)ParseSingleRowDataTable(DT.Rows[i]);
                // Without this check, Dictionary.Add would throw on a repeated item id. For
                // example, rows for item 7 with values 10 and then 12 keep only the first one, 10.
                if (!result.ContainsKey(PctItVal.IDPacotesItens))
                    result.Add(PctItVal.IDPacotesItens, PctItVal);
            }
            return result;
        }
        #endregion

        #region Virtuais
        /// <summary>
        /// Unparsed fields fall back to whatever Util.Util.Parse* returns, not an error.
        /// </summary>
        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            if (dr != null)
            {
                // Valor is parsed as a double, and the package id is read straight from this row,
                // not taken from the item row.
                busMaster bus = new PacotesItensValores
                {
                    IDPacotesItensValores = Util.Util.ParseInt(dr["id_pacotes_itens_valores"]),
                    IDPacotesItens = Util.Util.ParseInt(dr["id_pacotes_itens"]),
                    IDPacotes = Util.Util.ParseInt(dr["id_pacotes"]),
                    IDUsuarios = Util.Util.ParseInt(dr["id_usuarios"]),
                    DataBase = Util.Util.ParseDateTime(dr["data_base"]),
                    Valor = Util.Util.ParseDouble(dr["valor"]),
                    DataHoraCadastro = Util.Util.ParseDateTime(dr["data_hora_cadastro"])
                };
                return bus;
            }
            return null;
        }
        public override void SetTipoBean()
        {
            base.TipoBean = typeof(PacotesItensValores);
        }
        public override void SetTipoObjDB()
        {
            base.objDB = new dbPacotesItensValores();
        }
        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {            
            // No reactivation checks apply to price rows, so an empty list is returned.
            return new List<VerificacacaoReativacao>();
        }
        public override void PopulaValidacoes(busMaster obj)
        {
            // A new empty list is made on every call, which clears earlier errors and never
            // reports any.
            obj.Validacoes = new List<Validacao>();
        }
        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = string.Empty;
            // Mensagem was just set to empty, so this comparison is always true.
            return Mensagem == string.Empty;
        }
        #endregion
    }
}
