/*
 * Loads EntregaOrcamentos entities from dbEntregaOrcamentos and maps each DataRow into an object
 * through ParseSingleRowDataTable. The other ControlMaster overrides fix the entity and
 * data-access types, add no validations or reactivation checks, and approve every delete.
 */
using System;
using System.Collections.Generic;
using BLBase;
using System.Data;
using System.Data.SqlClient;

using dbCnhSystem;

using Util;

namespace blCnhSystem
{
    public class EntregaOrcamentosControl : ControlMaster
    {
        #region Construtor
        public EntregaOrcamentosControl() { 
        }
        #endregion
        #region Metodos
        /// <summary>
        /// Returns one object per row in query order, or an empty list when the table has no rows.
        /// </summary>
        public List<EntregaOrcamentos> GetEntregaOrcamentos(){
            List<EntregaOrcamentos> lstEntregaOrcamentos= new List<EntregaOrcamentos>();
            System.Data.DataTable dPre = dbEntregaOrcamentos.dbGetEntregaOrcamentos();
            for (int i = 0; i < dPre.Rows.Count; i++) {
                EntregaOrcamentos c = new EntregaOrcamentos();
                c = (EntregaOrcamentos)ParseSingleRowDataTable(dPre.Rows[i]);
                lstEntregaOrcamentos.Add(c);
            }
            return lstEntregaOrcamentos;
        }
        #endregion
        #region Regras de negocio

        #endregion
        #region Implementacoes Obrigatorias
        /// <summary>
        /// Reads four columns, converting tipo with ParseChar and data_hora_entrega with
        /// ParseDateTime. A column missing from the row makes the indexer throw, and a null row
        /// yields null.
        /// </summary>
        public override busMaster ParseSingleRowDataTable(DataRow dr) {
            if (dr != null) {
                return new EntregaOrcamentos(){
                    IDEntregaOrcamentos = Util.Util.ParseInt(dr["id_entrega_orcamentos"]),
			        IDOrcamentos = Util.Util.ParseInt(dr["id_orcamentos"]),
			        DataHoraEntrega = Util.Util.ParseDateTime(dr["data_hora_entrega"]),
			        Tipo = Util.Util.ParseChar(dr["tipo"]),
                };
            } else {
                return null;
            }
        }
        public override void SetTipoBean() {
            this.TipoBean = typeof(EntregaOrcamentos);
        }
        public override void SetTipoObjDB() {
            objDB = new dbEntregaOrcamentos();
        }
        public override busMaster getById(object[] args) {
            throw new NotImplementedException();
        }
        public override List<VerificacacaoReativacao> GetVerificacoesReativacao() {
            return new List<VerificacacaoReativacao>();
        }
		/// <summary>
		/// No validations are defined, so the list is always empty.
		/// </summary>
		public override void PopulaValidacoes(busMaster obj){
            obj.Validacoes = new List<Validacao>();
    	}
		/// <summary>
		/// Mensagem is set to empty just before the comparison, so the method always returns true.
		/// </summary>
		public override bool isValidDelete(BLBase.busMaster obj, out string Mensagem){
            Mensagem = string.Empty;
            return Mensagem == string.Empty;
        }
        #endregion
    }
}
