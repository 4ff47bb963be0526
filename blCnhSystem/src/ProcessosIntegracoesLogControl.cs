/*
 * Loads ProcessosIntegracoesLog rows and maps them column by column. The list comes from the base
 * ParseListDataTable applied to the static query's table. The other overrides bind the entity type
 * and data object, add no validations, report no reactivation checks and allow every delete.
 */
using System;
using System.Collections.Generic;

namespace blCnhSystem
{
    public class ProcessosIntegracoesLogControl : BLBase.ControlMaster
    {
      

        public ProcessosIntegracoesLogControl() : base() { }
       

        public List<ProcessosIntegracoesLog> GetProcessosIntegracoesLog()
        {
            return ParseListDataTable<ProcessosIntegracoesLog>(dbCnhSystem.dbProcessosIntegracoesLog.dbGetProcessosIntegracoesLog());
        }

         /// <summary>
         /// A null row yields null. Sucesso is read with ParseChar and the two XML columns with
         /// ParseString, so the payloads are kept as plain text in the entity.
         /// </summary>
         public override BLBase.busMaster ParseSingleRowDataTable(System.Data.DataRow dr)
        {
            BLBase.busMaster objRetorno = null;

            if (dr != null)
            {
                objRetorno = new ProcessosIntegracoesLog
                {
                   IDProcessosIntegracoesLog = Util.Util.ParseInt(dr["id_processos_integracoes_log"]),
                   IDProcessos = Util.Util.ParseInt(dr["id_processos"]),
                   CodOperacaoIntegracao = Util.Util.ParseString(dr["cod_operacao_integracao"]),
                   Sucesso = Util.Util.ParseChar(dr["sucesso"]),
                   IDOperadores = Util.Util.ParseInt(dr["id_operadores"]),
                   XmlEnvio = Util.Util.ParseString(dr["xml_envio"]),
                   XmlRetorno = Util.Util.ParseString(dr["xml_retorno"]),
                };
            }

            return objRetorno;
        }

        public override void SetTipoBean()
        {
            base.TipoBean = typeof(ProcessosIntegracoesLog);
        }

        public override void SetTipoObjDB()
        {
            objDB = new dbCnhSystem.dbProcessosIntegracoesLog();
        }

        public override BLBase.busMaster getById(object[] args)
        {
            throw new NotImplementedException();
        }

        public override List<BLBase.VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<BLBase.VerificacacaoReativacao>();
        }

        public override void PopulaValidacoes(BLBase.busMaster obj)
        {
            obj.Validacoes = new List<BLBase.Validacao>();
        }
    
        /// <summary>
        /// Deletion is never refused: the message is left empty, so the comparison is always true.
        /// </summary>
        public override bool isValidDelete(BLBase.busMaster obj, out string Mensagem)
        {
            Mensagem = string.Empty;
            return Mensagem == string.Empty;
        }

    }
}
