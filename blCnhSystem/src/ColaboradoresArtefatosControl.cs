/*
 * Turns rows from the dbCnhSystem.dbColaboradoresArtefatos queries into ColaboradoresArtefatos
 * objects and supplies the hooks the ControlMaster base asks for. Each lookup method runs one
 * query, walks the returned DataTable row by row and passes each row to ParseSingleRowDataTable,
 * so the column mapping lives in one place. The base hooks name the bean type and the database
 * object, add no validations, permit every delete and define no reactivation checks.
 */
namespace blCnhSystem
{
    using System.Collections.Generic;
    using BLBase;

    public class ColaboradoresArtefatosControl : ControlMaster
    {
        #region Construtor
        public ColaboradoresArtefatosControl()
        {
        }

        #endregion

        #region Métodos

        public List<ColaboradoresArtefatos> GetColaboradoresArtefatos()
        {
            List<ColaboradoresArtefatos> lstColaboradoresArtefatos = new List<ColaboradoresArtefatos>();
            // Static call with no filter, so every row the query returns becomes a list entry, in
            // row order; an empty table gives an empty list.
            System.Data.DataTable dt = dbCnhSystem.dbColaboradoresArtefatos.dbGetColaboradoresArtefatos();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                ColaboradoresArtefatos objColaboradoresArtefatos = new ColaboradoresArtefatos();
                objColaboradoresArtefatos = (ColaboradoresArtefatos)ParseSingleRowDataTable(dt.Rows[i]);
                lstColaboradoresArtefatos.Add(objColaboradoresArtefatos);
            }

            return lstColaboradoresArtefatos;
        }

        public List<ColaboradoresArtefatos> GetColaboradoresArtefatosByIdTipoDocumentos(int id_tipos_documentos)
        {
            List<ColaboradoresArtefatos> lstColaboradoresArtefatos = new List<ColaboradoresArtefatos>();
            dbCnhSystem.dbColaboradoresArtefatos dbCnhArtefatos = new dbCnhSystem.dbColaboradoresArtefatos();
            // This lookup goes through a new dbColaboradoresArtefatos instance rather than a
            // static call.
            System.Data.DataTable dt = dbCnhArtefatos.dbGetByIDTiposDocumentos(id_tipos_documentos);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                ColaboradoresArtefatos objColaboradoresArtefatos = new ColaboradoresArtefatos();
                objColaboradoresArtefatos = (ColaboradoresArtefatos)ParseSingleRowDataTable(dt.Rows[i]);
                lstColaboradoresArtefatos.Add(objColaboradoresArtefatos);
            }

            return lstColaboradoresArtefatos;
        }

        /// <summary>
        /// Maps one row onto a new bean; the key and collaborator id are read from the columns
        /// id_clientes_artefatos and id_clientes, so every query fed to this method must return
        /// those column names or the DataRow indexer throws.
        /// </summary>
        public override busMaster ParseSingleRowDataTable(System.Data.DataRow dr)
        {
            if (dr != null)
            {
                // Conteudo is cast directly, so conteudo must hold a byte array and a DBNull there
                // throws InvalidCastException; the other columns go through the Util parse helpers
                // instead.
                ColaboradoresArtefatos objColaboradoresArtefatos = new ColaboradoresArtefatos()
                {
                    IDColaboradoresArtefatos = Util.Util.ParseInt(dr["id_clientes_artefatos"]),
                    IDColaboradores = Util.Util.ParseInt(dr["id_clientes"]),
                    IDUsuarios = Util.Util.ParseInt(dr["id_usuarios"]),
                    Conteudo = (byte[])dr["conteudo"],
                    Extensao = Util.Util.ParseString(dr["extensao"]),
                    DataHoraInclusao = Util.Util.ParseDateTime(dr["data_hora_inclusao"]),
                    DataHoraExclusao = Util.Util.ParseDateTime(dr["data_hora_exclusao"]),
                    IDTiposDocumentos = Util.Util.ParseInt(dr["id_tipos_documentos"])

                };
                return objColaboradoresArtefatos;
            }

            // A null row yields null instead of a bean.
            return null;
        }

        public override void SetTipoBean()
        {
            // Tells the base class which bean type this control builds.
            this.TipoBean = typeof(ColaboradoresArtefatos);
        }

        public override void SetTipoObjDB()
        {
            // Each call assigns a new dbColaboradoresArtefatos instance to the inherited objDB
            // field.
            this.objDB = new dbCnhSystem.dbColaboradoresArtefatos();
        }

        public override void PopulaValidacoes(busMaster obj)
        {
            // Replaces any earlier list with an empty one, so artefacts carry no validation rules.
            obj.Validacoes = new List<Validacao>();
        }

        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            // Deletion is always allowed, with an empty message.
            Mensagem = string.Empty;
            return true;

        }

        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            // No reactivation checks, returned as an empty list rather than null.
            return new List<VerificacacaoReativacao>();
        }

        /// <summary>
        /// Passes id_clientes to dbGetColaboradoresByIdColaboradores and wraps each returned row as
        /// a bean through the shared parser.
        /// </summary>
        public List<ColaboradoresArtefatos> GetColaboradoresByIdColaboradores(int id_clientes)
        {
            List<ColaboradoresArtefatos> lstColaboradoresArtefatos = new List<ColaboradoresArtefatos>();
            System.Data.DataTable dt = dbCnhSystem.dbColaboradoresArtefatos.dbGetColaboradoresByIdColaboradores(id_clientes);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                ColaboradoresArtefatos objColaboradoresArtefatos = new ColaboradoresArtefatos();
                objColaboradoresArtefatos = (ColaboradoresArtefatos)ParseSingleRowDataTable(dt.Rows[i]);
                lstColaboradoresArtefatos.Add(objColaboradoresArtefatos);
            }

            return lstColaboradoresArtefatos;
        }

        /// <summary>
        /// Same row-to-bean loop over dbGetTipoDocumentosByIdTiposDocumentos, called statically,
        /// unlike GetColaboradoresArtefatosByIdTipoDocumentos, which goes through an instance.
        /// </summary>
        public List<ColaboradoresArtefatos> GetTiposDocumentosByIdTiposDocumentos(int id_tipos_Documentos)
        {
            List<ColaboradoresArtefatos> lstColaboradoresArtefatos = new List<ColaboradoresArtefatos>();
            System.Data.DataTable dt = dbCnhSystem.dbColaboradoresArtefatos.dbGetTipoDocumentosByIdTiposDocumentos(id_tipos_Documentos);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                ColaboradoresArtefatos objColaboradoresArtefatos = new ColaboradoresArtefatos();
                objColaboradoresArtefatos = (ColaboradoresArtefatos)ParseSingleRowDataTable(dt.Rows[i]);
                lstColaboradoresArtefatos.Add(objColaboradoresArtefatos);
            }

            return lstColaboradoresArtefatos;
        }
        #endregion

    }
}
