/*
 * Loads alert rows through the static calls of dbAlertas and turns each DataRow into an Alertas
 * via ParseSingleRowDataTable, which both the list and the by-type lookup reuse. The ControlMaster
 * overrides bind this control to the Alertas type and a dbAlertas instance. They declare no
 * validations and no reactivation checks, and they allow every delete.
 */
namespace blCnhSystem
{
    using BLBase;
    using dbCnhSystem;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using Util;

    public class AlertasControl : ControlMaster
    {
        public AlertasControl() { }

        #region get alertas

        /// <summary>
        /// Produces one Alertas per returned row, in table order; an empty table yields an empty
        /// list, not null.
        /// </summary>
        public List<Alertas> GetAlertas() {
            List<Alertas> AlertasValidacoesRetorno = new List<Alertas>();
            DataTable dt_al = dbAlertas.dbGetAlertas();
            for (int i = 0; i < dt_al.Rows.Count; i++)
            {
                Alertas AlertasValidacoes = new Alertas();
                AlertasValidacoes = (Alertas)ParseSingleRowDataTable(dt_al.Rows[i]);
                AlertasValidacoesRetorno.Add(AlertasValidacoes);
            }
            return AlertasValidacoesRetorno;
        }

        #endregion

        #region get alertas

        /// <summary>
        /// Each row overwrites the previous result, so with three matching rows the third one is
        /// returned. With no rows, a default Alertas comes back (IDAlertas 0, empty Descricao)
        /// instead of null.
        /// </summary>
        public Alertas GetAlertasbyTipo(int tipo)
        {
            DataTable dt_al = dbAlertas.dbGetByTipo(tipo);
            Alertas AlertasValidacoes = new Alertas();
            for (int i = 0; i < dt_al.Rows.Count; i++)
            {
                AlertasValidacoes = (Alertas)ParseSingleRowDataTable(dt_al.Rows[i]);
            }
            return AlertasValidacoes;
        }

        #endregion

        #region Parser
        /// <summary>
        /// Maps each column to its property through the Util parse helpers, and a null row returns
        /// null. The DataRow indexer throws ArgumentException if a named column is missing from the
        /// query result.
        /// </summary>
        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            if (dr != null)
            {
                Alertas obj = new Alertas();
                obj.IDAlertas = Util.ParseInt(dr["id_alertas"]);
                obj.Tipo = Util.ParseInt(dr["tipo"]);
                obj.Descricao = Util.ParseString(dr["descricao"]);
                obj.Financeiro = Util.ParseInt(dr["financeiro"]);
                obj.Documentacao = Util.ParseInt(dr["documentacao"]);
                obj.Manutencao = Util.ParseInt(dr["manutencao"]);
                obj.IDClientes = Util.ParseInt(dr["id_clientes"]);
                return obj;
            }
            return null;
        }

        #endregion

        #region controles dos campos dependentes da instancia
        /// <summary>
        /// Sets the base-class fields that tie this control to Alertas objects and to a dbAlertas
        /// data object.
        /// </summary>
        public override void SetTipoBean()
        {
            TipoBean = typeof(Alertas);
        }

        public override void SetTipoObjDB()
        {
            objDB = new dbAlertas();
        }
        #endregion

        public override busMaster getById(object[] args)
        {
            throw new NotImplementedException();
        }

        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<VerificacacaoReativacao>();
        }

        /// <summary>
        /// Replaces any existing validation list with an empty one, so no rule is checked for
        /// alerts.
        /// </summary>
        public override void PopulaValidacoes(busMaster obj)
        {
            obj.Validacoes = new List<Validacao>();
        }

        #region metodos extras

        /// <summary>
        /// Works through its own new dbAlertas instance rather than the objDB set by SetTipoObjDB.
        /// </summary>
        public void LimpaTabela()
        {
            dbAlertas dbA = new dbAlertas();
            dbA.dbDeleteTabela2();
        }

        #endregion

        /// <summary>
        /// The message is never filled, so the comparison always yields true.
        /// </summary>
        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = string.Empty;

            return Mensagem == string.Empty;
        }
    }
}
