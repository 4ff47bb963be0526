/*
 * Validates a Comp2000 within the ControlMaster framework. Only validation and the bean type do
 * real work; the reactivation, row-parsing, lookup and delete overrides throw
 * NotImplementedException. PopulaValidacoes replaces the object's Validacoes list and adds one
 * required-field entry for each empty field. Each entry is keyed by a field name so the error can
 * be tied to its input.
 */
using System;
using System.Collections.Generic;
using blCnhSystem.OperacoesXML;
using blCnhSystem;
using System.Data;
using BLBase;

namespace Processos
{
    public class Comp2000Control : ControlMaster
    {
        #region Métodos

        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            throw new NotImplementedException();
        }

        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Rebuilds the validation list so earlier errors don't carry over.
        /// </summary>
        public override void PopulaValidacoes(busMaster obj)
        {
            // The cast throws InvalidCastException if the object is not a Comp2000, so this
            // control only fits that bean type.
            Comp2000 comp2000 = (Comp2000)obj;
            // Every check uses the same required-field message.
            string strMsgCampoObrigatorio = "Campo obrigatório";

            // comp2000 and obj are the same instance, so the adds through obj.Validacoes below
            // land in this new list too.
            comp2000.Validacoes = new List<Validacao>();

            // Emitido_por_UF is rejected as if no type were chosen.
            if (comp2000.TipoCertificado == null || comp2000.TipoCertificado == TipoCertificado.S)
            {
                // A null type and the S value both reach this line, so TpCertificado is reported
                // unless some other type is selected.
                obj.Validacoes.Add(new Validacao("TpCertificado", strMsgCampoObrigatorio));
            }
            // Book and page are checked twice under different keys, so a blank one gives two
            // errors.
            if (string.IsNullOrEmpty(comp2000.NumLivro))
            {
                comp2000.Validacoes.Add(new Validacao("NumL", strMsgCampoObrigatorio));
            }
            if (string.IsNullOrEmpty(comp2000.NumFolha))
            {
                comp2000.Validacoes.Add(new Validacao("NumF", strMsgCampoObrigatorio));
            }
            if (string.IsNullOrEmpty(comp2000.CodInstrutor))
            {
                comp2000.Validacoes.Add(new Validacao("CondInstr", strMsgCampoObrigatorio));
            }
            if (string.IsNullOrEmpty(comp2000.CodDirEnsino))
            {
                comp2000.Validacoes.Add(new Validacao("CondDirEns", strMsgCampoObrigatorio));
            }
            // MinValue is how an empty date arrives in this object.
            if (comp2000.DtEmissao == DateTime.MinValue)
            {
                // For example, a date that arrives unset holds DateTime.MinValue and adds DtEmiss.
                comp2000.Validacoes.Add(new Validacao("DtEmiss", strMsgCampoObrigatorio));
            }
            if (string.IsNullOrEmpty(comp2000.NumeroCerficicado))
            {
                comp2000.Validacoes.Add(new Validacao("NumCert", strMsgCampoObrigatorio));
            }
            if (string.IsNullOrEmpty(comp2000.NumLivro))
            {
                comp2000.Validacoes.Add(new Validacao("NumLivro", strMsgCampoObrigatorio));
            }
            if (string.IsNullOrEmpty(comp2000.NumFolha))
            {
                comp2000.Validacoes.Add(new Validacao("NumFolha", strMsgCampoObrigatorio));
            }      
        }

        public override void SetTipoBean()
        {
            // TipoBean tells the base class which bean type this control validates.
            this.TipoBean = typeof(Comp2000);
        }

        public override void SetTipoObjDB()
        {

        }

        /// <summary>
        /// getById and isValidDelete throw, so this control cannot be used to load or delete
        /// records.
        /// </summary>
        public override busMaster getById(object[] args)
        {
            throw new NotImplementedException();
        }

        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
