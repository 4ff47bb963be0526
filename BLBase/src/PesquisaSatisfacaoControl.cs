/*
 * Links the empty PesquisaSatisfacao object to the dbPesquisaSatisfacao database class through the
 * ControlMaster hooks. Every row parse and every lookup by key returns a new PesquisaSatisfacao,
 * whatever the input. No validations are added, deletion is allowed and the reactivation check
 * list is empty.
 */
using System.Collections.Generic;
using System.Data;
using dbBase;
using Util;
using System.Windows.Forms;

namespace BLBase
{
    public class PesquisaSatisfacaoControl : ControlMaster
    {


        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            return new PesquisaSatisfacao();
        }

        public override busMaster getById(object[] args)
        {
            return new PesquisaSatisfacao();
        }
  

        public override void SetTipoBean()
        {
            this.TipoBean = typeof(PesquisaSatisfacao);
        }

        public override void SetTipoObjDB()
        {
            this.objDB = new dbBase.dbPesquisaSatisfacao();
        }

        public override void PopulaValidacoes(busMaster obj)
        {
        }

        /// <summary>
        /// Mensagem is set to empty just before the comparison, so this always returns true.
        /// </summary>
        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = string.Empty;

            return Mensagem == string.Empty;
         }

        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<VerificacacaoReativacao>();
        }
    }
}
