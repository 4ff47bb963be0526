/*
 * Links a vehicle to a catalogue optional, with a Regulamentado flag. It is a busMaster for
 * database use and Serializavel for conversion to bytes. serializar and deserializar must keep the
 * same field order, or decoded values land in the wrong properties.
 */
using BLBase;
using Serializacao;
using Serializacao.io;
using System;

namespace blCnhSystem
{
    public class VeiculosOpcionais : busMaster, Serializavel
    {
        public int IDVeiculosOpcionais { get; set; }
        public int IDVeiculos { get; set; }
        public int IDVeiculosOpcionaisCadastro { get; set; }
        /// <summary>
        /// Not set by the constructor, so it keeps the char default unless assigned.
        /// </summary>
        public char Regulamentado { get; set; }

        public VeiculosOpcionais()
        {
            IDVeiculosOpcionais = 0;
            IDVeiculos = 0;
            IDVeiculosOpcionaisCadastro = 0;
        }
        public string getNomeClasse()
        {
            return "VeiculosOpcionais";
        }

        /// <summary>
        /// Writes the fields in a fixed order: IDVeiculosOpcionais, IDVeiculos,
        /// IDVeiculosOpcionaisCadastro, then Regulamentado.
        /// </summary>
        public byte[] serializar()
        {
            ByteArrayOutputStream arrayStreamBytes = new ByteArrayOutputStream();
            DataOutputStream outputStreamBytes = new DataOutputStream(arrayStreamBytes);
            outputStreamBytes.writeInt(IDVeiculosOpcionais);
            outputStreamBytes.writeInt(IDVeiculos);
            outputStreamBytes.writeInt(IDVeiculosOpcionaisCadastro);
            outputStreamBytes.writeChar(Regulamentado);
            return arrayStreamBytes.toByteArray();
        }

        /// <summary>
        /// Reads the fields back in the same order serializar wrote them and fills this instance
        /// instead of making a new one. It returns this so the call can be chained.
        /// </summary>
        public Serializavel deserializar(byte[] _dados)
        {
            ByteArrayInputStream arrayStream = new ByteArrayInputStream(_dados);
            DataInputStream inputStreamBytes = new DataInputStream(arrayStream);
            IDVeiculosOpcionais = inputStreamBytes.readInt();
            IDVeiculos = inputStreamBytes.readInt();
            IDVeiculosOpcionaisCadastro = inputStreamBytes.readInt();
            Regulamentado = inputStreamBytes.readChar();
            return this;
        }

        #region Propriedades do BusMaster
        public override string GetDescription()
        {
            throw new NotImplementedException();
        }

        public override int GetPK()
        {
            return IDVeiculosOpcionais;
        }

        public override void SetPK(int Valor)
        {
            IDVeiculosOpcionais = Valor;
        }

        /// <summary>
        /// Values follow the same order as the serialized form, with the primary key first.
        /// </summary>
        public override object[] GetValues()
        {
            object[] obj = { IDVeiculosOpcionais,
                             IDVeiculos,
                             IDVeiculosOpcionaisCadastro,
                             Regulamentado
            };
            return obj;
        }

        #endregion
    }
}
