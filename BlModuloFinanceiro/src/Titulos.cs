/*
 * Holds one financial title as a set of properties with defaults from the constructor, and exposes
 * its data in two fixed orders: serializar and deserializar write and read the first 29 fields as
 * a binary stream, while GetValues returns those same 29 in the same order followed by 13 more.
 * GetPK and SetPK map the key to IDTitulos, which also drives the lazy Baixa lookup. Baixa and
 * Nome reach other controls when read, and both are kept out of GetValues and of the stream. Any
 * change to field order must be made in serializar and deserializar together.
 */
using System;
using BLBase;
using Serializacao.io;
using Serializacao;
using Util;
using Util.Annotations;

namespace BlModuloFinanceiro
{
    /// <summary>
    /// A receivable or payable title. Properties marked IsComparable(false) are left out of
    /// comparisons.
    /// </summary>
    public class Titulos : busMaster, Serializavel
    {
        /// <summary>
        /// Key returned by GetPK and set by SetPK; Baixa also uses it for its lookup, so reading
        /// Baixa while it is still 0 queries with ID 0.
        /// </summary>
        public int IDTitulos { get; set; }
        /// <summary>
        /// Excluded from comparisons but still written by serializar and listed in GetValues.
        /// </summary>
        [IsComparable(false)]
        public int IDUsuarios { get; set; }
        public int IDAgentes { get; set; }
        public int IDCentroCusto { get; set; }
        public int IDContas { get; set; }
        public string Numero { get; set; }
        public DateTime DataEmissao { get; set; }
        public DateTime DataVencimento { get; set; }
        public char TipoMulta { get; set; }
        public double Multa { get; set; }
        public double PercentualJuros { get; set; }
        public double ValorJurosAtual { get; set; }
        public string NossoNumero { get; set; }
        public double ValorDocumento { get; set; }
        /// <summary>
        /// Like IDUsuarios, kept out of comparisons yet serialized at position 15 of the stream and
        /// listed in GetValues.
        /// </summary>
        [IsComparable(false)]
        public double ValorPago { get; set; }
        public double ValorMultaPago { get; set; }
        public double ValorJurosPago { get; set; }
        public double ValorDesconto { get; set; }
        public double ValorCustoBancario { get; set; }
        public string Serie { get; set; }
        public char Imprimir { get; set; }
        public char Gerado { get; set; }
        public char Situacao { get; set; }
        public int Parcela { get; set; }
        public string Historico { get; set; }
        public string NotaFiscal { get; set; }
        public char Prorrogado { get; set; }
        public DateTime NovaDataVencimento { get; set; }
        public char Tipo { get; set; }
        public int IdFormasPagamento { get; set; }
        public string NomeRelacionado { get; set; }

        /// <summary>
        /// The constructor does not set this, so it starts false; it is neither serialized nor
        /// returned by GetValues.
        /// </summary>
        [IsComparable(false)]
        public bool PermiteSalvar { get; set; }

        /// <summary>
        /// Null means either that Baixa has not been read yet or that the last lookup found
        /// nothing; the getter does not tell these apart.
        /// </summary>
        private TitulosBaixa _Baixa;
        [IsComparable(false)]
        public TitulosBaixa Baixa
        {
            get
            {
                // Loaded lazily from the database the first time it is read. If the load returns
                // null, the next read queries again.
                if (_Baixa == null)
                    _Baixa = new TitulosBaixaControl().GetByIdTitulo(IDTitulos);
                return _Baixa;
            }
            // Assigning null clears the cached value, so the next read queries again; assigning an
            // object means the getter skips the query.
            set { _Baixa = value; }
        }
        [IsComparable(false)]
        public int IdOrigem { get; set; }
        /// <summary>
        /// The constructor does not set this, so it starts null, unlike the string fields the
        /// constructor sets to empty.
        /// </summary>
        [IsComparable(false)]
        public string ChaveOrigem { get; set; }
        [IsComparable(false)]
        public int IDOperadores_cancelamento_baixa { get; set; }
        [IsComparable(false)]
        public DateTime Data_hora_cancelamento_baixa { get; set; }
        [IsComparable(false)]
        public int IDOperadores_inclusao { get; set; }
        [IsComparable(false)]
        public DateTime Data_hora_inclusao { get; set; }
        /// <summary>
        /// Like PermiteSalvar and DtHoraUltimaAlteracao, this is not serialized and not returned by
        /// GetValues.
        /// </summary>
        [IsComparable(false)]
        public int IdOperadoresAtual { get; set; }
        public int AgenciaCheque { get; set; }
        public int ContaCheque { get; set; }
        public int NumeroCheque { get; set; }
        public String EmitenteCheque { get; set; }
        public Double CustosCartaoCredito { get; set; }
        /// <summary>
        /// Read-only with no backing field, so the result always follows the current IDAgentes at
        /// the time of the read.
        /// </summary>
        [IsComparable(false)]
        public string Nome
        {
            get
            {
                // Each read queries the agent by ID. Returns an empty string when there is no
                // agent.
                return (IDAgentes > 0 ? ((Agentes)new AgentesControl().getById(IDAgentes)).NOME : "");
            }
        }
        [IsComparable(false)]
        public System.DateTime DtHoraUltimaAlteracao { get; set; }

