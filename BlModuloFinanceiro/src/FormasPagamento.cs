/*
 * Defines payment methods and the rules for when card payments are received. FormasPagamento
 * carries the record, its regulation flag and a two-field binary form. FormasPagamentoControl maps
 * database rows into it, checks required fields, refuses deletes while the method is still
 * referenced, and works out when a card payment is actually received. Yes/no columns are "S" or
 * "N" both when read in ParseSingleRowDataTable and when written in GetValues. GetProxDiaPagamento
 * uses the card fields together: the period type picks fixed-day or day-count mode, and the
 * weekend flag decides whether the result moves off Saturday and Sunday.
 */
using BLBase;
using System;
using System.Collections.Generic;
using System.Data;
using dbModuloFinanceiro;
using Serializacao;
using Serializacao.io;
using MenuBase;
using Util;
using Dialogos;

namespace BlModuloFinanceiro
{
    public class FormasPagamento : Regulamentavel, Serializavel
    {
        public int IDFormasPagamento { set; get; }
        public string Descricao { set; get; }
        public string DescricaoRegulamentada { set; get; }
        public bool CartaoCredito { set; get; }
        public int DiaRecebimentoBandeira { set; get; }
        public int QtdDiasRecebimentoBandeira { set; get; }
        /// <summary>
        /// In GetProxDiaPagamento, "F" uses a fixed day of the month from DiaRecebimentoBandeira,
        /// and "Q" a number of days after the due date from QtdDiasRecebimentoBandeira. The
        /// constructor defaults it to "F".
        /// </summary>
        public string TipoPeriodoRecebimentoBandeira { set; get; }
        public bool ConsideraFDSRecebimentoBandeira { set; get; }
        public string TipoCustoBandeira { set; get; }
        public double CustoBandeira { set; get; }
        public int IdLocalBaixaAutomatico { set; get; }
        public FormasPagamento()
        {
            IDFormasPagamento = 0;
            Descricao = "";
            Regulamentado = false;
            DescricaoRegulamentada = string.Empty;
            TipoCustoBandeira = "F";
            TipoPeriodoRecebimentoBandeira = "F";
        }

        public string getNomeClasse()
        {
            return "FormasPagamento";
        }

        /// <summary>
        /// Only IDFormasPagamento and Descricao are written, the int first and then the UTF string.
        /// deserializar must read them in the same order, and every other field on the receiving
        /// object keeps its value.
        /// </summary>
        public byte[] serializar()
        {
            ByteArrayOutputStream bo = new ByteArrayOutputStream();
            DataOutputStream dis = new DataOutputStream(bo);
            byte[] imagemCli = new byte[] { };

            dis.writeInt(this.IDFormasPagamento);
            dis.writeUTF(this.Descricao);

            return bo.toByteArray();
        }

        /// <summary>
        /// Fills this instance and returns it, rather than creating a new one.
        /// </summary>
        public Serializavel deserializar(byte[] _dados)
        {
            DataInputStream di = new DataInputStream(new ByteArrayInputStream(_dados));
            byte[] imagemCli = new byte[] { };

            this.IDFormasPagamento = di.readInt();
            this.Descricao = di.readUTF();

            return this;
        }

        public override string GetDescription()
        {
            return this.Descricao;
        }

        public override int GetPK()
        {
            return IDFormasPagamento;
        }

        public override void SetPK(int Valor)
        {
            this.IDFormasPagamento = Valor;
        }

        public override object[] GetValues()
        {
            // The array is positional. Booleans become "S" or "N", matching what
            // ParseSingleRowDataTable reads back, and TipoCustoBandeira comes last even though it
            // is declared earlier.
            return new object[] { this.IDFormasPagamento, this.Descricao, this.DescricaoRegulamentada, this.CartaoCredito ? "S" : "N", this.DiaRecebimentoBandeira, this.QtdDiasRecebimentoBandeira, this.TipoPeriodoRecebimentoBandeira, this.ConsideraFDSRecebimentoBandeira ? "S" : "N", this.CustoBandeira, this.IdLocalBaixaAutomatico, this.TipoCustoBandeira };
        }

