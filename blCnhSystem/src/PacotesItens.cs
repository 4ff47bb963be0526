/*
 * Holds one item line of a package, with its quantity and discount, and converts it to and from a
 * byte array. serializar writes five ints, a double and the registration date as text in a fixed
 * order. deserializar reads them back in that same order into this instance, so adding or moving a
 * field must change both methods. GetPK and SetPK work on IDPacotesItens, which
 * PacotesItensControl treats as found when nonzero.
 */
using BLBase;
using Serializacao;
using Serializacao.io;
using System;
using Util;

namespace blCnhSystem
{
    public class PacotesItens : busMaster, Serializavel
    {
        #region Atributos
        public int IDPacotesItens { get; set; }
        public int IDPacotes { get; set; }
        public int IDUsuarios { get; set; }
        public int IDItens { get; set; }
        public int Quantidade { get; set; }
        public double Desconto { get; set; }
        public DateTime DataHoraCadastro { get; set; }
        #endregion

        #region Construtores
        /// <summary>
        /// Quantidade, Desconto and DataHoraCadastro keep their defaults: 0, 0.0 and
        /// DateTime.MinValue.
        /// </summary>
        public PacotesItens()
        {
            this.IDPacotesItens = 0;
            this.IDPacotes = 0;
            this.IDUsuarios = 0;
            this.IDItens = 0;
        }
        #endregion

        #region Métodos - Serializar
        public string getNomeClasse()
        {
            return "PacotesItens";
        }
        public byte[] serializar()
        {
            ByteArrayOutputStream saida = new ByteArrayOutputStream();
            DataOutputStream dataOutput = new DataOutputStream(saida);

            byte[] ret = { };
            dataOutput.writeInt(IDPacotesItens);
            dataOutput.writeInt(IDPacotes);
            dataOutput.writeInt(IDUsuarios);
            dataOutput.writeInt(IDItens);
            dataOutput.writeInt(Quantidade);
            dataOutput.writeDouble(Desconto);
            // The date travels as the text from Util.ParseDateString and is read back with
            // Util.ParseDateTime, so the two must agree on the format.
            dataOutput.writeUTF(Util.Util.ParseDateString(DataHoraCadastro));


            return saida.toByteArray();
        }
        public Serializavel deserializar(byte[] _dados)
        {
            ByteArrayInputStream saida = new ByteArrayInputStream(_dados);
            DataInputStream dataInput = new DataInputStream(saida);

            byte[] ret = { };
            IDPacotesItens = dataInput.readInt();
            IDPacotes = dataInput.readInt();
            IDUsuarios = dataInput.readInt();
            IDItens = dataInput.readInt();
            Quantidade = dataInput.readInt();
            Desconto = dataInput.readDouble();
            DataHoraCadastro = Util.Util.ParseDateTime(dataInput.readUTF());

            // Returns this same instance, overwritten, rather than a new object.
            return this;

        }
        #endregion

        #region Virtuais
        public override int GetPK()
        {
            return IDPacotesItens;
        }
        public override void SetPK(int Valor)
        {
            IDPacotesItens = Valor;
        }
        public override object[] GetValues()
        {
            // Same field order as serializar.
            return new object[] {IDPacotesItens, IDPacotes, IDUsuarios, IDItens, Quantidade, Desconto, DataHoraCadastro };
        }
        #endregion

    }
}
