/*
 * Controller that maps document-type rows to TiposDocumento objects and applies the save and
 * delete rules for them. Loaders go through ParseSingleRowDataTable. PopulaValidacoes requires a
 * description. isValidDelete gathers every reason that blocks deletion into one message: a key
 * that is not positive, linked client artefacts, or a configured parameter that holds the key.
 * Bean type and data object are handed to the base through SetTipoBean and SetTipoObjDB.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BLBase;
using dbCnhSystem;
using System.Data;
using Serializacao;
using Serializacao.io;
using Util;
using MenuBase;
using Dialogos;

namespace blCnhSystem
{
    public class TiposDocumentoControl : ControlMaster
    {
        public TiposDocumentoControl()
        { }

        /// <summary>
        /// Maps every row from the static dbGetTiposDocumento query in order, and an empty table
        /// gives an empty list.
        /// </summary>
        public List<TiposDocumento> GetTiposDocumento()
        {
            List<TiposDocumento> tiposDocumentos = new List<TiposDocumento>();

            DataTable dtTiposDocumentos = dbTiposDocumento.dbGetTiposDocumento();

            for (int i = 0; i < dtTiposDocumentos.Rows.Count; i++)
            {
                TiposDocumento oTiposDocumento = new TiposDocumento();
                oTiposDocumento = (TiposDocumento)ParseSingleRowDataTable(dtTiposDocumentos.Rows[i]);
                tiposDocumentos.Add(oTiposDocumento);
            }

            return tiposDocumentos;
        }

        /// <summary>
        /// A null row gives null. The regulamentado column is upper-cased before the comparison, so
        /// both "S" and "s" mark the type as regulated.
        /// </summary>
        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            if (dr != null)
                return new TiposDocumento
                {
                    IDTiposDocumentos = dr["id_tipos_documentos"].ParseInt(),
                    Descricao = dr["descricao"].ParseString(),
                    Situacao = dr["situacao"].ParseChar(),
                    DescricaoRegulamentada = dr["descricao_regulamentada"].ParseString(),
                    Regulamentado = dr["regulamentado"].ParseString().ToUpper() == "S"
                };

            return null;
        }

        public override void SetTipoBean()
        {
            TipoBean = typeof(TiposDocumento);
        }

        public override void SetTipoObjDB()
        {
            objDB = new dbTiposDocumento();
        }


        /// <summary>
        /// Unboxes args[0] as an int for the integer overload. An empty array or a differently
        /// boxed type throws.
        /// </summary>
        public override busMaster getById(object[] args)
        {
            return (getById((int)args[0]));
        }


        /// <summary>
        /// Replaces the list on each call. Only a null or empty Descricao is flagged.
        /// </summary>
        public override void PopulaValidacoes(busMaster obj)
        {
            TiposDocumento TiposDocumento = (TiposDocumento)obj;
            obj.Validacoes = new List<Validacao>();
            
            // Descricao
            if (string.IsNullOrEmpty(TiposDocumento.Descricao))
            {
                obj.Validacoes.Add(new Validacao("Descricao", "Campo obrigatório"));
            }
        }

        /// <summary>
        /// Returns true only when no check added text to the message.
        /// </summary>
        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = string.Empty;
            TiposDocumento tDocumento = (TiposDocumento)obj;

            #region Verifica se não esta sendo usado como artefato

            // A key of zero or less sets the support message and skips this first artefact query.
            if (obj.GetPK() > 0)
            {
                // Vai no artefatos, verifica se tem artefatos com este tipoculo
                ClientesArtefatosControl objArt = new ClientesArtefatosControl();
                List<ClientesArtefatos> artefatos = objArt.GetClientesArtefatosByIdTipoDocumentos(obj.GetPK());

                if (artefatos.Count > 0)
                {
                    if (Mensagem == string.Empty)
                        Mensagem = "Impossivel excluir.";
                    Mensagem = Mensagem + "\r\nExistem artefatos relacionados a este tipo de documento.";
                }
                else
                {
                    // Mensagem is still empty at this point, so the reset changes nothing.
                    Mensagem = string.Empty; // Para que possa passar quando so tem o id do tipo documento
                }
            }
            else
            {
                Mensagem = "Problema de sistema, entre em contato com o suporte.";
            }

            ClientesArtefatosControl objAr = new ClientesArtefatosControl();
            // Queries by IDTiposDocumentos, which is the same value GetPK returns. When artefacts
            // exist, both artefact lines are appended. Example: key 0 gives the support message
            // plus whatever this query finds for id 0, and the method returns false.
            if (objAr.GetClientesArtefatosByIdTipoDocumentos(tDocumento.IDTiposDocumentos).Count > 0)
            {
                if (Mensagem == string.Empty)
                    Mensagem = "Impossivel excluir.";
                Mensagem = Mensagem + "\r\nEsse tipo de documento tem artefatos relacionados.";
            }
            ParametrosControl objParCont = new ParametrosControl();
            // Only the first parameter whose value equals the key is named, and parameter values
            // of 0 never match.
            Parametros param = objParCont.GetByChaves(new[] { "ID_ARTEFATO_BIOMETRIA_CLIENTE", "ID_ARTEFATO_BIOMETRIA_INSTRUTOR",
                "ID_ARTEFATO_FOTO_CLIENTE", "ID_ARTEFATO_TEMPLATE_BIOMETRIA_CLIENTE", 
                "ID_ARTEFATO_TEMPLATE_BIOMETRIA_INSTRUTOR", "ID_TP_DOC_LADV", "ID_TP_DOC_DAE" }, VariaveisSistema.IdUsuarios).ToList()
                .FirstOrDefault(p => p.Valor.ParseInt() != 0 && p.Valor.ParseInt() == obj.GetPK());
            if (param != null)
            {
                if (Mensagem == string.Empty)
                    Mensagem = "Impossivel excluir.";
                Mensagem = Mensagem + "\r\nUtilizada no " + "parâmetro: ";

                switch (param.Chave)
                {
                    case "ID_ARTEFATO_BIOMETRIA_CLIENTE":
                        Mensagem = Mensagem + "Tipo de documento biometria do cliente";
                        break;
                    case "ID_ARTEFATO_BIOMETRIA_INSTRUTOR":
                        Mensagem = Mensagem + "Tipo de documento biometria do instrutor";
                        break;
                    case "ID_ARTEFATO_FOTO_CLIENTE":
                        Mensagem = Mensagem + "Tipo de documento da foto do cliente";
                        break;
                    case "ID_ARTEFATO_TEMPLATE_BIOMETRIA_CLIENTE":
                        Mensagem = Mensagem + "Tipo de documento template do cliente";
                        break;
                    case "ID_ARTEFATO_TEMPLATE_BIOMETRIA_INSTRUTOR":
                        Mensagem = Mensagem + "Tipo de documento template do instrutor";
                        break;
                    case "ID_TP_DOC_LADV":
                        Mensagem = Mensagem + "Tipo de documento LADV";
                        break;
                    case "ID_TP_DOC_DAE":
                        Mensagem = Mensagem + "Tipo de documento DAE";
                        break;
                    // Gives a generic label to any key outside the seven listed.
                    default:
                        Mensagem = Mensagem + "Tipo de documento";
                        break;
                }
            }
            #endregion

            return Mensagem == string.Empty;
        }

        /// <summary>
        /// Has no reactivation checks and returns a new empty list on each call.
        /// </summary>
        public override System.Collections.Generic.List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<VerificacacaoReativacao>();
        }
    }
}
