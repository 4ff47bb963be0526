/*
 * Loads TitulosArtefatos records (binary content, extension, user, inclusion and exclusion times,
 * document type) and maps each row into an object, filtering by document type, by title and user,
 * or not at all. Every mapped row also fetches its TiposDocumento through
 * TiposDocumentoControl.getById, so a list of N rows makes N extra lookups. TiposDocumentoControl
 * in turn calls the two document-type queries here to refuse deleting a type still in use.
 */
using System.Data;
using System.Collections.Generic;
using BLBase;
using dbModuloFinanceiro;
using Util;

namespace BlModuloFinanceiro
{
    public class TitulosArtefatosControl : ControlMaster
    {
        public TitulosArtefatosControl() { }

        public List<TitulosArtefatos> GetTitulosArtefatos()
        {
            List<TitulosArtefatos> Lista = new List<TitulosArtefatos>();
            DataTable table = dbTitulosArtefatos.dbGetTitulosArtefatos();

            for (int i = 0; i < table.Rows.Count; i++)
            {
                TitulosArtefatos Item = new TitulosArtefatos();
                Item = (TitulosArtefatos)ParseSingleRowDataTable(table.Rows[i]);
                Lista.Add(Item);
            }
            return Lista;
        }

        /// <summary>
        /// Uses an instance of dbTitulosArtefatos, while the other list methods call static methods
        /// on it; TiposDocumentoControl.isValidDelete calls both this and
        /// GetTiposDocumentosByIdTiposDocumentos.
        /// </summary>
        public List<TitulosArtefatos> GetTitulosArtefatosByIdTipoDocumentos(int id_tipos_documentos)
        {
            List<TitulosArtefatos> Lista = new List<TitulosArtefatos>();
            DataTable table = new dbTitulosArtefatos().dbGetByIDTiposDocumentos(id_tipos_documentos);

            for (int i = 0; i < table.Rows.Count; i++)
            {
                TitulosArtefatos Item = new TitulosArtefatos();
                Item = (TitulosArtefatos)ParseSingleRowDataTable(table.Rows[i]);
                Lista.Add(Item);
            }
            return Lista;
        }

        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            if (dr != null)
            {
                // A DBNull conteudo becomes a one-byte array rather than null, so Conteudo is
                // never null after mapping; any other value must already be a byte array or the
                // cast throws.
                TitulosArtefatos reg = new TitulosArtefatos
                {
                    IDTitulosArtefatos = Util.Util.ParseInt(dr["id_titulos_artefatos"]),
                    IDTitulos = Util.Util.ParseInt(dr["id_titulos"]),
                    IDUsuarios = Util.Util.ParseInt(dr["id_usuarios"]),
                    Conteudo = dr["conteudo"] != System.DBNull.Value ? (byte[])dr["conteudo"] : new byte[1],
                    Extensao = Util.Util.ParseString(dr["extensao"]),
                    DataHoraInclusao = Util.Util.ParseDateTime(dr["data_hora_inclusao"]),
                    DataHoraExclusao = Util.Util.ParseDateTime(dr["data_hora_exclusao"]),
                    IDTiposDocumentos = Util.Util.ParseInt(dr["id_tipos_documentos"]),
                };

                TiposDocumentoControl tdControl = new TiposDocumentoControl();
                // Attaches the full document type object, one getById call per row, keyed by
                // reg.IDTiposDocumentos.
                reg.TipoDocumento = (TiposDocumento)tdControl.getById(reg.IDTiposDocumentos);

                return reg;
            }
            return null;
        }

        public override void SetTipoBean()
        {
            TipoBean = typeof(TitulosArtefatos);
        }

        public override void SetTipoObjDB()
        {
            objDB = new dbTitulosArtefatos();
        }

        /// <summary>
        /// args[0] must be a boxed int; the first matching row is mapped, and an empty result
        /// yields a new, unfilled TitulosArtefatos instead of null, so callers cannot test for null
        /// to detect a missing record.
        /// </summary>
        public override busMaster getById(object[] args)
        {
            DataTable table = new dbTitulosArtefatos().dbGetByID((int)args[0]);
            
            if (table.Rows.Count > 0)
                return (TitulosArtefatos)ParseSingleRowDataTable(table.Rows[0]);

            return new TitulosArtefatos();
        }

        public override void PopulaValidacoes(busMaster obj)
        {
            obj.Validacoes = new List<Validacao>();
        }

        /// <summary>
        /// Artefacts can always be deleted; no dependency is checked.
        /// </summary>
        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = string.Empty;
            return true;
        }
        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<VerificacacaoReativacao>();
        }

        /// <summary>
        /// Retorna uma lista de artefatos na tabela dos artefatos
        /// </summary>
        public List<TitulosArtefatos> GetByIdTitulos(int id_titulos, int id_usuario)
        {
            List<TitulosArtefatos> Lista = new List<TitulosArtefatos>();
            // Filters by both the title ID and the user ID, passed to the database layer in that
            // order.
            DataTable table = dbTitulosArtefatos.dbGetTitulosByIdTitulos(id_titulos, id_usuario);

            for (int i = 0; i < table.Rows.Count; i++)
            {
                TitulosArtefatos Item = new TitulosArtefatos();
                Item = (TitulosArtefatos)ParseSingleRowDataTable(table.Rows[i]);
                Lista.Add(Item);
            }
            return Lista;
        }

        /// <summary>
        /// Retorna uma lista de artefatos de acordo com um tipo de documento
        /// </summary>
        public List<TitulosArtefatos> GetTiposDocumentosByIdTiposDocumentos(int id_tipos_Documentos)
        {
            List<TitulosArtefatos> Lista = new List<TitulosArtefatos>();
            // Despite the name, returns artefacts, not document types: the rows with the given
            // id_tipos_documentos, each mapped and given its TiposDocumento.
            DataTable table = dbTitulosArtefatos.dbGetTipoDocumentosByIdTiposDocumentos(id_tipos_Documentos);

            for (int i = 0; i < table.Rows.Count; i++)
            {
                TitulosArtefatos Item = new TitulosArtefatos();
                Item = (TitulosArtefatos)ParseSingleRowDataTable(table.Rows[i]);
                Lista.Add(Item);
            }
            return Lista;
        }
    }
}
