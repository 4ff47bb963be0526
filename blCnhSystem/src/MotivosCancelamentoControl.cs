/*
 * Reads MotivosCancelamento rows through dbMotivosCancelamento and turns each one into a
 * MotivosCancelamento object. The list method passes every row to ParseSingleRowDataTable. The
 * overrides supply the base class with the bean type and data object, require a description, allow
 * every delete and define no reactivation checks.
 */
using System;
using System.Collections.Generic;
using dbCnhSystem;
using BLBase;
using System.Data;
using Util;

namespace blCnhSystem
{
    public class MotivosCancelamentoControl : ControlMaster
    {
        public MotivosCancelamentoControl()
        {
           
        }

        public List<MotivosCancelamento> GetMotivosCancelamento()
        {
            List<MotivosCancelamento> retorno = new List<MotivosCancelamento>();
            DataTable dt = dbMotivosCancelamento.dbGetMotivosCancelamento();

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                MotivosCancelamento MotivosCancelamento = new MotivosCancelamento();
                // The object created just above is replaced by the parsed one.
                MotivosCancelamento = (MotivosCancelamento)ParseSingleRowDataTable(dt.Rows[i]);
                retorno.Add(MotivosCancelamento);
            }

            return retorno;

        }

        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {

            if (dr != null)
            {
                return new MotivosCancelamento
                {
                    IDMotivosCancelamento = Util.Util.ParseInt(dr["id_motivos_cancelamento"]),
                    Descricao = Util.Util.ParseString(dr["descricao"]),
                    Situacao = Util.Util.ParseChar(dr["situacao"])
                };
            }
            else
            {
                return null;
            }

        }

        public override void SetTipoBean()
        {
            TipoBean = typeof(MotivosCancelamento);
        }

        public override void SetTipoObjDB()
        {
            objDB = new dbMotivosCancelamento();
        }
        
        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<VerificacacaoReativacao>();

        }
        /// <summary>
        /// Validacoes is rebuilt on each call, so only errors from the latest check remain.
        /// </summary>
        public override void PopulaValidacoes(busMaster obj)
        {
            obj.Validacoes = new List<Validacao>();

            string CampoObrigatorio = "Campo obrigatório";

            
            // IsNullOrEmpty flags null and "" alike; whitespace-only text still passes.
            if (String.IsNullOrEmpty(((MotivosCancelamento)obj).Descricao))
            {
                obj.Validacoes.Add(new Validacao("Descricao", CampoObrigatorio));
            }
        }
        /// <summary>
        /// Returns true with no checks, so deletion is never blocked here.
        /// </summary>
        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = string.Empty;            

            return true;
        }
    }
}
