/*
 * Represents a fee charged on a process and links it to a financial title in BlModuloFinanceiro.
 * The title is looked up lazily by this fee's id under the key "PRT" and then cached. When no
 * title is found, a new blank Titulos is used. IdLocalBaixa reads and writes through that cached
 * title's Baixa. Descricao, ValorOriginal and ValorTaxaForm load the chosen Item once by IDItens
 * and share it. GetValues supplies the column values in a fixed order, with the client-paid flag
 * written as "S" or "N".
 */
using System;
using System.Linq;
using Util.Annotations;
using BLBase;
using BlModuloFinanceiro;
using MenuBase;

namespace blCnhSystem
{
    public class ProcessosTaxas : busMaster
    {
        public            int           IDProcessosTaxas { get; set; }
        public            int           IDProcessos { get; set; }
        public            int           IDUsuarios { get; set; }
        public            int           IDClientes { get; set; }
        public            int           IDItens { get; set; }
        public            int           IDAgentes { get; set; }
        public            bool          PagoPeloCliente { get; set; }
        /// <summary>
        /// Titles are matched to a fee by IdOrigem equal to IDProcessosTaxas together with this
        /// key. ProcessosTaxasControl.write uses the same pairing.
        /// </summary>
        public const      string        ChaveParaTitulo = "PRT";
        private           Titulos       _TitIntegracao;
        public            Titulos       TituloIntegracao
        {
            get
            {
                // The lookup runs only once per instance, so a title saved after the first access
                // is not seen by this object.
                if (_TitIntegracao == null)
                {
                    _TitIntegracao = new TitulosControl().GetByIdOrigemChave(IDProcessosTaxas, ChaveParaTitulo).FirstOrDefault();
                    if (_TitIntegracao == null)
                        _TitIntegracao = new Titulos();

                    // Copies a stored local id onto the Baixa of the title that was just loaded.
                    if (_IdLocalBaixa != 0) 
                    {
                        _TitIntegracao.Baixa.IDLocaisBaixa = _IdLocalBaixa;
                    }
                }
                return _TitIntegracao;
            }
        }

        private int _IdLocalBaixa;
        /// <summary>
        /// Reading or writing this property triggers the title lookup on first use, which is a
        /// database call through TitulosControl.
        /// </summary>
        [IsComparable(false)] public int IdLocalBaixa
        {
            get { return TituloIntegracao.Baixa.IDLocaisBaixa; }
            // The chained assignment puts the same value into both the field and the cached
            // title's Baixa.
            set { _IdLocalBaixa = TituloIntegracao.Baixa.IDLocaisBaixa = value; }
        }
        [IsComparable(false)] public int IDOperadoresPagamento { get; set; }
        [IsComparable(false)] public DateTime DataHoraInclusao { get; set; }
        
        private Item _Item;
        /// <summary>
        /// The first access loads the Item by IDItens and caches it. If IDItens changes afterwards,
        /// this still reads the old item.
        /// </summary>
        [IsComparable(false)] public string Descricao
        {
            get
            {
                if (_Item == null)
                    _Item = (Item) new ItemControl().getById(IDItens);
                return _Item.GetDescription();
            }
        }

        [IsComparable(false)]
        public double ValorOriginal
        {
            get
            {
                if (_Item == null)
                    _Item = (Item) new ItemControl().getById(IDItens);
                return _Item.Valor;
            }
        }
        public string Numero { get; set; }
        public DateTime DataPagamento { get; set; }

        public string ValorTaxaForm
        {
            get
            {
                if (_Item == null) _Item = (Item)new ItemControl().getById(IDItens);
                // The currency format follows the current thread culture.
                return string.Format("{0:c}", _Item.Valor);
            }
        }

        public string DataPagamentoFormatada
        {
            // Being paid by the client takes precedence over the date. For example,
            // PagoPeloCliente false with DataPagamento unset (MinValue) gives "Não paga". A date
            // of 5 March 2024 gives "05/03/2024".
            get { return PagoPeloCliente ? "Paga pelo cliente" : (DataPagamento == DateTime.MinValue ? "Não paga" : DataPagamento.ToString("dd/MM/yyyy")); }
        }

        public string ValorFormatado
        {
            get { return string.Format("{0:c}", Valor); }
        }

        public double Valor { get; set; }
        public bool Alterou { get; set; }

        /// <summary>
        /// DataPagamento keeps DateTime.MinValue, which the rest of the code treats as not paid.
        /// </summary>
        public ProcessosTaxas()
        {
            IDProcessosTaxas = 0;
            IDProcessos = 0;
            IDUsuarios = 0;
            IDClientes = 0;
            IDItens = 0;
            Numero = "";
            Alterou = false;
            PagoPeloCliente = false;
            IDAgentes = 0;
        }

        public override string GetDescription()
        {
            throw new NotImplementedException();
        }

        public override int GetPK()
        {
            return IDProcessosTaxas;
        }

        public override void SetPK(int Valor)
        {
            IDProcessosTaxas = Valor;
        }

        /// <summary>
        /// PagoPeloCliente goes out as "S" or "N". These are the same letters that
        /// ProcessosTaxasControl reads back from paga_pelo_cliente.
        /// </summary>
        public override object[] GetValues()
        {
            return new object[]   {
                            IDProcessosTaxas
                          , IDProcessos
                          , IDUsuarios
                          , IDClientes
                          , IDItens
                          , Numero
                          , DataPagamento
                          , Valor
                          , IDOperadoresPagamento
                          , DataHoraInclusao
                          , PagoPeloCliente ? "S" : "N"
                          , IDAgentes
                          };
        }
    }
}
