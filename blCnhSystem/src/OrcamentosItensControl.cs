using System;
using System.Collections.Generic;
using System.Data;
using BLBase;
using dbCnhSystem;

namespace blCnhSystem
{
    /// <summary>
    /// Controla todas as funções de OrcamentosItens
    /// </summary>
    public class OrcamentosItensControl : ControlMaster
    {
        /// <summary>
        /// Construtor da classe
        /// </summary>
        public OrcamentosItensControl()
        {
        }

        /// <summary>
        /// Retorna a lista de OrcamentosItens
        /// </summary>
        /// <returns></returns>
        public List<OrcamentosItens> GetOrcamentosItens()
        {
            // Reads every item of every quote, with no filter.
            List<OrcamentosItens> tpl = new List<OrcamentosItens>();
            DataTable dt = dbOrcamentosItens.dbGetOrcamentosItens();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                OrcamentosItens OrcamentosItens = new OrcamentosItens();
                OrcamentosItens = (OrcamentosItens)ParseSingleRowDataTable(dt.Rows[i]);
                tpl.Add(OrcamentosItens);
            }
            return tpl;
        }


        /// <summary>
        /// Retorna a lista de OrcamentosItens do pacote
        /// </summary>
        /// <returns></returns>
        public List<OrcamentosItens> GetOrcamentosItensByIdPacotes(Int32 id_pacotes)
        {
            List<OrcamentosItens> tpl = new List<OrcamentosItens>();
            DataTable dt = dbOrcamentosItens.dbGetOrcamentosItensByIdPacotes(id_pacotes);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                OrcamentosItens OrcamentosItens = new OrcamentosItens();
                OrcamentosItens = (OrcamentosItens)ParseSingleRowDataTable(dt.Rows[i]);
                tpl.Add(OrcamentosItens);
            }
            return tpl;
        }

        /// <summary>
        /// Used by AcertaItens to get the current stored items of a quote. An empty result makes
        /// every value in lstValItensRes an insert.
        /// </summary>
        public List<OrcamentosItens> GetOrcamentosItensByIdOrcamentos(Int32 id_orcamentos)
        {
            List<OrcamentosItens> tpl = new List<OrcamentosItens>();
            DataTable dt = dbOrcamentosItens.dbGetOrcamentosItensByIdOrcamentos(id_orcamentos);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                OrcamentosItens OrcamentosItens = new OrcamentosItens();
                OrcamentosItens = (OrcamentosItens)ParseSingleRowDataTable(dt.Rows[i]);
                tpl.Add(OrcamentosItens);
            }
            return tpl;
        }

        /// <summary>
        /// Faz o Parse de DataRow para o objeto busOrcamentosItens
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            // A null row gives null.
            if (dr != null)
            {
                return new OrcamentosItens
                {
                    IDOrcamentosItens = Util.Util.ParseInt(dr["id_orcamentos_itens"]),
                    IDOrcamentos = Util.Util.ParseInt(dr["id_orcamentos"]),
                    IDUsuarios = Util.Util.ParseInt(dr["id_usuarios"]),
                    IDClientes = Util.Util.ParseInt(dr["id_clientes"]),
                    IDPacotes = Util.Util.ParseInt(dr["id_pacotes"]),
                    IDItens = Util.Util.ParseInt(dr["id_itens"]),
                    Quantidade = Util.Util.ParseDouble(dr["quantidade"]),
                    ValorUnitario = Util.Util.ParseDouble(dr["valor_unitario"]),
                    ValorTotal = Util.Util.ParseDouble(dr["valor_total"]),
                    Desconto = Util.Util.ParseDouble(dr["desconto"]),
                    IdAgentes = Util.Util.ParseInt(dr["id_agentes"]),
                    IdPacotesItens = Util.Util.ParseInt(dr["id_pacotes_itens"])
                };
            }
            return null;
        }
        /// <summary>
        /// Seta o tipo do bean
        /// </summary>
        public override void SetTipoBean()
        {
            this.TipoBean = typeof(OrcamentosItens);
        }

        /// <summary>
        /// Seta o tipo do objeto do acesso ao banco de dados
        /// </summary>
        public override void SetTipoObjDB()
        {
            // Unlike dbOrcamentos, this access object is created with no argument.
            this.objDB = new dbOrcamentosItens();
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
            // Items carry no required-field rules, so any item passes validation.
            obj.Validacoes = new List<Validacao>();
        }

        //Função de validações para delete
        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = string.Empty;

            // Deletes are always allowed. AcertaItens depends on this to drop items that are no
            // longer on the quote.
            return true;
        }
    }
}
