using System;
using System.Collections.Generic;
using System.Data;
using BLBase;
using dbCnhSystem;

namespace blCnhSystem
{
    /// <summary>
    /// Controla todas as funções de OrcamentosPacotes
    /// </summary>
    public class OrcamentosPacotesControl : ControlMaster
    {
        /// <summary>
        /// Construtor da classe
        /// </summary>
        public OrcamentosPacotesControl()
        {
        }

        /// <summary>
        /// Retorna a lista de OrcamentosPacotes
        /// </summary>
        /// <returns></returns>
        public List<OrcamentosPacotes> GetOrcamentosPacotes()
        {
            // Returns all quote-package links, with no filter.
            List<OrcamentosPacotes> tpl = new List<OrcamentosPacotes>();
            DataTable dt = dbOrcamentosPacotes.dbGetOrcamentosPacotes();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                OrcamentosPacotes OrcamentosPacotes = new OrcamentosPacotes();
                OrcamentosPacotes = (OrcamentosPacotes)ParseSingleRowDataTable(dt.Rows[i]);
                tpl.Add(OrcamentosPacotes);
            }
            return tpl;
        }


        /// <summary>
        /// Retorna a lista de OrcamentosPacotes do pacote
        /// </summary>
        /// <returns></returns>
        public List<OrcamentosPacotes> GetOrcamentosPacotesByIdPacotes(Int32 id_pacotes)
        {
            // Lists every quote linked to the given package.
            List<OrcamentosPacotes> tpl = new List<OrcamentosPacotes>();
            DataTable dt = dbOrcamentosPacotes.dbGetOrcamentosPacotesByIdPacotes(id_pacotes);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                OrcamentosPacotes OrcamentosPacotes = new OrcamentosPacotes();
                OrcamentosPacotes = (OrcamentosPacotes)ParseSingleRowDataTable(dt.Rows[i]);
                tpl.Add(OrcamentosPacotes);
            }
            return tpl;
        }

        /// <summary>
        /// Faz o Parse de DataRow para o objeto busOrcamentosPacotes
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            // A null row gives null.
            if (dr != null)
            {
                return new OrcamentosPacotes
                {
                    IDOrcamentosPacotes = Util.Util.ParseInt(dr["id_orcamentos_pacotes"]),
                    IDOrcamentos = Util.Util.ParseInt(dr["id_orcamentos"]),
                    IDUsuarios = Util.Util.ParseInt(dr["id_usuarios"]),
                    IDClientes = Util.Util.ParseInt(dr["id_clientes"]),
                    IDPacotes = Util.Util.ParseInt(dr["id_pacotes"])
                };
            }
            return null;
        }

        /// <summary>
        /// Seta o tipo do bean
        /// </summary>
        public override void SetTipoBean()
        {
            this.TipoBean = typeof(OrcamentosPacotes);
        }

        /// <summary>
        /// Seta o tipo do objeto do acesso ao banco de dados
        /// </summary>
        public override void SetTipoObjDB()
        {
            this.objDB = new dbOrcamentosPacotes();
        }

        /// <summary>
        /// Método que retorna um objeto pelo ID e chave complementar passado (operacao no filda "cls_id")
        /// </summary>
        /// <param name="args">Primeira posição é o id e a segunda o valor da chave complementar
        /// Ex.: getById(14, "V")</param>
        /// <returns></returns>
        public override busMaster getById(object[] args)
        {
            throw new NotImplementedException();
        }


        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<VerificacacaoReativacao>();
        }
        /// <summary>
        /// Popula a validação dos campos obrigatórios
        /// </summary>
        /// <param name="obj"></param>
        public override void PopulaValidacoes(busMaster obj)
        {
            // Links carry no required-field rules.
            obj.Validacoes = new List<Validacao>();
        }

        //Função de validações para delete
        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = string.Empty;

            // Always true, because Mensagem stays empty.
            return Mensagem == string.Empty;
        }
    }
}
