using System;
using System.Collections.Generic;
using System.Data;
using BLBase;
using dbModuloFinanceiro;

namespace BlModuloFinanceiro
{
    /// <summary>
    /// Controller of the bills (titulos_tbl): reads them by origin, agent, account, cost centre and
    /// payment method, numbers new ones, saves them with their settlement and changes their status.
    /// </summary>
    public class TitulosControl : ControlMaster
    {
        public TitulosControl()
            : base()
        {
        }

        public override void SetTipoBean()
        {
            TipoBean = typeof(Titulos);
        }

        public override void SetTipoObjDB()
        {
            objDB = new dbTitulos();
        }

        public override busMaster getById(object[] args)
        {
            return getById((int)args[0]);
        }

        /// <summary>
        /// Reads the columns of titulos_tbl; rows of its views and joins carry the same names.
        /// </summary>
        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            if (dr == null)
                return null;

            return new Titulos
            {
                IDTitulos = Util.Util.ParseInt(dr["id_titulos"]),
                IDUsuarios = Util.Util.ParseInt(dr["id_usuarios"]),
                IDAgentes = Util.Util.ParseInt(dr["id_agentes"]),
                IDCentroCusto = Util.Util.ParseInt(dr["id_centro_custo"]),
                IDContas = Util.Util.ParseInt(dr["id_contas"]),
                Numero = Util.Util.ParseString(dr["numero"]),
                DataEmissao = Util.Util.ParseDateTime(dr["data_emissao"]),
                DataVencimento = Util.Util.ParseDateTime(dr["data_vencimento"]),
                TipoMulta = Util.Util.ParseChar(dr["tipo_multa"]),
                Multa = Util.Util.ParseDouble(dr["multa"]),
                PercentualJuros = Util.Util.ParseDouble(dr["percentual_juros"]),
                ValorJurosAtual = Util.Util.ParseDouble(dr["valor_juros_atual"]),
                NossoNumero = Util.Util.ParseString(dr["nosso_numero"]),
                ValorDocumento = Util.Util.ParseDouble(dr["valor_documento"]),
                ValorPago = Util.Util.ParseDouble(dr["valor_pago"]),
                ValorMultaPago = Util.Util.ParseDouble(dr["valor_multa_pago"]),
                ValorJurosPago = Util.Util.ParseDouble(dr["valor_juros_pago"]),
                ValorDesconto = Util.Util.ParseDouble(dr["valor_desconto"]),
                ValorCustoBancario = Util.Util.ParseDouble(dr["valor_custo_bancario"]),
                Serie = Util.Util.ParseString(dr["serie"]),
                Imprimir = Util.Util.ParseChar(dr["imprimir"]),
                Gerado = Util.Util.ParseChar(dr["gerado"]),
                Situacao = Util.Util.ParseChar(dr["situacao"]),
                Parcela = Util.Util.ParseInt(dr["parcela"]),
                Historico = Util.Util.ParseString(dr["historico"]),
                NotaFiscal = Util.Util.ParseString(dr["nota_fiscal"]),
                Prorrogado = Util.Util.ParseChar(dr["prorrogado"]),
                NovaDataVencimento = Util.Util.ParseDateTime(dr["nova_data_vencimento"]),
                Tipo = Util.Util.ParseChar(dr["tipo"]),
                IdFormasPagamento = Util.Util.ParseInt(dr["id_formas_pagamento"]),
                IdOrigem = Util.Util.ParseInt(dr["id_origem"]),
                ChaveOrigem = Util.Util.ParseString(dr["chave_origem"]),
                IDOperadores_cancelamento_baixa = Util.Util.ParseInt(dr["id_operadores_cancelamento_baixa"]),
                Data_hora_cancelamento_baixa = Util.Util.ParseDateTime(dr["data_hora_cancelamento_baixa"]),
                IDOperadores_inclusao = Util.Util.ParseInt(dr["id_operadores_inclusao"]),
                Data_hora_inclusao = Util.Util.ParseDateTime(dr["data_hora_inclusao"]),
                NomeRelacionado = Util.Util.ParseString(dr["nome_relacionado"]),
                AgenciaCheque = Util.Util.ParseInt(dr["agencia_cheque"]),
                ContaCheque = Util.Util.ParseInt(dr["conta_cheque"]),
                NumeroCheque = Util.Util.ParseInt(dr["numero_cheque"]),
                EmitenteCheque = Util.Util.ParseString(dr["emitente_cheque"]),
                CustosCartaoCredito = Util.Util.ParseDouble(dr["custos_cartao_credito"]),
                DtHoraUltimaAlteracao = Util.Util.ParseDateTime(dr["data_hora_ultima_alteracao"])
            };
        }

        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<VerificacacaoReativacao>();
        }

        /// <summary>
        /// A bill needs its user, agent, number, type R or P, issue and due dates and a positive
        /// value (ProcessosItensAgrupamentoControl writes only bills of positive value).
        /// </summary>
        public override void PopulaValidacoes(busMaster obj)
        {
            Titulos tit = (Titulos)obj;
            obj.Validacoes = new List<Validacao>();

            if (tit.IDUsuarios == 0)
                obj.Validacoes.Add(new Validacao("usuario", "Campo obrigatório"));
            if (tit.IDAgentes == 0)
                obj.Validacoes.Add(new Validacao("agente", "Campo obrigatório"));
            if (string.IsNullOrEmpty(tit.Numero))
                obj.Validacoes.Add(new Validacao("numero", "Campo obrigatório"));
            if (tit.Tipo != 'R' && tit.Tipo != 'P')
                obj.Validacoes.Add(new Validacao("tipo", "Tipo de título deve ser P ou R"));
            if (tit.DataEmissao == DateTime.MinValue)
                obj.Validacoes.Add(new Validacao("dataemissao", "Campo obrigatório"));
            if (tit.DataVencimento == DateTime.MinValue)
                obj.Validacoes.Add(new Validacao("datavencimento", "Campo obrigatório"));
            if (tit.ValorDocumento <= 0)
                obj.Validacoes.Add(new Validacao("valor", "Campo obrigatório"));
        }

        /// <summary>
        /// A bill with a settlement stays until the settlement is removed (the callers delete the
        /// settlement first, as ProcessosTaxasControl does).
        /// </summary>
        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = string.Empty;
            if (new TitulosBaixaControl().GetByIdTitulo(obj.GetPK()).GetPK() > 0)
                Mensagem = "Título possui baixa. Exclua a baixa antes de excluir o título.";
            return Mensagem == string.Empty;
        }

        /// <summary>
        /// Saves the bill and gives it its id. A paid bill ('P') whose settlement was filled in
        /// and not yet saved gets that settlement saved with it; the settlement object keeps id 0,
        /// so the callers can tell that it was paid in this save (ProcessosItensAgrupamentoControl
        /// prints the receipt then, reading the settlement back from the database).
        /// </summary>
        public override int write(busMaster obj)
        {
            Titulos tit = (Titulos)obj;
            int id = base.write(tit);
            if (id > 0)
            {
                tit.IDTitulos = id;
                TitulosBaixa baixa = tit.Baixa;
                if (tit.Situacao == 'P' && baixa.GetPK() == 0 && baixa.Valor > 0)
                {
                    baixa.IDTitulos = id;
                    new TitulosBaixaControl().write(baixa);
                }
            }
            return id;
        }

        public List<Titulos> GetByIdOrigemChave(int IdOrigem, string ChaveOrigem)
        {
            return ParseListDataTable<Titulos>(dbTitulos.dbGetTitulosByIdOrigemChaveOrigem(IdOrigem, ChaveOrigem));
        }

        /// <summary>
        /// The bills of the origin not yet paid.
        /// </summary>
        public List<Titulos> GetByIdOrigemChaveAbertos(int IdOrigem, string ChaveOrigem)
        {
            return ParseListDataTable<Titulos>(dbTitulos.dbGetTitulosByIdOrigemChaveOrigemAbertos(IdOrigem, ChaveOrigem));
        }

        public List<Titulos> GetTitulosByIdAgentes(int IdAgentes)
        {
            return ParseListDataTable<Titulos>(dbTitulos.dbGetTitulosByIdAgentes(IdAgentes));
        }

        public List<Titulos> GetTitulosByIdContas(int IdContas)
        {
            return ParseListDataTable<Titulos>(dbTitulos.dbGetTitulosByIdContas(IdContas));
        }

        public List<Titulos> GetTitulosByIdCentroCusto(int IdCentroCusto)
        {
            return ParseListDataTable<Titulos>(dbTitulos.dbGetTitulosByIdCentroCusto(IdCentroCusto));
        }

        public List<Titulos> GetTitulosByIdFormasDePagamentos(int IdFormasPagamento)
        {
            return ParseListDataTable<Titulos>(dbTitulos.dbGetTitulosByIdFormasPag(IdFormasPagamento));
        }

        /// <summary>
        /// True when the client has an open bill due before today.
        /// </summary>
        public bool GetVerificaClienteTituloVencido(int IdClientes)
        {
            return dbTitulos.dbGetVerificaClienteTituloVencido(IdClientes).Rows.Count > 0;
        }

        /// <summary>
        /// The number of a new bill: the highest id so far plus one, plus Salto further numbers
        /// (callers ask for the next one with 0).
        /// </summary>
        public string GetProxNum(int Salto)
        {
            DataTable dt = dbTitulos.dbGetMaxIdTitulos();
            int ultimo = dt.Rows.Count > 0 ? Util.Util.ParseInt(dt.Rows[0][0]) : 0;
            return (ultimo + 1 + Salto).ToString();
        }

        /// <summary>
        /// The open bills of the batch settlement search (rows of titulos_tbl joined to the fee
        /// item, see LinhaGridBaixaTitulo.TitToList); zero, '\0', empty text and MinValue mean no filter.
        /// </summary>
        public DataTable GetTitulosBaixaLote(int IdAgentes, string NomeRelacionado, char TpTitulo, int IdCategoria,
            DateTime DtIni, DateTime DtFim, int IdItens, string NossoNumero)
        {
            return dbTitulos.dbGetTituloBaixaLote(IdAgentes, NomeRelacionado, TpTitulo, IdCategoria, DtIni, DtFim, IdItens, NossoNumero);
        }

        /// <summary>
        /// Sets the status ('P' paid, 'A' open); a cancellation back to 'A' also clears the paid value
        /// and records the operator.
        /// </summary>
        public void AtualizaSituacao(int IdTitulos, char Situacao, int IdOperador, bool Cancelamento)
        {
            new dbTitulos().dbAtualizaSituacao(IdTitulos, Situacao, IdOperador, Cancelamento);
        }
    }
}