        /// <summary>
        /// The defaults set here: open status 'A', type 'R', fine type 'V', and the flags 'N'.
        /// </summary>
        public Titulos()
        {
            // Strings are set to empty here, so serializar and GetValues see empty text rather
            // than null for them; numeric properties not listed, such as Multa, PercentualJuros
            // and ValorDocumento, start at 0, and the DateTime properties start at
            // DateTime.MinValue.
            IDTitulos = 0;
            IDUsuarios = 0;
            IDAgentes = 0;
            IDCentroCusto = 0;
            IDContas = 0;
            Numero = "";
            NossoNumero = "";
            Historico = "";
            NotaFiscal = "";
            Imprimir = 'N';
            Gerado = 'N';
            Serie = "";
            ValorMultaPago = 0;
            ValorJurosPago = 0;
            ValorDesconto = 0;
            ValorCustoBancario = 0;
            Prorrogado = 'N';
            Situacao = 'A';
            TipoMulta = 'V';
            Tipo = 'R';
            Imprimir = 'N';
            NomeRelacionado = string.Empty;
            AgenciaCheque = 0;
            ContaCheque = 0;
            NumeroCheque = 0;
            EmitenteCheque = "";
            CustosCartaoCredito = 0;
        }

        /// <summary>
        /// Returns a fixed literal, so renaming the class does not change the value.
        /// </summary>
        public string getNomeClasse()
        {
            return "Titulos";
        }

        /// <summary>
        /// This is a fixed binary layout. The field order must match deserializar exactly, and
        /// adding fields breaks previously serialized data. Dates are written as strings.
        /// Properties after Tipo are not serialized.
        /// </summary>
        public byte[] serializar()
        {
            // Everything is written to an in-memory buffer whose bytes toByteArray returns at the
            // end.
            ByteArrayOutputStream byteArrayOutputStream = new ByteArrayOutputStream();
            DataOutputStream dataOutputStream = new DataOutputStream(byteArrayOutputStream);

            // Five ints come first, then Numero; deserializar reads them back with readInt and
            // readUTF at the same positions.
            dataOutputStream.writeInt(IDTitulos);
            dataOutputStream.writeInt(IDUsuarios);
            dataOutputStream.writeInt(IDAgentes);
            dataOutputStream.writeInt(IDCentroCusto);
            dataOutputStream.writeInt(IDContas);
            dataOutputStream.writeUTF(Numero);
            // Dates are sent as formatted strings, not binary values, and deserializar parses them
            // back with Util.ParseDateTime.
            dataOutputStream.writeUTF(Util.Util.ParseDateString(DataEmissao)); // Correção nas datas
            dataOutputStream.writeUTF(Util.Util.ParseDateString(DataVencimento)); // Correção nas data
            // Chars, doubles and strings are read back with readChar, readDouble and readUTF; a
            // type mismatch at any position would misread every later field.
            dataOutputStream.writeChar(TipoMulta);
            dataOutputStream.writeDouble(Multa);
            dataOutputStream.writeDouble(PercentualJuros);
            dataOutputStream.writeDouble(ValorJurosAtual);
            dataOutputStream.writeUTF(NossoNumero);
            dataOutputStream.writeDouble(ValorDocumento);
            dataOutputStream.writeDouble(ValorPago);
            dataOutputStream.writeDouble(ValorMultaPago);
            dataOutputStream.writeDouble(ValorJurosPago);
            dataOutputStream.writeDouble(ValorDesconto);
            dataOutputStream.writeDouble(ValorCustoBancario);
            dataOutputStream.writeUTF(Serie);
            dataOutputStream.writeChar(Imprimir);
            dataOutputStream.writeChar(Gerado);
            dataOutputStream.writeChar(Situacao);
            dataOutputStream.writeInt(Parcela);
            dataOutputStream.writeUTF(Historico);
            dataOutputStream.writeUTF(NotaFiscal);
            dataOutputStream.writeChar(Prorrogado);
            dataOutputStream.writeUTF(Util.Util.ParseDateString(NovaDataVencimento)); // Correção nas datas
            // Tipo is the 29th and last field written; anything new must be appended at the same
            // position in both serializar and deserializar.
            dataOutputStream.writeChar(Tipo);

            return byteArrayOutputStream.toByteArray();
        }

