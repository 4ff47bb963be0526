/*
 * Builds ParametrosModelos records from DataTable rows returned by static dbParametrosModelos
 * queries, either for all rows or filtered by a model id. Each row is mapped to properties by
 * column name in ParseSingleRowDataTable. The overrides tell the base control which bean type and
 * database object to use and which validation rules apply. The only validation rule is that a
 * parameter name is required, and delete checks pass with an empty message.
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
    public class ParametrosModelosControl : ControlMaster
    {

        #region Construtores
        public ParametrosModelosControl() { }
        #endregion

        #region Get's
        public List<ParametrosModelos> GetParametrosModelos()
        {
            List<ParametrosModelos> lista = new List<ParametrosModelos>();

            DataTable dt = dbParametrosModelos.dbGetParametrosModelos();

            // Each row becomes one list item in table order; an empty table gives an empty list.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                ParametrosModelos par = new ParametrosModelos();
                par = (ParametrosModelos)ParseSingleRowDataTable(dt.Rows[i]);
                lista.Add(par);
            }

            return lista;
        }

        /// <summary>
        /// A null row yields null. Column names must match the query's result columns, because a
        /// DataRow indexer throws ArgumentException for an unknown column.
        /// </summary>
        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            if (dr != null)
            {


                return new ParametrosModelos
                {
                    IDParametrosModelos = Util.Util.ParseInt(dr["id_parametros_modelos"]),
                    NomeParametro = Util.Util.ParseString(dr["nome_parametro"]),
                    IDModelos = Util.Util.ParseInt(dr["id_modelos"])
                };
            }
            else
                return null;

        }



        /// <summary>
        /// Same mapping as GetParametrosModelos, but only the rows the database query returns for
        /// the given model id.
        /// </summary>
        public List<ParametrosModelos> GetParametrosModelosByIdModelos(int id_modelos)
        {
            List<ParametrosModelos> lista = new List<ParametrosModelos>();

            DataTable dt = dbParametrosModelos.dbGetParametrosModelosByIdModelos(id_modelos);

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                ParametrosModelos par = new ParametrosModelos();
                par = (ParametrosModelos)ParseSingleRowDataTable(dt.Rows[i]);
                lista.Add(par);
            }

            return lista;
        }
        #endregion


        #region SetTipoBean

        public override void SetTipoBean()
        {
            this.TipoBean = typeof(ParametrosModelos);
        }
        #endregion

        #region SetTipoObjDB
        public override void SetTipoObjDB()
        {
            this.objDB = new dbParametrosModelos();
        }
        #endregion

        #region isValidVoid


        /// <summary>
        /// Replaces any earlier list on obj, so only this call's findings remain. A null or empty
        /// name adds exactly one entry; any other name leaves the list empty.
        /// </summary>
        public override void PopulaValidacoes(busMaster obj)
        {
            obj.Validacoes = new List<Validacao>();

            String Mensagem = "Campo obrigatório";

            if (String.IsNullOrEmpty(((ParametrosModelos)obj).NomeParametro))
            {
                obj.Validacoes.Add(new Validacao("Nome do Parâmetro", Mensagem));
            }
        }
        #endregion

        #region isValidDelete

        /// <summary>
        /// No reactivation checks are defined for this type.
        /// </summary>
        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<VerificacacaoReativacao>();
        }
        /// <summary>
        /// Mensagem is set to empty and then compared with empty, so the result is true.
        /// </summary>
        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = String.Empty;
            return Mensagem == String.Empty;
        }
        #endregion
    }
}
