/*
 * Builds ParametrosValores records from DataTable rows returned by static dbParametrosValores
 * queries, either for all rows or for one parameter id. Each row is mapped to properties by column
 * name in ParseSingleRowDataTable. The overrides supply the base control with the bean type, the
 * database object, a rule that the base date must be set, and delete and reactivation checks that
 * pass. DeleteById and write give direct entry points for removing a row by id and saving through
 * the base class.
 */
using System;
using System.Collections.Generic;
using System.Data;

using Util;
using BLBase;
using dbCnhSystem;
using System.Windows;

namespace blCnhSystem
{
    public class ParametrosValoresControl : ControlMaster
    {

        #region Construtores
        public ParametrosValoresControl() { }
        #endregion

        #region Get's
        public List<ParametrosValores> GetParametrosValores()
        {
            List<ParametrosValores> lista = new List<ParametrosValores>();

            DataTable dt = dbParametrosValores.dbGetParametrosValores();

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                ParametrosValores par = new ParametrosValores();
                par = (ParametrosValores)ParseSingleRowDataTable(dt.Rows[i]);
                lista.Add(par);
            }

            return lista;
        }
        /// <summary>
        /// Rows are those the database query returns for IdParametro; an empty result gives an
        /// empty list.
        /// </summary>
        public List<ParametrosValores> GetParametrosValoresByIdParametro(int IdParametro)
        {
            List<ParametrosValores> lista = new List<ParametrosValores>();

            DataTable dt = dbParametrosValores.dbGetParametrosValoresByIdParametro(IdParametro);

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                ParametrosValores par = new ParametrosValores();
                par = (ParametrosValores)ParseSingleRowDataTable(dt.Rows[i]);
                lista.Add(par);
            }

            return lista;
        }

        /// <summary>
        /// A null row yields null. Every column named here must exist in the query result, or the
        /// DataRow indexer throws.
        /// </summary>
        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            if (dr != null)
            {
                ParametrosValores objeto = new ParametrosValores();
                objeto.IDParametrosValores = Util.Util.ParseInt(dr["id_parametros_valores"]);
                objeto.IDParametros = Util.Util.ParseInt(dr["id_parametros"]);
                objeto.Valor = Util.Util.ParseString(dr["valor"]);
                // Both dates go through Util.ParseDateTime; the row's stored values become
                // DataBase and DataHoraCadastro.
                objeto.DataBase = Util.Util.ParseDateTime(dr["data_base"]);
                objeto.DataHoraCadastro = Util.Util.ParseDateTime(dr["data_hora_cadastro"]);
                objeto.IDUsuarios = Util.Util.ParseInt(dr["id_usuarios"]);
                objeto.IDOperadores = Util.Util.ParseInt(dr["id_operadores"]);
                return objeto;
            }
            else
                return null;

        }
        #endregion


        #region SetTipoBean

        public override void SetTipoBean()
        {
            this.TipoBean = typeof(ParametrosValores);
        }
        #endregion

        #region SetTipoObjDB
        public override void SetTipoObjDB()
        {
            this.objDB = new dbParametrosValores();
        }
        #endregion

        #region isValidVoid

        /// <summary>
        /// Replaces any earlier validation list. DateTime.MinValue is the value a new
        /// ParametrosValores keeps until DataBase is set, so it counts as an empty required field.
        /// </summary>
        public override void PopulaValidacoes(busMaster obj)
        {
            obj.Validacoes = new List<Validacao>();

            var parametrosValores = (ParametrosValores)obj;

            if(parametrosValores.DataBase == DateTime.MinValue)
            {
                obj.Validacoes.Add(new Validacao("data", "Campo obrigatório"));
            }

        }
        #endregion

        #region isValidDelete

        /// <summary>
        /// Deletion is allowed with an empty message for any object.
        /// </summary>
        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = String.Empty;
            return true;
        }
        #endregion

        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<VerificacacaoReativacao>();
        }

        /// <summary>
        /// Calls the database delete directly with a fresh dbParametrosValores. isValidDelete and
        /// any other logic around a delete in the base class are not run here.
        /// </summary>
        public void DeleteById(int IdParametrosValores)
        {
            new dbParametrosValores().dbDeleteByParamValores(IdParametrosValores);
        }

        /// <summary>
        /// The cast throws InvalidCastException when obj is not a ParametrosValores, before
        /// base.write is reached.
        /// </summary>
        public override int write(busMaster obj)
        {
            var paramValores = (ParametrosValores)obj;

            return base.write(obj);
        }
    }
}
