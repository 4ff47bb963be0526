/*
 * Reads budget rows from the dbOrcamentos queries into Orcamentos objects, validates budgets
 * before saving, and checks whether a payment condition or payment form is still in use. Every
 * parsed budget also loads its item values through ValoresItensResControl. Saving runs in a fixed
 * order: write stores the budget row first and gets its key. Only then does AcertaItens use that
 * key to make the stored OrcamentosItens rows match the item values held in the budget. It
 * deletes, updates and inserts them through OrcamentosItensControl.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BLBase;
using dbBase;
using dbCnhSystem;
using Util;

namespace blCnhSystem
{
    //Controla todas as funções de orçamentos
    public class OrcamentosControl : ControlMaster
    {
        public OrcamentosControl()
        {
        }

        /// <summary>
        /// Retorna a lista de Orcamentos
        /// </summary>
        /// <returns></returns>
        public List<Orcamentos> GetOrcamentos()
        {
            List<Orcamentos> tpl = new List<Orcamentos>();
            // Each row becomes one Orcamentos through ParseSingleRowDataTable, so each budget also
            // runs its own item-values query. An empty table yields an empty list, not null.
            DataTable dt = dbOrcamentos.dbGetOrcamentos();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                Orcamentos Orcamentos = new Orcamentos();
                Orcamentos = (Orcamentos)ParseSingleRowDataTable(dt.Rows[i]);
                tpl.Add(Orcamentos);
            }
            return tpl;
        }


        /// <summary>
        /// Returns true when no budget references the payment condition. When one or more do, it
        /// returns false and Mensagem holds one line ending in CRLF, so callers can append it to
        /// other messages. Mensagem is always assigned, and it is empty on success.
        /// </summary>
        public Boolean CondPagLivre(int IdCondPag, out String Mensagem)
        {
            Mensagem = String.Empty;
            DataTable dt = dbOrcamentos.dbGetOrcamentosByIdCondPag(IdCondPag);
            if (dt.Rows.Count > 0)
            {
                Mensagem += "Existem orçamentos relacionados a esta condição de pagamento.\r\n";
            }
            return dt.Rows.Count == 0;
        }

        /// <summary>
        /// Same check as CondPagLivre, run against the payment form key instead of the condition
        /// key.
        /// </summary>
        public Boolean FormPagLivre(int IdFormPag, out String Mensagem)
        {
            Mensagem = String.Empty;
            DataTable dt = dbOrcamentos.dbGetOrcamentosByIdFormPag(IdFormPag);
            if (dt.Rows.Count > 0)
            {
                Mensagem += "Existem orçamentos relacionados a esta forma de pagamento.\r\n";
            }
            return dt.Rows.Count == 0;
        }

        /// <summary>
        /// Retorna a lista de Orcamentos do serviço
        /// </summary>
        /// <returns></returns>
        public List<Orcamentos> GetOrcamentosByIdServicos(int IdServicos)
        {
            List<Orcamentos> tpl = new List<Orcamentos>();
            DataTable dt = dbOrcamentos.dbGetOrcamentosByIdServicos(IdServicos);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                Orcamentos Orcamentos = new Orcamentos();
                Orcamentos = (Orcamentos)ParseSingleRowDataTable(dt.Rows[i]);
                tpl.Add(Orcamentos);
            }
            return tpl;
        }

        /// <summary>
        /// Retorna a lista de Orcamentos pendentes do cliente
        /// </summary>
        /// <returns></returns>
        public List<Orcamentos> GetOrcamentosPendentesCliente(int IdClientes, int IdServico, String Categoria)
        {
            List<Orcamentos> tpl = new List<Orcamentos>();
            // The client, service and category filter is applied by the database query; rows are
            // then parsed exactly as in GetOrcamentos.
            DataTable dt = dbOrcamentos.dbGetOrcamentosPendentesClientes(IdClientes, IdServico, Categoria);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                Orcamentos Orcamentos = new Orcamentos();
                Orcamentos = (Orcamentos)ParseSingleRowDataTable(dt.Rows[i]);
                tpl.Add(Orcamentos);
            }
            return tpl;
        }

        /// <summary>
        /// Retorna a lista de Orcamentos do cliente para o grid
        /// </summary>
        /// <returns></returns>
        public List<Orcamentos> GetOrcamentosByIdCliente(int id_cliente)
        {
            List<Orcamentos> tpl = new List<Orcamentos>();
            DataTable dt = dbOrcamentos.dbGetOrcamentosByIdClientes(id_cliente);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                Orcamentos Orcamentos = new Orcamentos();
                // This query's rows carry an extra servico column, which only
                // ParseSingleRowComServico reads into the object.
                Orcamentos = ParseSingleRowComServico(dt.Rows[i]);
                tpl.Add(Orcamentos);
            }
            return tpl;
        }

        public void AtualizaDadosCliente(int id_cliente, int id_orcamentos)
        {
            dbClientes.dbAtualizaDadosCliente(id_cliente, id_orcamentos);
        }

        /// <summary>
        /// Faz o Parse de DataRow para o objeto busOrcamentos
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            // A null row yields null instead of an exception. The rows passed in by this class
            // come from DataTable.Rows, whose entries are never null.
            if (dr != null)
            {
                Orcamentos tpl = new Orcamentos
                {
                    IDOrcamentos = Util.Util.ParseInt(dr["id_orcamentos"]),
                    IDOperadores = Util.Util.ParseInt(dr["id_operadores"]),
                    IDUsuarios = Util.Util.ParseInt(dr["id_usuarios"]),
                    IDClientes = Util.Util.ParseInt(dr["id_clientes"]),
                    IDServicos = Util.Util.ParseInt(dr["id_servicos"]),
                    DataOrcamento = Util.Util.ParseDateTime(dr["data_orcamento"]),
                    Valor = Util.Util.ParseDouble(dr["valor"]),
                    DataValidade = Util.Util.ParseDateTime(dr["data_validade"]),
                    Nome = Util.Util.ParseString(dr["nome"]),
                    CategoriaPretendida = Util.Util.ParseString(dr["categoria_pretendida"]),
                    Email = Util.Util.ParseString(dr["email"]),
                    Cpf = Util.Util.ParseString(dr["cpf"]),
                    DataNascimento = Util.Util.ParseDateTime(dr["data_nascimento"]),
                    Contato = Util.Util.ParseString(dr["contato"]),
                    IdFormaPagamento = Util.Util.ParseInt(dr["id_formas_pagamento"]),
                    IdCondicaoPagamento = Util.Util.ParseInt(dr["id_condicoes_pagamento"]),
                    JurosMes = Util.Util.ParseDouble(dr["juros_mes"]),
                    TipoDesconto = Util.Util.ParseString(dr["tipo_desconto"]),
                    Desconto = Util.Util.ParseDouble(dr["desconto"]),
                    Entrada = Util.Util.ParseDouble(dr["entrada"]),
                    IdOrcamentosModelos = Util.Util.ParseInt(dr["id_orcamentos_modelos"]),
                    Observacoes = Util.Util.ParseString(dr["observacoes"])
                };
                // Besides the columns, each parsed budget loads its item values with a separate
                // query keyed by GetPK, so parsing N rows costs N extra lookups. AcertaItens later
                // compares the stored items against this lstValItensRes list.
                ValoresItensResControl vir = new ValoresItensResControl();
                tpl.lstValItensRes = vir.GetValoresItens(tpl.GetPK(), false);
                return tpl;
            }
            return null;
        }

        public Orcamentos ParseSingleRowComServico(DataRow dr)
        {
            // Reuses the full parse, item values included, and then adds servico. The row must
            // therefore contain every column ParseSingleRowDataTable reads, plus servico.
            Orcamentos tpl = (Orcamentos)ParseSingleRowDataTable(dr);
            tpl.Servico = Util.Util.ParseString(dr["servico"]);
            return tpl;
        }

        /// <summary>
        /// Seta o tipo do bean
        /// </summary>
        public override void SetTipoBean()
        {
            this.TipoBean = typeof(Orcamentos);
        }

        /// <summary>
        /// Seta o tipo do objeto do acesso ao banco de dados
        /// </summary>
        public override void SetTipoObjDB()
        {
            this.objDB = new dbOrcamentos(false);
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
            // Builds one Validacao per failing field, named by the field it refers to; an empty
            // list means the budget passes. The new list replaces obj.Validacoes instead of adding
            // to it.
            List<Validacao> lstValidacoes = new List<Validacao>();
            Orcamentos tpl = (Orcamentos)obj;
            String strMensagemObrigatorio = "Campo obrigatório";

            if (String.IsNullOrEmpty(tpl.Nome))
            {
                lstValidacoes.Add(new Validacao("Nome", strMensagemObrigatorio));
            }

            // A category of "T" counts as not chosen, the same as an empty one.
            if (String.IsNullOrEmpty(tpl.CategoriaPretendida) || tpl.CategoriaPretendida == "T")
            {
                lstValidacoes.Add(new Validacao("Categoria", strMensagemObrigatorio));
            }

            // DateTime.MinValue stands for an unset date, so a validity date that was never filled
            // in fails here.
            if (tpl.DataValidade == DateTime.MinValue)
            {
                lstValidacoes.Add(new Validacao("Validade", strMensagemObrigatorio));
            }

            // CPF is optional. It is checked with Util.ValidaCPF only when something was typed,
            // and a bad value gets its own message instead of the required-field one.
            if (!String.IsNullOrEmpty(tpl.Cpf) && !Util.Util.ValidaCPF(tpl.Cpf))
            {
                lstValidacoes.Add(new Validacao("cpf", "CPF inválido"));
            }

            // Zero is the unselected key for service, payment condition and payment form, so each
            // of them must point to a saved record.
            if (tpl.IDServicos == 0)
            {
                lstValidacoes.Add(new Validacao("Servico", strMensagemObrigatorio));
            }

            if (tpl.IdCondicaoPagamento == 0)
            {
                lstValidacoes.Add(new Validacao("CondPag", strMensagemObrigatorio));
            }

            if (tpl.IdFormaPagamento == 0)
            {
                lstValidacoes.Add(new Validacao("FormaPag", strMensagemObrigatorio));
            }

            if (String.IsNullOrEmpty(tpl.Contato))
            {
                lstValidacoes.Add(new Validacao("Contato", strMensagemObrigatorio));
            }

            obj.Validacoes = lstValidacoes;
        }

        //Função de validações para delete
        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            // No rule blocks deletion here: Mensagem stays empty, so every budget is accepted.
            Mensagem = string.Empty;

            return Mensagem == string.Empty;
        }

        public override Int32 write(busMaster obj)
        {
            // The budget row is saved first because AcertaItens needs the key that write returns.
            Int32 ret = base.write(obj);
            // Items are reconciled only when isValidExterno accepts the object. Otherwise ret is
            // returned without SetPK being called, and the stored items are left as they were.
            if (isValidExterno(obj))
            {
                obj.SetPK(ret);
                AcertaItens((Orcamentos)obj);
            }
            return ret;
        }

        /// <summary>
        /// Makes the stored items of the budget match lstValItensRes by item id. Stored items whose
        /// id is absent are deleted, items present in both are overwritten with the new values, and
        /// values with no stored item become new rows. Example: stored ids 1, 2, 3 and values for
        /// 2, 3, 4 delete item 1, update items 2 and 3, and add item 4.
        /// </summary>
        public void AcertaItens(Orcamentos obj)
        {
            OrcamentosItensControl ori = new OrcamentosItensControl();
            List<OrcamentosItens> lstItens = ori.GetOrcamentosItensByIdOrcamentos(obj.GetPK());
            var lstItensExcluir = lstItens.Where(c => !obj.lstValItensRes.Select(o => o.IdItem).Contains(c.IDItens));
            // Both sides of the update are sorted by item id so that position i in one list
            // matches position i in the other. This pairing relies on each item id appearing at
            // most once in each list.
            var lstItensAlterar = lstItens.Where(c => obj.lstValItensRes.Select(o => o.IdItem).Contains(c.IDItens)).OrderBy(c => c.IDItens);
            var lstValItensAlterar = obj.lstValItensRes.Where(c => lstItens.Select(o => o.IDItens).Contains(c.IdItem)).OrderBy(c => c.IdItem);

            var lstItensAdd = obj.lstValItensRes.Where(c => !lstItens.Select(o => o.IDItens).Contains(c.IdItem));

            String str;
            foreach (OrcamentosItens Item in lstItensExcluir)
            {
                // The message from ori.delete is not inspected; str only fills the out parameter.
                ori.delete(Item, out str);
            }

            Int32 i = 0;
            // Turned into a list so the loop below can index it by i.
            List<ValoresItensRes> lstVTemp = lstValItensAlterar.ToList<ValoresItensRes>();
            foreach (OrcamentosItens Item in lstItensAlterar)
            {
                // The user, budget and client keys of the budget are copied onto each updated
                // item, so changes on the budget reach its items. IDItens keeps its stored value.
                Item.IDUsuarios = obj.IDUsuarios;
                Item.IDOrcamentos = obj.GetPK();
                Item.IDClientes = obj.IDClientes;
                Item.Quantidade = lstVTemp[i].Quantidade;
                Item.ValorUnitario = lstVTemp[i].ValorUnitario;
                Item.ValorTotal = lstVTemp[i].ValorTotal;
                Item.Desconto = lstVTemp[i].Desconto;
                Item.IdAgentes = lstVTemp[i].IdAgentes;
                Item.IdPacotesItens = lstVTemp[i].IdPacotesItens;
                ori.write(Item);
                i++;
            }

            // lstItensAdd is a deferred query evaluated at this point. The writes above never
            // change lstItens, so it yields the same values it would have yielded when it was
            // built.
            foreach (ValoresItensRes Val in lstItensAdd)
            {
                // IDPacotes is not set here, so it keeps the constructor's 0. IdPacotesItens is
                // taken from the value.
                OrcamentosItens oi = new OrcamentosItens
                {
                    IDUsuarios = obj.IDUsuarios,
                    IDOrcamentos = obj.GetPK(),
                    IDClientes = obj.IDClientes,
                    Quantidade = Val.Quantidade,
                    ValorUnitario = Val.ValorUnitario,
                    ValorTotal = Val.ValorTotal,
                    Desconto = Val.Desconto,
                    IDItens = Val.IdItem,
                    IdAgentes = Val.IdAgentes,
                    IdPacotesItens = Val.IdPacotesItens
                };
                ori.write(oi);
            }
        }
    }
}
