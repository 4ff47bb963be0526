/*
 * Loads FormasDivulgacao entries through dbFormasDivulgacao, parses rows into objects and applies
 * the rules for saving and deleting them. The list method puts a placeholder entry first.
 * Validation requires a description, and a delete is refused while any client still points to the
 * entry.
 */
using System;
using System.Collections.Generic;
using BLBase;
using dbCnhSystem;
using System.Data;
using Util;

namespace blCnhSystem
{
    public class FormasDivulgacaoControl : ControlMaster
    {
        private dbFormasDivulgacao db = new dbFormasDivulgacao();

        #region ViaConstrutor

        public FormasDivulgacaoControl()
        {
        }

        #endregion

        #region Implementação de ControlMaster

        public List<FormasDivulgacao> GetFormasDivulgacao()
        {
            List<FormasDivulgacao> objs = new List<FormasDivulgacao>();
            // The placeholder has ID 0 and the text "Selecione..." and sits at index 0, so a table
            // of 3 rows gives 4 items, with real entries starting at index 1.
            objs.Add(new FormasDivulgacao() { Descricao = "Selecione..." });
            DataTable dt = dbFormasDivulgacao.dbGetFormasDivulgacao();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                FormasDivulgacao o = new FormasDivulgacao();
                o = (FormasDivulgacao)ParseSingleRowDataTable(dt.Rows[i]);
                objs.Add(o);
            }
            return objs;
        }

        /// <summary>
        /// Maps the three columns with the Util.Util parsers; the result is null only for a null
        /// row.
        /// </summary>
        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            if (dr != null)
            {
                return new FormasDivulgacao()
                {
                    IDFormasDivulgacao = Util.Util.ParseInt(dr["id_formas_divulgacao"]),
                    Descricao = Util.Util.ParseString(dr["descricao"]),
                    Situacao = Util.Util.ParseChar(dr["situacao"])
                };
            }
            return null;
        }

        public override void SetTipoBean()
        {
            this.TipoBean = typeof(FormasDivulgacao);
        }

        public override void SetTipoObjDB()
        {
            this.objDB = new dbFormasDivulgacao();
        }
 
        public override busMaster getById(object[] args)
        {
            throw new NotImplementedException();
        }

        public override List<BLBase.VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<VerificacacaoReativacao>();
        }

        public override void PopulaValidacoes(busMaster obj)
        {
            obj.Validacoes = new List<Validacao>();

            // The cast throws InvalidCastException when obj is not a FormasDivulgacao.
            if (string.IsNullOrEmpty(((FormasDivulgacao)obj).Descricao))
            {
                obj.Validacoes.Add(new Validacao("Descricao", "Campo obrigatório"));
            }

        }

        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = string.Empty;

            // Any client linked to this entry's key blocks the delete and sets the message below.
            if (new ClientesControl().GetClientesByIdFormasDivulgaca(obj.GetPK()).Count > 0)
            {
                Mensagem = "Impossível excluir.\r\nExistem clientes relacionados a esta forma de divulgação.";
            }

            // True only when no message was set; on false, the reason is returned through
            // Mensagem.
            return Mensagem == string.Empty;
        }
        #endregion
    }
}
