/*
 * Maps rows from dbMunicipios into Municipios objects. GetMunicipios parses every row through
 * ParseSingleRowDataTable. No validations or reactivation checks apply, and deletion is always
 * allowed.
 */
using System.Collections.Generic;
using BLBase;
using System.Data;
using Util;
using dbBase;
using System.Data.Common;

namespace MenuBase
{
    public class MunicipiosControl : ControlMaster
    {
        public MunicipiosControl()
            : base()
        {
        }

        public List<Municipios> GetMunicipios()
        {
            List<Municipios> lstMunicipios = new List<Municipios>();

            // Builds one object per row, in table order.
            DataTable dt = dbMunicipios.dbGetMunicipios();

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                Municipios objConvenio = new Municipios();
                objConvenio = (Municipios)ParseSingleRowDataTable(dt.Rows[i]);
                lstMunicipios.Add(objConvenio);
            }

            return lstMunicipios;
        }

        /// <summary>
        /// Método que interpreta o datarow retornado do banco
        /// </summary>
        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            if (dr != null)
            {
                Municipios obj = new Municipios();
                // The row must have the columns id_municipios, municipio and uf, or the indexer
                // throws.
                obj.IDMunicipios = Util.Util.ParseInt(dr["id_municipios"]);
                obj.Municipio = Util.Util.ParseString(dr["municipio"]);
                obj.Uf = Util.Util.ParseString(dr["uf"]);
                return obj;
            }

            // Null is returned only for a null row.
            return null;
        }

        public override void SetTipoBean()
        {
            this.TipoBean = typeof(Municipios);
        }

        public override void SetTipoObjDB()
        {
            this.objDB = new dbMunicipios();
        }

        #region overrides

        public override busMaster getById(object[] args)
        {
            // args[0] must be a boxed int; any other type makes the unboxing cast throw.
            return getById((int)args[0]);
        }

        public override void PopulaValidacoes(busMaster obj)
        {
            obj.Validacoes = new List<Validacao>();
        }

        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = string.Empty;
            // Deletion is never blocked.
            return true;
        }

        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<VerificacacaoReativacao>();
        }

        #endregion
    }
}
