/*
 * Loads Boleto records from the boleto table through static dbBoleto methods and maps each DataRow
 * onto a Boleto, reading the bar-code and logo columns as PNG images via ImgMngr. It also offers a
 * static call that empties the whole table. Reactivation checks, validations and delete
 * restrictions are left empty.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BLBase;
using Util;
using CsLibImag;
using dbModuloFinanceiro;

namespace BlModuloFinanceiro
{
    public class BoletoControl : ControlMaster
    {
        public BoletoControl() { }

        #region Métodos

        /// <summary>
        /// Returns one Boleto per table row, in table order. An empty table gives an empty list.
        /// </summary>
        public List<Boleto> GetBoleto()
        {
            List<Boleto> lst = new List<Boleto>();
            DataTable dt = dbBoleto.dbGetBoleto();

            // Para cada linha na tabela, adiciona uma entidade
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                Boleto Entidade = new Boleto();
                Entidade = (Boleto)this.ParseSingleRowDataTable(dt.Rows[i]);
                lst.Add(Entidade);
            }
            return lst;
        }

        /// <summary>
        /// Static, so it needs no instance, and it does not go through isValidDelete. It removes
        /// every row of the table in one call.
        /// </summary>
        public static void DeletaTodos()
        {
            dbBoleto.dbDeleteTodaTabela();
        }

        /// <summary>
        /// Column names map one to one onto Boleto properties. The two image columns are passed as
        /// raw objects to ImgMngr.ParseImagePNG. A null row returns null.
        /// </summary>
        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            if (dr != null) {
            Boleto b = new Boleto() 
            {
                IDBoleto = Util.Util.ParseInt(dr["id_boleto"]),
                CedenteNome = Util.Util.ParseString(dr["cedente_nome"]),
                LinhaDigitavel = Util.Util.ParseString(dr["linha_digitavel"]),
                AgenciaCedente = Util.Util.ParseString(dr["agencia_cedente"]),
                NumeroDocumento = Util.Util.ParseString(dr["numero_documento"]),
                Inscricao = Util.Util.ParseString(dr["inscricao"]),
                Vencimento = Util.Util.ParseDateTime(dr["vencimento"]),
                ValorDocumento = Util.Util.ParseDouble(dr["valor_documento"]),
                Carteira = Util.Util.ParseString(dr["carteira"]),
                CodigoBarras = ImgMngr.ParseImagePNG(dr["codigo_barras"]),
                NossoNumero = Util.Util.ParseString(dr["nosso_numero"]),
                Desconto = Util.Util.ParseDouble(dr["desconto"]),
                OutrasDeducoes = Util.Util.ParseDouble(dr["outras_deducoes"]),
                MoraMulta = Util.Util.ParseDouble(dr["mora_multa"]),
                OutrosAcrescimos = Util.Util.ParseDouble(dr["outros_acrescimos"]),
                ValorCobrado = Util.Util.ParseDouble(dr["valor_cobrado"]),
                SacadoNome = Util.Util.ParseString(dr["sacado_nome"]),
                SacadoInscricao = Util.Util.ParseString(dr["sacado_inscricao"]),
                SacadoEndereco = Util.Util.ParseString(dr["sacado_endereco"]),
                Instrucoes1 = Util.Util.ParseString(dr["instrucoes1"]),
                Instrucoes2 = Util.Util.ParseString(dr["instrucoes2"]),
                Instrucoes3 = Util.Util.ParseString(dr["instrucoes3"]),
                Logotipo = ImgMngr.ParseImagePNG(dr["logotipo"]),
                CodigoBanco = Util.Util.ParseString(dr["codigo_banco"]),
                LocalPagamento = Util.Util.ParseString(dr["local_pagamento"])         
                };

                return b;
            }
            return null; //Registro nao encontrado
        }

        public override void SetTipoBean()
        {
            TipoBean = typeof(Boleto);
        }

        public override void SetTipoObjDB()
        {
            objDB = new dbBoleto();
        }


        #region MetodosNaoUtilizados 

        /// <summary>
        /// No reactivation checks or field validations apply, and isValidDelete always reports
        /// success with an empty message.
        /// </summary>
        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<VerificacacaoReativacao>();
        }

        public override void PopulaValidacoes(busMaster obj)
        {
            obj.Validacoes = new List<Validacao>();
        }

        public override bool isValidDelete(busMaster obj, out String Mensagem)
        {
            Mensagem = string.Empty;
            return Mensagem == string.Empty;
        }

        #endregion
    }
}
#endregion 
