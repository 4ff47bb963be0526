/*
 * Holds the price of one package item line, keyed by IDPacotesItensValores and linked to its line
 * by IDPacotesItens, and converts it to and from bytes. serializar writes four ints, DataBase as
 * text, the price as a double and the registration date as text. deserializar reads them in the
 * same order into this instance, so both methods must change together. PacotesControl writes these
 * after the matching PacotesItens, copying the item's new key into IDPacotesItens.
 */
using BLBase;
using Serializacao;
using Serializacao.io;
using System;
using Util;

namespace blCnhSystem
{
    public class PacotesItensValores : busMaster, Serializavel
    {
        #region Atributos
        public int IDPacotesItensValores { get; set; }
        public int IDPacotesItens { get; set; }
        public int IDPacotes { get; set; }
        public int IDUsuarios { get; set; }

        public DateTime DataBase { get; set; }
        public double Valor { get; set; }
        public DateTime DataHoraCadastro { get; set; }
        #endregion

        #region Construtores
        /// <summary>
        /// DataBase, Valor and DataHoraCadastro keep their defaults: DateTime.MinValue, 0.0 and
        /// DateTime.MinValue.
        /// </summary>
        public PacotesItensValores()
        {
            this.IDPacotesItensValores = 0;
            this.IDPacotesItens = 0;
            this.IDPacotes = 0;
            this.IDUsuarios = 0;
        }
        #endregion

        #region Métodos - Serializar
        public string getNomeClasse()
        {
            return "PacotesItensValores";
        }
        public byte[] serializar()
        {
            ByteArrayOutputStream saida = new ByteArrayOutputStream();
            DataOutputStream dataOutput = new DataOutputStream(saida);

            byte[] ret = { };
            dataOutput.writeInt(IDPacotesItensValores);
            dataOutput.writeInt(IDPacotesItens);
            dataOutput.writeInt(IDPacotes);
            dataOutput.writeInt(IDUsuarios);
            dataOutput.writeUTF(Util.Util.ParseDateString(DataBase));
            dataOutput.writeDouble(Valor);
            dataOutput.writeUTF(Util.Util.ParseDateString(DataHoraCadastro));
            return saida.toByteArray();
        }
        public Serializavel deserializar(byte[] _dados)
        {
            ByteArrayInputStream saida = new ByteArrayInputStream(_dados);
            DataInputStream dataInput = new DataInputStream(saida);

            byte[] ret = { };
            IDPacotesItensValores = dataInput.readInt();
            IDPacotesItens = dataInput.readInt();
            IDPacotes = dataInput.readInt();
            IDUsuarios = dataInput.readInt();
            DataBase = Util.Util.ParseDateTime(dataInput.readUTF());
            Valor = dataInput.readDouble();
            DataHoraCadastro = Util.Util.ParseDateTime(dataInput.readUTF());

            // Returns this same instance, overwritten, rather than a new object.
            return this;

        }
        #endregion

        #region Virtuais
        public override int GetPK()
        {
            return IDPacotesItensValores;
        }
        /// <summary>
        /// Inside this method, Valor is the int parameter, which hides the Valor price property.
        /// </summary>
        public override void SetPK(int Valor)
        {
            IDPacotesItensValores = Valor;
        }
        public override object[] GetValues()
        {
            // Same field order as serializar.
            return new object[] {IDPacotesItensValores, IDPacotesItens, IDPacotes, IDUsuarios, DataBase, Valor, DataHoraCadastro };
        }
        #endregion

    }
}
