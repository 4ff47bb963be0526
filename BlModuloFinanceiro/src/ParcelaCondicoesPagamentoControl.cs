/*
 * Loads payment-condition installments from the database layer and turns each DataTable row into a
 * ParcelaCondicoesPagamento, either for every condition or for one condition ID.
 * ParseSingleRowDataTable is the single mapping point for both list methods. The ControlMaster
 * overrides declare the entity and database types and switch off field validation, reactivation
 * checks and delete blocking.
 */
using System.Data;
using System.Collections.Generic;
using BLBase;
using dbModuloFinanceiro;
using Util;

namespace BlModuloFinanceiro
{
    public class ParcelaCondicoesPagamentoControl : ControlMaster
    {
        public ParcelaCondicoesPagamentoControl() { }

        public List<ParcelaCondicoesPagamento> GetParcelaCondicoesPagamento()
        {
            List<ParcelaCondicoesPagamento> Lista = new List<ParcelaCondicoesPagamento>();
            DataTable table = dbParcelaCondicoesPagamento.dbGetParcelaCondicoesPagamento();

            for (int i = 0; i < table.Rows.Count; i++)
            {
                ParcelaCondicoesPagamento Item = new ParcelaCondicoesPagamento();
                Item = (ParcelaCondicoesPagamento)ParseSingleRowDataTable(table.Rows[i]);
                Lista.Add(Item);
            }
            return Lista;
        }

        public List<ParcelaCondicoesPagamento> GetParcelaCondicoesPagamentoByIdCondPagto(int id_condicoes_pagamento)
        {
            List<ParcelaCondicoesPagamento> Lista = new List<ParcelaCondicoesPagamento>();
            // Returns only the installments whose id_condicoes_pagamento matches, kept in the row
            // order of the returned table.
            DataTable table = dbParcelaCondicoesPagamento.dbGetParcelaCondicoesPagamentoByIdCondPagto(id_condicoes_pagamento);

            for (int i = 0; i < table.Rows.Count; i++)
            {
                ParcelaCondicoesPagamento Item = new ParcelaCondicoesPagamento();
                Item = (ParcelaCondicoesPagamento)ParseSingleRowDataTable(table.Rows[i]);
                Lista.Add(Item);
            }
            return Lista;
        }

        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            // Each column is read by its snake_case name through Util.ParseInt, so a renamed
            // column fails here; a null row yields null instead of an instance.
            return (dr != null) ?
            new ParcelaCondicoesPagamento
            {
                IDParcelaCondicoesPagamento = Util.Util.ParseInt(dr["id_parcela_condicoes_pagamento"]),
                IDCondicoesPagamento = Util.Util.ParseInt(dr["id_condicoes_pagamento"]),
                NumeroParcela = Util.Util.ParseInt(dr["numero_parcela"]),
                QuantidadeDias = Util.Util.ParseInt(dr["quantidade_dias"]),
            } : null;
        }

        public override void SetTipoBean()
        {
            TipoBean = typeof(ParcelaCondicoesPagamento);
        }

        public override void SetTipoObjDB()
        {
            objDB = new dbParcelaCondicoesPagamento();
        }

        /// <summary>
        /// args[0] must be a boxed int; any other type throws InvalidCastException before the int
        /// overload of getById is reached.
        /// </summary>
        public override busMaster getById(object[] args)
        {
            return getById((int)args[0]);
        }
        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<VerificacacaoReativacao>();
        }


        public override void PopulaValidacoes(busMaster obj)
        {
            obj.Validacoes = new List<Validacao>();
        }

        /// <summary>
        /// Deletion is never refused: the message is set empty, so the comparison always returns
        /// true.
        /// </summary>
        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = string.Empty;
            return Mensagem == string.Empty;
        }
    }
}
