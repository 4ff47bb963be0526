/*
 * Loads client artifact records from the dbClientesArtefatos layer and turns each DataRow into a
 * ClientesArtefatos object. Every list method follows the same path: it fetches one DataTable with
 * a single query, then passes each row through ParseSingleRowDataTable. That mapping also fills
 * the document type by asking TiposDocumentoControl for it. The ControlMaster overrides set the
 * bean type and database object, and they leave validation, delete checks and reactivation checks
 * without rules. GetByIdClientesExclusao first reads three artifact type ids from system
 * parameters and hands them to its query.
 */
using System;
using System.Data;
using System.Collections.Generic;
using BLBase;
using Util;
using dbCnhSystem;

namespace blCnhSystem
{
    public class ClientesArtefatosControl : ControlMaster
    {
        public ClientesArtefatosControl()
        {

        }

        /// <summary>
        /// Returns one object per row of the unfiltered query, in row order. An empty table gives
        /// an empty list, not null.
        /// </summary>
        public List<ClientesArtefatos> GetClientesArtefatos()
        {
            List<ClientesArtefatos> lstClientesArtefatos = new List<ClientesArtefatos>();
            DataTable dtClientesArtefatos = dbClientesArtefatos.dbGetClientesArtefatos();

            for (int i = 0; i < dtClientesArtefatos.Rows.Count; ++i)
            {
                ClientesArtefatos objClientesArtefatos = new ClientesArtefatos();
                objClientesArtefatos = (ClientesArtefatos)ParseSingleRowDataTable(dtClientesArtefatos.Rows[i]);
                lstClientesArtefatos.Add(objClientesArtefatos);
            }


            return lstClientesArtefatos;
        }
        /// <summary>
        /// Uses a new dbClientesArtefatos instance rather than a static call. Rows come back
        /// filtered by document type id and are mapped like every other list.
        /// </summary>
        public List<ClientesArtefatos> GetClientesArtefatosByIdTipoDocumentos(int id_tipos_documentos)
        {
            List<ClientesArtefatos> lstClientesArtefatos = new List<ClientesArtefatos>();
            DataTable dtClientesArtefatos = new dbClientesArtefatos().dbGetByIDTiposDocumentos(id_tipos_documentos);

            for (int i = 0; i < dtClientesArtefatos.Rows.Count; ++i)
            {
                ClientesArtefatos objClientesArtefatos = new ClientesArtefatos();
                objClientesArtefatos = (ClientesArtefatos)ParseSingleRowDataTable(dtClientesArtefatos.Rows[i]);
                lstClientesArtefatos.Add(objClientesArtefatos);
            }


            return lstClientesArtefatos;
        }

        /// <summary>
        /// Maps columns to properties by name, and a null row returns null. A DBNull conteudo
        /// becomes a one-byte array, so Conteudo is never null for a parsed row, but it is not
        /// empty either. Ints, strings and dates go through the Util.Util parsers.
        /// </summary>
        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {

            if (dr != null)
            {
                ClientesArtefatos consultaResult = new ClientesArtefatos()
                {
                    IDClientesArtefatos = Util.Util.ParseInt(dr["id_clientes_artefatos"]), 
                    IDClientes = Util.Util.ParseInt(dr["id_clientes"]), 
                    IDUsuarios = Util.Util.ParseInt(dr["id_usuarios"]), 
                    Conteudo = (dr["conteudo"] != DBNull.Value ? (byte[])dr["conteudo"] : new byte[1]), 
                    Extensao = Util.Util.ParseString(dr["extensao"]), 
                    DataHoraInclusao = Util.Util.ParseDateTime(dr["data_hora_inclusao"]), 
                    DataHoraExclusao = Util.Util.ParseDateTime(dr["data_hora_exclusao"]), 
                    IDTiposDocumentos = Util.Util.ParseInt(dr["id_tipos_documentos"])
                };

                // A separate lookup runs for every parsed row. A list of 10 artifacts therefore
                // makes 10 extra document type fetches on top of the list query.
                TiposDocumentoControl objTpDoc = new TiposDocumentoControl();

                consultaResult.TipoDocumento = (TiposDocumento)objTpDoc.getById(consultaResult.IDTiposDocumentos);
                
                return consultaResult;
            }

            return null;
        }

        public override void SetTipoBean()
        {
            this.TipoBean = typeof(ClientesArtefatos);
        }

        public override void SetTipoObjDB()
        {
            this.objDB = new dbClientesArtefatos();
        }

        /// <summary>
        /// Expects args[0] to be a boxed int; any other type makes the cast throw. When no row
        /// matches, it returns a fresh ClientesArtefatos instead of null, so callers cannot test
        /// for null to detect a missing id.
        /// </summary>
        public override busMaster getById(object[] args)
        {

            DataTable dt = new dbClientesArtefatos().dbGetByID((int)args[0]);
            
            if (dt.Rows.Count > 0)
            {
                return (ClientesArtefatos)ParseSingleRowDataTable(dt.Rows[0]);
            }
            
            return new ClientesArtefatos();
        }

        /// <summary>
        /// An empty list means no validation rule is applied to artifacts.
        /// </summary>
        public override void PopulaValidacoes(busMaster obj)
        {
            obj.Validacoes = new List<Validacao>();
        }

