using System;
using System.Collections.Generic;
using System.Linq;
using BlModuloFinanceiro;
using dbCnhSystem;

namespace blCnhSystem
{
    /// <summary>
    /// Line item of a process: it holds an item id, a quantity and a unit price, and exposes the
    /// loaded Item plus a computed total.
    /// </summary>
    public class ProcessosItens :BLBase.busMaster
    {
        #region ATRIBUTOS
        /// <summary>
        /// Cache behind OItem, checked against IDItens on every read.
        /// </summary>
        private Item _Item;
        public int IDProcessosItens { get; set; }
        public int IDProcessosItensAgrupamento { get; set; }
        public Item OItem
        {
            get
            {
                // Reloads when nothing is cached yet or when IDItens was changed after the last
                // load, so the returned Item follows the current id.
                if (_Item == null || _Item.GetPK() != IDItens)
                {
                    _Item = (Item)new ItemControl().getById(IDItens);
                }
                return _Item;
            }
        }
        public int IDItens { get; set; }
        public int Quantidade { get; set; }
        public double ValorUnitario { get; set; }
        /// <summary>
        /// Computed on each read, never stored; for example Quantidade 3 and ValorUnitario 2.5 give
        /// 7.5.
        /// </summary>
        public double ValorTotal { get { return Quantidade*ValorUnitario; } }

        public Boolean FlagAlteracao { get; set; }
        public int IdProcessos { get; set; }
        public Int32 IdPacotesItens { get; set; }
        #endregion

        #region UTILS
        /// <summary>
        /// ValorUnitario keeps its default of 0, so a new line totals 0 until a price is set.
        /// </summary>
        public ProcessosItens() 
        {
            IDProcessosItens = 0;
            IDProcessosItensAgrupamento = 0;
            IDItens = 0;
            Quantidade = 0;
            IdProcessos = 0;
            FlagAlteracao = false;
            IdPacotesItens = 0;
        }
        public override string GetDescription()
        {
            return string.Empty;
        }
        public override int GetPK()
        {
            return IDProcessosItens;
        }

        public override void SetPK(int Valor)
        {
            IDProcessosItens = Valor;
        }
        /// <summary>
        /// Values are positional; ValorTotal goes in as the computed product, while FlagAlteracao
        /// and OItem are not included.
        /// </summary>
        public override object[] GetValues()
        {
            return new object[] { IDProcessosItens,
                                  IDProcessosItensAgrupamento,
                                  IDItens,
                                  Quantidade,
                                  ValorUnitario,
                                  ValorTotal,
                                  IdProcessos,
                                  IdPacotesItens };
        }
        #endregion
    }

    /// <summary>
    /// Groups process line items under one payment form and payment condition, with discount,
    /// interest and down-payment values, and derives its totals from those lines.
    /// </summary>
    public class ProcessosItensAgrupamento :BLBase.busMaster
    {
        #region ATRIBUTOS
        /// <summary>
        /// Origin key passed together with this grouping's primary key to find its titles.
        /// </summary>
        public const string ChaveTit = "prc";
        public int IDProcessosItensAgrupamento { get; set; }
        public int IDProcessos { get; set; }
        public Int32 IDFormaPagamento { get; set; }
        public string SitProcEnum { get; set; }

        public Int32 IDCondicaoPagamento
        {
            get { return _IdCondicaoPagamento; }
            set { _IdCondicaoPagamento = value; }
        }

        [Util.Annotations.IsComparable(false)]
        public string DescForma { get; set; }
            
        [Util.Annotations.IsComparable(false)]
        public string DescCond { get; set; }

        public DateTime DataHoraInclusao { get; set; }

        [Util.Annotations.IsComparable(false)]
        public List<ProcessosItens> Itens {
            get
            {
                // Loaded when the cache is null and kept afterwards, so
                // IDProcessosItensAgrupamento must hold its final id before Itens or any total is
                // read; a later id change does not reload the list.
                if (_Itens == null)
                    _Itens = new ProcessosItensControl().GetProcessosItensByIdAgrupamento(IDProcessosItensAgrupamento);
                return _Itens;
            }
        }

        [Util.Annotations.IsComparable(false)]
        public List<Titulos> titAgr {
            get
            {
                // The lookup uses GetPK(), which is IDProcessosItensAgrupamento, together with
                // ChaveTit; assigning null through the setter makes the next read query again.
                if (_titAgr == null)
                    _titAgr = new TitulosControl().GetByIdOrigemChave(GetPK(), ChaveTit);
              
                return _titAgr;
            }
            set
            {
                _titAgr = value;
            }
        }

        [Util.Annotations.IsComparable(false)]
        public System.Drawing.Color BackColor { get; set; }
        [Util.Annotations.IsComparable(false)]
        public System.Drawing.Color SelectionBackColor { get; set; }
        [Util.Annotations.IsComparable(false)]
        public System.Drawing.Color ForeColor { get; set; }
        [Util.Annotations.IsComparable(false)]
        public System.Drawing.Color SelectionForeColor { get; set; }

