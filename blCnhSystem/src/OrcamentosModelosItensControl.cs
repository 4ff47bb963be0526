/*
 * Loads and persists the item lines of budget templates. Rows from dbOrcamentosModelosItens are
 * mapped one by one into OrcamentosModelosItens, either for all lines or for the lines of one
 * template. OrcamentosModelosControl.AcertaItens uses the per-template read, together with the
 * inherited write and delete, to keep them in step with a template's item values. No validation
 * rule applies to a line, and deletion is never refused.
 */
using BLBase;
using dbCnhSystem;
using System.Collections.Generic;
using System.Data;
using Util;

namespace blCnhSystem
{
    public class OrcamentosModelosItensControl : ControlMaster
    {
        public OrcamentosModelosItensControl() { }

        public List<OrcamentosModelosItens> GetOrcamentosModelosItens()
        {
            return ParseListDataTable<OrcamentosModelosItens>(dbOrcamentosModelosItens.dbGetOrcamentosModelosItens());
        }

        /// <summary>
        /// Returns an empty list when the template has no stored lines; each row goes through
        /// ParseSingleRowDataTable and keeps the table's row order.
        /// </summary>
        public List<OrcamentosModelosItens> GetOrcamentosItensByIdOrcamentosModelos(int id_orcamentos_modelos)
        {
            List<OrcamentosModelosItens> lstRetorno = new List<OrcamentosModelosItens>();
            DataTable dtRetorno = dbOrcamentosModelosItens.dbGetOrcamentosItensByIdOrcamentosModelos(id_orcamentos_modelos);
            for (int i = 0; i < dtRetorno.Rows.Count; i++)
            {
                OrcamentosModelosItens oi = new OrcamentosModelosItens();
                oi = (OrcamentosModelosItens)ParseSingleRowDataTable(dtRetorno.Rows[i]);
                lstRetorno.Add(oi);
            }
            return lstRetorno;
        }

        /// <summary>
        /// Returns null only for a null row; the DataRow indexer throws if any of the ten columns
        /// read here is absent from the result.
        /// </summary>
        public override busMaster ParseSingleRowDataTable(System.Data.DataRow dr)
        {
            if (dr != null)
            {
                return new OrcamentosModelosItens()
                {
                    IDOrcamentosModelosItens = Util.Util.ParseInt(dr["id_orcamentos_modelos_itens"]),
                    IDOrcamentosModelos = Util.Util.ParseInt(dr["id_orcamentos_modelos"]),
                    IDUsuarios = Util.Util.ParseInt(dr["id_usuarios"]),
                    IDPacotes = Util.Util.ParseInt(dr["id_pacotes"]),
                    IDItens = Util.Util.ParseInt(dr["id_itens"]),
                    Quantidade = Util.Util.ParseDouble(dr["quantidade"]),
                    ValorUnitario = Util.Util.ParseDouble(dr["valor_unitario"]),
                    ValorTotal = Util.Util.ParseDouble(dr["valor_total"]),
                    Desconto = Util.Util.ParseDouble(dr["desconto"]),
                    IdPacotesItens = Util.Util.ParseInt(dr["id_pacotes_itens"])
                };
            }
            return null;
        }

        public override void SetTipoBean()
        {
            TipoBean = typeof(OrcamentosModelosItens);
        }

        public override void SetTipoObjDB()
        {
            objDB = new dbOrcamentosModelosItens();
        }

        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<VerificacacaoReativacao>();
        }

        /// <summary>
        /// The list stays empty, so every item line passes validation.
        /// </summary>
        public override void PopulaValidacoes(busMaster obj)
        {
            List<Validacao> val = new List<Validacao>();
            obj.Validacoes = val;
        }

        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            // Deletion is always allowed with an empty message.
            Mensagem = string.Empty;
            if (Mensagem == string.Empty)
                return true;
            else
                return false;
        }
    }
}
