/*
 * Describes one installment of a payment condition: its own ID, the owning condition's ID, its
 * sequence number and a day offset. A comparer treats installments as equal by ID alone. Three
 * forms of the entity must stay aligned: the byte array written and read field by field, the
 * object array from GetValues, and the installment list that CalculaParcelas in
 * OperacoesFinanceiras walks to build due dates.
 */
using System.Collections.Generic;
using BLBase;
using Serializacao.io;
using Serializacao;

namespace BlModuloFinanceiro
{
    /// <summary>
    /// Two installments with the same IDParcelaCondicoesPagamento count as one in sets and
    /// Distinct. GetHashCode uses GetPK, which returns that same ID, so hash and equality agree.
    /// </summary>
    public class ParcelaComparer : IEqualityComparer<ParcelaCondicoesPagamento>
    {
        public bool Equals(ParcelaCondicoesPagamento x, ParcelaCondicoesPagamento y)
        {
            return x.IDParcelaCondicoesPagamento == y.IDParcelaCondicoesPagamento;
        }

        public int GetHashCode(ParcelaCondicoesPagamento obj)
        {
            return obj.GetPK();
        }
    }

    public class ParcelaCondicoesPagamento : busMaster, Serializavel
    {
        public int IDParcelaCondicoesPagamento { get; set; }
        public int IDCondicoesPagamento { get; set; }
        public int NumeroParcela { get; set; }
        /// <summary>
        /// Days added to the current date to get the due date; in CalculaParcelas a zero here
        /// together with a positive Entrada marks the down-payment installment.
        /// </summary>
        public int QuantidadeDias { get; set; }

        public ParcelaCondicoesPagamento()
        {
            IDParcelaCondicoesPagamento = 0;
            IDCondicoesPagamento = 0;
            NumeroParcela = 0;
            QuantidadeDias = 0;
        }

        public string getNomeClasse()
        {
            return "ParcelaCondicoesPagamento";
        }

        public byte[] serializar()
        {
            ByteArrayOutputStream byteArrayOutputStream = new ByteArrayOutputStream();
            DataOutputStream dataOutputStream = new DataOutputStream(byteArrayOutputStream);

            dataOutputStream.writeInt(IDParcelaCondicoesPagamento);
            dataOutputStream.writeInt(IDCondicoesPagamento);
            dataOutputStream.writeInt(NumeroParcela);
            dataOutputStream.writeInt(QuantidadeDias);

            return byteArrayOutputStream.toByteArray();
        }

        /// <summary>
        /// Reads the four ints in the exact order serializar writes them, and fills this instance
        /// rather than creating a new one.
        /// </summary>
        public Serializavel deserializar(byte[] _dados)
        {
            DataInputStream dataInputStream = new DataInputStream(new ByteArrayInputStream(_dados));

            IDParcelaCondicoesPagamento = dataInputStream.readInt();
            IDCondicoesPagamento = dataInputStream.readInt();
            NumeroParcela = dataInputStream.readInt();
            QuantidadeDias = dataInputStream.readInt();

            return this;
        }

        public override string GetDescription()
        {
            return string.Empty;
        }

        public override int GetPK()
        {
            return IDParcelaCondicoesPagamento;
        }

        public override void SetPK(int Valor)
        {
            IDParcelaCondicoesPagamento = Valor;
        }

        public override object[] GetValues()
        {
            return new object[]
                   {
                       IDParcelaCondicoesPagamento,
                       IDCondicoesPagamento,
                       NumeroParcela,
                       QuantidadeDias
                   };
        }
    }
}