        public override string ToString()
        {
            return Descricao;
        }

        public override string FieldRegName
        {
            get { return "regulamentado"; }
        }

        public override bool Regulamentado { get; set; }
    }
    
    #region Controles
    public class FormasPagamentoControl : ControlMaster
    {
        public FormasPagamentoControl() { }

        public List<FormasPagamento> GetFormasPagamento()
        {
            List<FormasPagamento> lstFormasPagamento = new List<FormasPagamento>();
            DataTable dtFormasPagamento = dbFormasPagamento.dbGetFormasPagamento();

            for (int i = 0; i < dtFormasPagamento.Rows.Count; i++)
            {
                FormasPagamento FormasPagamento = new FormasPagamento();
                FormasPagamento = (FormasPagamento)this.ParseSingleRowDataTable(dtFormasPagamento.Rows[i]);
                lstFormasPagamento.Add(FormasPagamento);
            }
            return lstFormasPagamento;
        }

        public override busMaster ParseSingleRowDataTable(System.Data.DataRow dr)
        {
            if (dr != null)
            {
                // The flag columns are compared after upper-casing, so "s" and "S" both mean true,
                // and any other value means false.
                return new FormasPagamento()
                {
                    IDFormasPagamento = Util.Util.ParseInt(dr["id_formas_pagamento"]),
                    Descricao = Util.Util.ParseString(dr["descricao"]),
                    Regulamentado = Util.Util.ParseChar(dr["regulamentado"]).ToString().ToUpper() == "S",
                    DescricaoRegulamentada = Util.Util.ParseString(dr["descricao_regulamentada"]),
                    CartaoCredito = (dr["cartao_credito"].ToString().ToUpper() == "S"),
                    DiaRecebimentoBandeira = Util.Util.ParseInt(dr["DIA_recebimento_da_bandeira"]),
                    QtdDiasRecebimentoBandeira = Util.Util.ParseInt(dr["qtd_dias_recebimento_da_bandeira"]),
                    TipoPeriodoRecebimentoBandeira = Util.Util.ParseString(dr["tipo_periodo_recimento_bandeira"]),
                    ConsideraFDSRecebimentoBandeira = (dr["considera_fds_recimento_bandeira"].ToString().ToUpper() == "S"),
                    CustoBandeira = Util.Util.ParseDouble(dr["custo_bandeira"]),
                    TipoCustoBandeira = dr["tipo_custo_bandeira"].ToString(),
                    IdLocalBaixaAutomatico = Util.Util.ParseInt(dr["id_local_baixa_automatico"])
                };
            }
            else
                return null;
        }

        public override void SetTipoBean()
        {
            TipoBean = typeof(FormasPagamento);
        }

        public override void SetTipoObjDB()
        {
            objDB = new dbFormasPagamento();
        }

        public override busMaster getById(object[] args)
        {
            // Throws InvalidCastException unless args[0] is a boxed int.
            return getById((int)args[0]);
        }

public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            List<VerificacacaoReativacao> lstVerificacoesReativacao = new List<VerificacacaoReativacao>();
            return lstVerificacoesReativacao;
        }

        override public void PopulaValidacoes(busMaster obj)
        {
            obj.Validacoes = new List<Validacao>();
            FormasPagamento fPag = (FormasPagamento)obj;

            if (string.IsNullOrEmpty(fPag.Descricao))
            {
                obj.Validacoes.Add(new Validacao("descricao", "Campo obrigatório"));
            }
            // A credit-card method needs a location for automatic settlement; without one, the
            // ldrLocalBaixa field is flagged.
            if (fPag.CartaoCredito && fPag.IdLocalBaixaAutomatico == 0)
            {
                fPag.Validacoes.Add(new Validacao("ldrLocalBaixa", "Campo obrigatório"));
            }
        }

        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = string.Empty;