        /// <summary>
        /// Every artifact may be deleted, and the message is always empty.
        /// </summary>
        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = string.Empty;

            return true;
        }
        

        /// <summary>
        /// No reactivation checks exist for artifacts.
        /// </summary>
        public override System.Collections.Generic.List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<VerificacacaoReativacao>();
        }

        /// <summary>
        /// Both the client id and the user id are passed to the query. Each row is mapped the same
        /// way as in the other list methods.
        /// </summary>
        public List<ClientesArtefatos> GetByIdClientes(int id_clientes,int id_usuario)
        {
            List<ClientesArtefatos> lstClientesArtefatos = new List<ClientesArtefatos>();
            DataTable dtClientesArtefatos = dbClientesArtefatos.dbGetClientesByIdClientes(id_clientes,id_usuario);

            for (int i = 0; i < dtClientesArtefatos.Rows.Count; ++i)
            {
                ClientesArtefatos objClientesArtefatos = new ClientesArtefatos();
                objClientesArtefatos = (ClientesArtefatos)ParseSingleRowDataTable(dtClientesArtefatos.Rows[i]);
                lstClientesArtefatos.Add(objClientesArtefatos);
            }


            return lstClientesArtefatos;
        }
        public List<ClientesArtefatos> GetByIdClientesTpDoc(int id_clientes, int id_usuario, int id_tipo_documento)
        {
            List<ClientesArtefatos> lstClientesArtefatos = new List<ClientesArtefatos>();
            DataTable dtClientesArtefatos = dbClientesArtefatos.dbGetClientesByIdClientesTpDoc(id_clientes, id_usuario,id_tipo_documento);

            for (int i = 0; i < dtClientesArtefatos.Rows.Count; ++i)
            {
                ClientesArtefatos objClientesArtefatos = new ClientesArtefatos();
                objClientesArtefatos = (ClientesArtefatos)ParseSingleRowDataTable(dtClientesArtefatos.Rows[i]);
                lstClientesArtefatos.Add(objClientesArtefatos);
            }


            return lstClientesArtefatos;
        }
        public List<ClientesArtefatos> GetByIdClientesExclusao(int id_clientes, int id_usuario)
        {
            // Each of the three ids is read by key for the current system user and parsed with
            // int.Parse. The parse throws if a stored value is not a whole number, so the whole
            // call fails before any query runs.
            int ID_ARTEFATO_FOTO_CLIENTE = int.Parse(new ParametrosControl().GetByChave("ID_ARTEFATO_FOTO_CLIENTE", MenuBase.VariaveisSistema.IdUsuarios).Valor);
            int ID_ARTEFATO_BIOMETRIA_CLIENTE = int.Parse(new ParametrosControl().GetByChave("ID_ARTEFATO_BIOMETRIA_CLIENTE", MenuBase.VariaveisSistema.IdUsuarios).Valor);
            int ID_ARTEFATO_TEMPLATE_BIOMETRIA_CLIENTE = int.Parse(new ParametrosControl().GetByChave("ID_ARTEFATO_TEMPLATE_BIOMETRIA_CLIENTE", MenuBase.VariaveisSistema.IdUsuarios).Valor);

            List<ClientesArtefatos> lstClientesArtefatos = new List<ClientesArtefatos>();
            // The three parameter ids go to the query as an array, together with the client id.
            DataTable dtClientesArtefatos = dbClientesArtefatos.dbGetByIdClientesExclusao(id_clientes, new int[] { ID_ARTEFATO_FOTO_CLIENTE, ID_ARTEFATO_BIOMETRIA_CLIENTE, ID_ARTEFATO_TEMPLATE_BIOMETRIA_CLIENTE });

            for (int i = 0; i < dtClientesArtefatos.Rows.Count; ++i)
            {
                ClientesArtefatos objClientesArtefatos = new ClientesArtefatos();
                objClientesArtefatos = (ClientesArtefatos)ParseSingleRowDataTable(dtClientesArtefatos.Rows[i]);
                lstClientesArtefatos.Add(objClientesArtefatos);
            }


            return lstClientesArtefatos;
        }

        /// <summary>
        /// Rows are parsed with the same artifact mapping as the other list methods, so this
        /// query's table must carry every column read there.
        /// </summary>
        public List<ClientesArtefatos> GetTiposDocumentosByIdTiposDocumentos(int id_tipos_Documentos)
        {
            List<ClientesArtefatos> lstTipgoDocumento = new List<ClientesArtefatos>();
            DataTable dtTipgoDocumento = dbClientesArtefatos.dbGetTipoDocumentosByIdTiposDocumentos(id_tipos_Documentos);

            for (int i = 0; i < dtTipgoDocumento.Rows.Count; ++i)
            {
                ClientesArtefatos objClientesArtefatos = new ClientesArtefatos();
                objClientesArtefatos = (ClientesArtefatos)ParseSingleRowDataTable(dtTipgoDocumento.Rows[i]);
                lstTipgoDocumento.Add(objClientesArtefatos);
            }


            return lstTipgoDocumento;
        }
    }
}