        /// <summary>
        /// Fills this instance in place and returns it rather than a new object; properties not in
        /// the stream, such as IdFormasPagamento and the cheque fields, keep whatever values the
        /// instance already had.
        /// </summary>
        public Serializavel deserializar(byte[] _dados)
        {
            DataInputStream dataInputStream = new DataInputStream(new ByteArrayInputStream(_dados));

            IDTitulos = dataInputStream.readInt();
            IDUsuarios = dataInputStream.readInt();
            IDAgentes = dataInputStream.readInt();
            IDCentroCusto = dataInputStream.readInt();
            IDContas = dataInputStream.readInt();
            Numero = dataInputStream.readUTF();
            // The round trip relies on Util.ParseDateTime reading the text that
            // Util.ParseDateString wrote for the dates at positions 7, 8 and 28.
            DataEmissao = Util.Util.ParseDateTime(dataInputStream.readUTF()); // Correção nas datas
            DataVencimento = Util.Util.ParseDateTime(dataInputStream.readUTF()); // Correção nas datas
            TipoMulta = dataInputStream.readChar();
            Multa = dataInputStream.readDouble();
            PercentualJuros = dataInputStream.readDouble();
            ValorJurosAtual = dataInputStream.readDouble();
            NossoNumero = dataInputStream.readUTF();
            ValorDocumento = dataInputStream.readDouble();
            ValorPago = dataInputStream.readDouble();
            ValorMultaPago = dataInputStream.readDouble();
            ValorJurosPago = dataInputStream.readDouble();
            ValorDesconto = dataInputStream.readDouble();
            ValorCustoBancario = dataInputStream.readDouble();
            Serie = dataInputStream.readUTF();
            Imprimir = dataInputStream.readChar();
            Gerado = dataInputStream.readChar();
            Situacao = dataInputStream.readChar();
            Parcela = dataInputStream.readInt();
            Historico = dataInputStream.readUTF();
            NotaFiscal = dataInputStream.readUTF();
            Prorrogado = dataInputStream.readChar();
            NovaDataVencimento = Util.Util.ParseDateTime(dataInputStream.readUTF()); // Correção nas datas
            Tipo = dataInputStream.readChar();

            return this;
        }

        /// <summary>
        /// Returns Numero, which the constructor sets to an empty string.
        /// </summary>
        public override string GetDescription()
        {
            return Numero;
        }

        public override int GetPK()
        {
            return IDTitulos;
        }

        /// <summary>
        /// Only sets IDTitulos; a Baixa already cached for the previous key stays cached.
        /// </summary>
        public override void SetPK(int Valor)
        {
            IDTitulos = Valor;
        }

        /// <summary>
        /// GetValues holds more fields than serializar does: payment form, origin, audit, cheque
        /// and card fields are included. The order likely maps to persistence columns, so keep it
        /// in step with the database layer.
        /// </summary>
        public override object[] GetValues()
        {
            // Reading this array never triggers the Baixa or Nome queries, because neither is
            // listed; PermiteSalvar, IdOperadoresAtual and DtHoraUltimaAlteracao are left out as
            // well. Dates go in as DateTime values, not as the strings serializar writes.
            return new object[]
                   {
                       IDTitulos,
                       IDUsuarios,
                       IDAgentes,
                       IDCentroCusto,
                       IDContas,
                       Numero,
                       DataEmissao,
                       DataVencimento,
                       TipoMulta,
                       Multa,
                       PercentualJuros,
                       ValorJurosAtual,
                       NossoNumero,
                       ValorDocumento,
                       ValorPago,
                       ValorMultaPago,
                       ValorJurosPago,
                       ValorDesconto,
                       ValorCustoBancario,
                       Serie,
                       Imprimir,
                       Gerado,
                       Situacao,
                       Parcela,
                       Historico,
                       NotaFiscal,
                       Prorrogado,
                       NovaDataVencimento,
                       Tipo,
                       IdFormasPagamento,
                       IdOrigem,
                       ChaveOrigem,
                       IDOperadores_cancelamento_baixa,
                       Data_hora_cancelamento_baixa,
                       IDOperadores_inclusao, 
                       Data_hora_inclusao,
                       NomeRelacionado,
                       AgenciaCheque,
                       ContaCheque,
                       NumeroCheque,
                       EmitenteCheque,
                       CustosCartaoCredito
                   };
        }
    }
}
