/*
 * Loads document types from the database layer, maps rows into TiposDocumento and decides whether
 * one may be saved or deleted. Validation only requires a description. Deletion is refused while
 * artefacts refer to the type, checked through two TitulosArtefatosControl queries. Their reasons
 * are appended to one message, so the returned flag just reflects whether any text was written.
 */
using System.Data;
using System.Collections.Generic;
using BLBase;
using dbModuloFinanceiro;
using Util;

namespace BlModuloFinanceiro
{
    public class TiposDocumentoControl : ControlMaster
    {
        public TiposDocumentoControl() { }

        public List<TiposDocumento> GetTiposDocumento()
        {
            List<TiposDocumento> Lista = new List<TiposDocumento>();
            DataTable table = dbTiposDocumento.dbGetTiposDocumento();

            for (int i = 0; i < table.Rows.Count; i++)
            {
                TiposDocumento Item = new TiposDocumento();
                Item = (TiposDocumento)ParseSingleRowDataTable(table.Rows[i]);
                Lista.Add(Item);
            }
            return Lista;
        }

        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            return (dr != null) ?
            new TiposDocumento
            {
                IDTiposDocumentos = Util.Util.ParseInt(dr["id_tipos_documentos"]),
                Descricao = Util.Util.ParseString(dr["descricao"]),
                Situacao = Util.Util.ParseChar(dr["situacao"])
            } : null;
        }

        public override void SetTipoBean()
        {
            TipoBean = typeof(TiposDocumento);
        }

        public override void SetTipoObjDB()
        {
            objDB = new dbTiposDocumento();
        }

        public override busMaster getById(object[] args)
        {
            return getById((int)args[0]);
        }

        public override void PopulaValidacoes(busMaster obj)
        {
            TiposDocumento reg = (TiposDocumento)obj;
            obj.Validacoes = new List<Validacao>();

            // Null and empty descriptions both fail; a description of only spaces passes.
            if (string.IsNullOrEmpty(reg.Descricao))
                obj.Validacoes.Add(new Validacao("Descricao", "Campo obrigatório"));
        }

        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = string.Empty;

            TiposDocumento reg = (TiposDocumento)obj;

            // A PK of zero or less refuses deletion with a support message; the second artefact
            // check below still runs and may append to it.
            if (obj.GetPK() > 0)
            {
                // The header "Impossivel excluir." is written only when the message is still
                // empty, so later reasons add lines under a single header.
                if (new TitulosArtefatosControl().GetTitulosArtefatosByIdTipoDocumentos(obj.GetPK()).Count > 0) // verifica se existem artefatos com esse tipo de documento
                {
                    if (Mensagem == string.Empty)
                        Mensagem = "Impossivel excluir.";

                    Mensagem += "\r\nExistem artefatos relacionados a este tipo de documento.";
                }
                else
                {
                    Mensagem = string.Empty;
                }
            }
            else
            {
                Mensagem = "Problema de sistema, entre em contato com o suporte.";
            }


            // Second check, through the static query; for PK 5 with matching rows in both queries
            // the message becomes the header plus two reason lines joined by \r\n, and the method
            // returns false.
            TitulosArtefatosControl taControl = new TitulosArtefatosControl();

            if (taControl.GetTiposDocumentosByIdTiposDocumentos(reg.IDTiposDocumentos).Count > 0) // verifica se existem artefatos com esse tipo de documento
            {

                if (Mensagem == string.Empty)
                    Mensagem = "Impossivel excluir.";

                Mensagem += "\r\nEsse tipo de documento tem artefatos relacionados.";
            }

            return Mensagem == string.Empty;
        }
        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<VerificacacaoReativacao>();
        }

    }
}