            TitulosControl ctrlTitulos = new TitulosControl();
            // Each blocking reason is appended rather than returned at once, so the message can
            // list several reasons together.
            if (ctrlTitulos.GetTitulosByIdFormasDePagamentos(obj.GetPK()).Count > 0)
                Mensagem += "Existem títulos utilizando essa forma de pagamento.\r\n";
        
            string infoMessage;
            
            if (VariaveisFinanceiro.lstFuncoesisValidDelFormasPag != null)
            {
                foreach (delIsValidFunction isValidFunction in VariaveisFinanceiro.lstFuncoesisValidDelFormasPag)
                {
                    // A check that fails without a message does not block the delete; only
                    // failures that carry text are added.
                    if (!isValidFunction(obj.GetPK(), out infoMessage) && !string.IsNullOrEmpty(infoMessage))
                        Mensagem += infoMessage;
                }
            }


            // A parameter value of 0, or one that ParseInt turns into 0, means no default is
            // configured, and this check is skipped.
            int idFormPagEar = Util.Util.ParseInt(VariaveisFinanceiro.GetValorParametro("ID_FORMA_PAGAMENTO_PADRAO", VariaveisSistema.IdUsuarios));
            if (idFormPagEar != 0)
            {
                if (obj.GetPK() == idFormPagEar)
                {
                    Mensagem += "Utilizada no parâmetro: Forma de pagamento padrão para taxas do processo";
                }
            }

            // Example: if one title uses the method, Mensagem becomes the prefix followed by the
            // title line, and the result is false.
            if (Mensagem != string.Empty)
                Mensagem = "Impossível excluir.\r\n" + Mensagem;
            return Mensagem == string.Empty;
        }

        public DateTime GetProxDiaPagamento(FormasPagamento fPag, DateTime data_vencimento)
        {
            // Starts from the current time, which is returned unchanged when neither mode applies,
            // for example for a method that is not a credit card.
            DateTime dtNow = Functions.GetDataHoraAtual();
            DateTime data_financeiro = dtNow;
            // TPR Fixo
            if (fPag.TipoPeriodoRecebimentoBandeira == "F" && fPag.CartaoCredito && fPag.DiaRecebimentoBandeira > 0)
            {
                int dayF = fPag.DiaRecebimentoBandeira;
                int monthF = dtNow.Month;
                int yearF = dtNow.Year;

                // If the fixed day has already passed this month, the date moves to next month,
                // and December wraps to January of the next year; on the day itself the current
                // month is kept. Example: with day 10 and today the 15th of month 12, the result
                // is day 10 of month 1 of the next year.
                if (dayF < dtNow.Day && monthF < 12)
                    monthF++;
                else if (dayF < dtNow.Day && monthF == 12)
                {
                    yearF++;
                    monthF = 01;
                }

                // Clamps to the length of the month: day 31 in April becomes the 30th.
                if (DateTime.DaysInMonth(yearF, monthF) < dayF)
                {
                    dayF = DateTime.DaysInMonth(yearF, monthF);
                }

                // Fixed mode does not use data_vencimento, and the result is midnight of that day.
                data_financeiro = new DateTime(yearF, monthF, dayF);
            }
            // TPR Quantidade de dias
            else if (fPag.TipoPeriodoRecebimentoBandeira == "Q" && fPag.CartaoCredito && fPag.QtdDiasRecebimentoBandeira > 0)
            {
                // Type "Q" returns the due date plus QtdDiasRecebimentoBandeira days.
                data_financeiro = data_vencimento.AddDays(fPag.QtdDiasRecebimentoBandeira);
            }

            // Moves forward one day at a time past weekends, so a Saturday becomes the following
            // Monday. This applies to both modes and to the current-date fallback, for card
            // methods that do not count weekends.
            while (fPag.CartaoCredito && !fPag.ConsideraFDSRecebimentoBandeira && (data_financeiro.DayOfWeek == DayOfWeek.Sunday || data_financeiro.DayOfWeek == DayOfWeek.Saturday))
            {
                data_financeiro = data_financeiro.AddDays(1);
            }
            return data_financeiro;
        }
    }
    #endregion
}
