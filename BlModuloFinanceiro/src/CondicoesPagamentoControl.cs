/*
 * Turns payment-condition rows from dbCondicoesPagamento into CondicoesPagamento objects, each
 * carrying its parcelas loaded through ParcelaCondicoesPagamentoControl, and keeps those parcelas
 * in step when a condition is saved or removed. write saves the condition through the base class,
 * then deletes stored parcelas that ParcelaComparer cannot find in the object's list, and writes
 * the remaining list under the new key. isValidDelete gathers messages from the delegates
 * registered in VariaveisFinanceiro and refuses the condition configured as the default. When
 * neither blocks, it deletes the parcelas itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using dbModuloFinanceiro;
using BLBase;
using MenuBase;
using Util;

namespace BlModuloFinanceiro
{
    /// <summary>
    /// Classe de gerenciamento do objeto busCondicoesPagamento
    /// </summary>
    public class CondicoesPagamentoControl: ControlMaster
    {
        /// <summary>
        /// Método responsável por retornar uma coleção da condição de pagamento
        /// </summary>
        /// <returns>lista de Condição de Pagamento</returns>
        public List<CondicoesPagamento> GetCondicoesPagamento()
        {
            List<CondicoesPagamento> lstCondicoesPagamento = new List<CondicoesPagamento>();
            DataTable Ds = dbCondicoesPagamento.dbGetCondicoesPagamento();
            // An empty table gives an empty list; each row's parse also runs its own parcelas
            // query, so N conditions cost N+1 lookups.
            for (int i = 0; i < Ds.Rows.Count; i++)
            {
                CondicoesPagamento pCondicoesPagamento = new CondicoesPagamento();
                pCondicoesPagamento = (CondicoesPagamento)ParseSingleRowDataTable(Ds.Rows[i]);
                lstCondicoesPagamento.Add(pCondicoesPagamento);
            }

            return lstCondicoesPagamento;
        }

        /// <summary>
        /// Gets the condicoes pagamento by selected.
        /// </summary>
        /// <returns></returns>
        public CondicoesPagamento GetCondicoesPagamentoByStatus()
        {
            CondicoesPagamento oCondicoesPagamento = new CondicoesPagamento();
            // Only the first row of the default query is used; with no rows the freshly
            // constructed object is returned, never null.
            DataTable Ds = dbCondicoesPagamento.dbGetPadrao();
            if (Ds.Rows.Count > 0)
                oCondicoesPagamento = (CondicoesPagamento)ParseSingleRowDataTable(Ds.Rows[0]);

            return oCondicoesPagamento;
        }

        /// <summary>
        /// Serializa DataRow em CondicoesPagamento
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            // A null row yields null instead of an empty condition.
            if (dr != null)
            {
                // The id_condicoes_pagamento column is read twice, once for the key and once to
                // load this condition's parcelas, so every parsed row costs a parcelas query.
                busMaster mysql = new CondicoesPagamento
                {
                    IDCondicoesPagamento = Util.Util.ParseInt(dr["id_condicoes_pagamento"]),
                    Descricao = Util.Util.ParseString(dr["descricao"]),
                    Parcelas = Util.Util.ParseInt(dr["parcelas"]),
                    Padrao = Util.Util.ParseString(dr["padrao"]),
                    lstParcelas = new ParcelaCondicoesPagamentoControl().GetParcelaCondicoesPagamentoByIdCondPagto(Util.Util.ParseInt(dr["id_condicoes_pagamento"]))
                };

                return mysql;
            }

            return null;
        }

        /// <summary>
        /// Define tipo de Classe busCondicoesPagamento
        /// </summary>
        public override void SetTipoBean()
        {
            this.TipoBean = typeof(CondicoesPagamento);
        }

        /// <summary>
        /// Define tipode Clase dbCondicoesPagamento
        /// </summary>
        public override void SetTipoObjDB()
        {
            objDB = new dbCondicoesPagamento();
        }

        /// <summary>
        /// Método responsável por retornar o Condicoes de Pagamento via ID
        /// </summary>
        /// <param name="args">ID da Condicoes de Pagamento</param>
        /// <returns>Classe busCondicoesPagamento preenchida</returns>
        public override busMaster getById(params object[] args)
        {
            // The first argument is unboxed to int, so an empty array throws
            // IndexOutOfRangeException and a boxed non-int value such as a long throws
            // InvalidCastException.
            return getById((int)args[0]);
        }

        public override int write(busMaster obj)
        {
            // A zero result is treated as a failed save, and the parcelas are then left untouched.
            int cod = base.write(obj);
            if (cod != 0)
            {
                ParcelaCondicoesPagamentoControl paracontrol = new ParcelaCondicoesPagamentoControl();

                List<ParcelaCondicoesPagamento> banco = paracontrol.GetParcelaCondicoesPagamentoByIdCondPagto(cod);
                CondicoesPagamento myConvenio = (CondicoesPagamento)obj;
                List<ParcelaCondicoesPagamento> resultado = new List<ParcelaCondicoesPagamento>();
                // Except keeps the stored parcelas that ParcelaComparer finds nowhere in the
                // object's list and drops duplicates; for example, stored parcelas A, B and C
                // against a list matching B and C leaves only A to delete.
                resultado.AddRange(banco.Except(((CondicoesPagamento)obj).lstParcelas, new ParcelaComparer()));

                 string sMessageOut;
                foreach (ParcelaCondicoesPagamento item in resultado)
                {
                    // Delete messages are discarded, so a refused deletion does not stop the rest
                    // of the save.
                    paracontrol.delete(item, out sMessageOut);
                }
                // Reverse works in place, so the caller's lstParcelas stays in reversed order
                // after write returns.
                myConvenio.lstParcelas.Reverse();
                foreach (ParcelaCondicoesPagamento parcela in (myConvenio.lstParcelas))
                {
                    // Stamping the saved key links each parcela to this condition, including
                    // parcelas built before the condition had an ID.
                    parcela.IDCondicoesPagamento = cod;
                    paracontrol.write(parcela);
                }
            }
            return cod;
        }

        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<VerificacacaoReativacao>();
        }

        public override void PopulaValidacoes(busMaster obj)
        {
            // The list is replaced on every call, so results from earlier calls never accumulate.
            obj.Validacoes = new List<Validacao>();

            CondicoesPagamento record = (CondicoesPagamento)obj;

            if (string.IsNullOrEmpty(record.Descricao))
                obj.Validacoes.Add(new Validacao("descricao", "Campo obrigatório"));
            // The check reads the Parcelas count field, not lstParcelas, so a condition with
            // Parcelas above zero passes even when its list is empty.
            if (record.Parcelas == 0)
                obj.Validacoes.Add(new Validacao("parcelas", "É necessário adicionar ao menos uma parcela"));
        }

        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = string.Empty;

            string sMsg;

            if (VariaveisFinanceiro.lstFuncoesisValidDelCondicoesPag != null)
            {
                foreach (delIsValidFunction metodo in VariaveisFinanceiro.lstFuncoesisValidDelCondicoesPag)
                {
                    // A check blocks the delete only when it returns false with a non-empty
                    // message; messages from several checks are joined with no separator.
                    if (!metodo(obj.GetPK(), out sMsg))
                    {
                        if (!string.IsNullOrEmpty(sMsg))
                            Mensagem += sMsg;
                    }
                }
            }

            // A parameter value of 0 is treated as no default condition configured.
            int iPadrao = Util.Util.ParseInt(VariaveisFinanceiro.GetValorParametro("ID_CONDICAO_PAGAMENTO_PADRAO", MenuBase.VariaveisSistema.IdUsuarios));
            if (Mensagem != string.Empty)
            {
                Mensagem = "Imposível excluir.\r\n" + Mensagem;
            }
            else if (iPadrao == 0 || obj.GetPK() != iPadrao)
            {
                // Parcelas are deleted here, during validation, only when no check objected and
                // this is not the default condition.
                ParcelaCondicoesPagamentoControl control = new ParcelaCondicoesPagamentoControl();

                List<ParcelaCondicoesPagamento> parcelas = control.GetParcelaCondicoesPagamentoByIdCondPagto(obj.GetPK());
                string sOut;
                foreach (ParcelaCondicoesPagamento p in parcelas)
                {
                    control.delete(p, out sOut);
                }
            }

            if (iPadrao != 0)
            {
                // Example: with the parameter set to 5 and no delegate messages, deleting the
                // condition with key 5 yields "Impossível excluir." followed by the parameter
                // message, returns false and keeps its parcelas.
                if (obj.GetPK() == iPadrao)
                {
                    if (Mensagem == string.Empty)
                        Mensagem += "Impossível excluir.\r\n";
                    Mensagem += "Utilizada no parâmetro: Condição de pagamento padrão";
                }
            }

            // True only when no delegate supplied a message and the condition is not the
            // configured default.
            return Mensagem == string.Empty;
        }

        /// <summary>
        /// Método responsável por deletar condições de pagamento
        /// e parcelas de uma determinada condição de pagto
        /// </summary>
        /// <param name="_id_condicoes_pagamento">pk para deletar</param>
            public void Delete(int _id_condicoes_pagamento)
            {
                // Deletes without calling isValidDelete, removing every parcela before the
                // condition row itself; deletion messages are ignored.
                ParcelaCondicoesPagamentoControl parcelasControl = new ParcelaCondicoesPagamentoControl();
                string sOut;
                List<ParcelaCondicoesPagamento> lstParcelasCondPagtoDelete =
                    parcelasControl.GetParcelaCondicoesPagamentoByIdCondPagto(_id_condicoes_pagamento);
                
                foreach (ParcelaCondicoesPagamento oParcelaCondPagtoItem in lstParcelasCondPagtoDelete)
                {
                    parcelasControl.delete(oParcelaCondPagtoItem, out sOut);
                }
                dbCondicoesPagamento oDbCondPagamento = new dbCondicoesPagamento();
                oDbCondPagamento.dbDelete(_id_condicoes_pagamento);
            }

        /// <summary>
        /// Método responsável por atualizar o campo padrao para N
        /// onde o id_condicoes_pagamento é diferente do informado
        /// </summary>
        /// <param name="_id_condicoes_pagamento">id que não será atualizado</param>
            public void AtualizarPadraoParaSById(int _id_condicoes_pagamento)
            {
                // Passes the ID straight to the data layer; no check is made here that the
                // condition exists.
                dbCondicoesPagamento dbCondPagto = new dbCondicoesPagamento();
                dbCondPagto.dbAtualizarPadraoParaSById(_id_condicoes_pagamento);
            }
        }
}