        /// <summary>
        /// Função implementada para facilitar bindings com datas: copia as datas do objeto de origem para o objeto de destino, descartando os milissegundos.
        /// </summary>
        public Titulos SubstituiDatas(Titulos objdest, Titulos objsrc)
        {
            // Walks the destination's public properties and copies only those of type DateTime
            // that can be both read and written; other types, including nullable dates, are
            // skipped. objdest is changed in place and also returned.
            foreach(var a in objdest.GetType().GetProperties()){
                if(a.PropertyType == typeof(DateTime) && a.CanRead && a.CanWrite){
                  
                        DateTime valsrc;
                        // The value goes through its string form and back through a parse, so the
                        // result follows the current culture's format; if parsing fails the
                        // destination keeps its own value.
                        if (DateTime.TryParse(a.GetValue(objsrc, null).ToString(), out valsrc))
                        {
                            // Rebuilding from year down to second drops the milliseconds, and the
                            // new value has unspecified kind.
                            a.SetValue(objdest, new DateTime(valsrc.Year, valsrc.Month, valsrc.Day, valsrc.Hour, valsrc.Minute, valsrc.Second), null);
                        }
                }
            }
            return objdest;
        }
        
        public string DataFormatada
        { 
            get
            {
                // Short date in the current culture, with the time part dropped.
                return DataHoraInclusao.ToShortDateString();
            }
        }

        public double ValorFinal
        { 
            get
            {
                // Applies the discount, then adds simple interest at JurosMes over the instalments
                // of the chosen condition, reloaded whenever IDCondicaoPagamento no longer matches it.
                if (_CondPag.GetPK() != IDCondicaoPagamento)
                    _CondPag = (CondicoesPagamento)new CondicoesPagamentoControl().getById(IDCondicaoPagamento);
                return OperacoesFinanceiras.ValorPresenteSimples(OperacoesFinanceiras.CalculaDesconto(Itens.Sum(p => p.ValorTotal), Desconto),_CondPag.lstParcelas.Count,JurosMes);
            }
        }
        /// <summary>
        /// Sums the line totals, which loads Itens if it is not yet loaded; lines of 120 and 80
        /// give 200.
        /// </summary>
        public double ValorTotal { get { return Itens.Sum(p => p.ValorTotal) ; } }

        public double ValorTotalComDesconto 
        { get
          {
              // "R" takes Desconto as a money amount: a total of 200 with Desconto 10 gives 190.
              if (TipoDesconto == "R")
              {
                  return Itens.Sum(p => p.ValorTotal) - this.Desconto;
              }
              else if(TipoDesconto == "P")
              {
                  // "P" takes Desconto as a percentage: a total of 200 with Desconto 10 gives 200
                  // - 20 = 180.
                  return Itens.Sum(p => p.ValorTotal) - (Itens.Sum(p => p.ValorTotal) * (this.Desconto/100));
              }
              else
              {
                  // Any other TipoDesconto, null included, applies no discount.
                  return Itens.Sum(p => p.ValorTotal);
              }
          }
        }
        /// <summary>
        /// Applies the same rules as ValorTotalComDesconto and formats the result as currency in
        /// the current culture.
        /// </summary>
        public string ValorTotalComDescontoFormatado
        {
            get           
            { 
              if (TipoDesconto == "R")
              {
                  return String.Format("{0:c}", Itens.Sum(p => p.ValorTotal) - Desconto);
              }
              else if (TipoDesconto == "P")
              {
                  return String.Format("{0:c}", Itens.Sum(p => p.ValorTotal) - (Itens.Sum(p => p.ValorTotal) * (Desconto / 100)));
              }
              else
              {
                  return String.Format("{0:c}",Itens.Sum(p => p.ValorTotal));
              }
            }
        }

        /// <summary>
        /// Stored separately from the computed ValorTotal and not part of GetValues.
        /// </summary>
        public double ValorTotalBanco { get; set; }
        public string TipoDesconto { get; set; }
        public double Desconto { get; set; }
        public double JurosMes { get; set; }
        public double Entrada { get; set; }

        public string ValorTotalFormatado
        { get
          {
              return String.Format("{0:c}", ValorTotal);
          }
        }
        public Boolean FlagAlteracao { get; set; }
        private int _IdCondicaoPagamento;
        private List<ProcessosItens> _Itens;
        private List<Titulos> _titAgr;
        private CondicoesPagamento _CondPag;
        #endregion

        #region UTILS
        public ProcessosItensAgrupamento()
        {
            IDProcessosItensAgrupamento = 0;
            IDProcessos = 0;
            IDFormaPagamento = 0;
            IDCondicaoPagamento = 0;
            FlagAlteracao = false;
            // Gives ValorFinal a non-null condition to compare against, so its first read can call
            // GetPK and then load the condition matching IDCondicaoPagamento.
            _CondPag = new CondicoesPagamento();
        }

        public override string GetDescription()
        {
            return string.Empty;
        }

        public override int GetPK()
        {
            return IDProcessosItensAgrupamento;
        }

        public override void SetPK(int Valor)
        {
            IDProcessosItensAgrupamento = Valor;
        }

        /// <summary>
        /// Positional values; ValorTotal is the computed sum of the lines, so building this array
        /// loads Itens, while ValorTotalBanco, SitProcEnum and the description and color fields are
        /// left out.
        /// </summary>
        public override object[] GetValues()
        {
            return new object[] {IDProcessosItensAgrupamento,
                                 IDProcessos,
                                 IDFormaPagamento,
                                 IDCondicaoPagamento,
                                 DataHoraInclusao,
                                 ValorTotal,
                                 TipoDesconto,
                                 Desconto,
                                 JurosMes,
                                 Entrada };
        }
        #endregion
    }
}
