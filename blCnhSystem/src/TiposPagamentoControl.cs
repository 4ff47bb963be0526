/*
 * Controller that maps payment-type rows to TiposPagamento objects for the base flow. It supplies
 * the bean type and data object, an integer getById, and a validation that requires Descricao.
 * isValidDelete never blocks a deletion, and there are no reactivation checks.
 */
using System.Collections.Generic;
using BLBase;
using dbCnhSystem;
using System.Data;
using Serializacao;
using Serializacao.io;
using Util;
using MenuBase;
using Dialogos;

namespace blCnhSystem
{
    public class TiposPagamentoControl : ControlMaster
    {
        public TiposPagamentoControl()
        { }

        /// <summary>
        /// Maps every row from the static dbGetTiposPagamento query in order, and an empty table
        /// gives an empty list.
        /// </summary>
        public List<TiposPagamento> GetTiposPagamento()
        {
            List<TiposPagamento> tiposPagamentos = new List<TiposPagamento>();

            DataTable dtTiposPagamentos = dbTiposPagamento.dbGetTiposPagamento();

            for (int i = 0; i < dtTiposPagamentos.Rows.Count; i++)
            {
                TiposPagamento oTiposPagamento = new TiposPagamento();
                oTiposPagamento = (TiposPagamento)ParseSingleRowDataTable(dtTiposPagamentos.Rows[i]);
                tiposPagamentos.Add(oTiposPagamento);
            }

            return tiposPagamentos;
        }

        /// <summary>
        /// A null row gives null. Only the id, description and situation columns are read.
        /// </summary>
        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            if (dr != null)
                return new TiposPagamento
                {
                    IDTiposPagamento = dr["id_tipos_pagamento"].ParseInt(),
                    Descricao = dr["descricao"].ParseString(),
                    Situacao = dr["situacao"].ParseChar()
                };

            return null;
        }

        public override void SetTipoBean()
        {
            TipoBean = typeof(TiposPagamento);
        }

        public override void SetTipoObjDB()
        {
            objDB = new dbTiposPagamento();
        }


        /// <summary>
        /// Unboxes args[0] as an int for the integer overload. An empty array or a differently
        /// boxed type throws.
        /// </summary>
        public override busMaster getById(object[] args)
        {
            return (getById((int)args[0]));
        }

        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<VerificacacaoReativacao>();
        }

        /// <summary>
        /// Replaces the list on each call. Only a null or empty Descricao is flagged.
        /// </summary>
        public override void PopulaValidacoes(busMaster obj)
        {
            obj.Validacoes = new List<Validacao>();

            string msgErro = "Campo obrigatório";

            if (string.IsNullOrEmpty(((TiposPagamento)obj).Descricao))
                obj.Validacoes.Add(new Validacao("Descricao", msgErro));
        }

        /// <summary>
        /// Always allows deletion with an empty message, whatever the object.
        /// </summary>
        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = string.Empty;
            return true;
        }
    }
}
