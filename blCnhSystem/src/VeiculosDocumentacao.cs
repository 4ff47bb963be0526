/*
 * Holds one vehicle documentation record: type, due date, year, amount and agent. It converts the
 * record to and from a byte array, and GetValues gives it as a flat value array. GetPK and SetPK
 * expose the integer key so the base classes can handle it without knowing the property name.
 */
using System;
using dbCnhSystem;
using Util;
using Serializacao;
using Serializacao.io;
using BLBase;

namespace blCnhSystem
{
    public class VeiculosDocumentacao : busMaster, Serializavel
    {
        public int IDVeiculosDocumentacao { get; set; }
        public int Tipo { get; set; }
        public DateTime Vencimento { get; set; }
        public int IDVeiculos { get; set; }
        public int AnoVigencia { get; set; }
        public double Valor { get; set; }
        public int IDAgentes { get; set; }

        /// <summary>
        /// Every numeric field starts at zero, which the control's validations report as missing.
        /// Vencimento is not set here, so it keeps DateTime.MinValue.
        /// </summary>
        public VeiculosDocumentacao()
        {
            this.IDVeiculosDocumentacao = 0;
            this.Tipo = 0;
            this.IDVeiculos = 0;
            this.AnoVigencia = 0;
            this.IDAgentes = 0;
            this.Valor = 0.0;
        }

        public string getNomeClasse()
        {
            return "VeiculosDocumentacao";
        }

        /// <summary>
        /// Writes the seven fields in declaration order, turning the date into a string through
        /// Util.ParseDateString. deserializar reads them back in exactly this order, so adding or
        /// reordering a write makes older byte arrays unreadable.
        /// </summary>
        public byte[] serializar()
        {
            ByteArrayOutputStream _saida = new ByteArrayOutputStream();
            DataOutputStream _out = new DataOutputStream(_saida);

            _out.writeInt(IDVeiculosDocumentacao);
            _out.writeInt(Tipo);
            _out.writeUTF(Util.Util.ParseDateString(Vencimento));
            _out.writeInt(IDVeiculos);
            _out.writeInt(AnoVigencia);
            _out.writeDouble(Valor);
            _out.writeInt(IDAgentes);

            return _saida.toByteArray();
        }

        /// <summary>
        /// Overwrites this instance from the bytes and returns it rather than a new object. Each
        /// read mirrors a write in serializar.
        /// </summary>
        public Serializavel deserializar(byte[] _dados)
        {
            DataInputStream _input = new DataInputStream(new ByteArrayInputStream(_dados));

            IDVeiculosDocumentacao = _input.readInt();
            Tipo = _input.readInt();
            Vencimento = Util.Util.ParseDateTime(_input.readUTF());
            IDVeiculos = _input.readInt();
            AnoVigencia = _input.readInt();
            Valor = _input.readDouble();
            IDAgentes = _input.readInt();

            return this;
        }
        public override string GetDescription()
        {
            throw new NotImplementedException();
        }

        public override int GetPK()
        {
            return this.IDVeiculosDocumentacao;
        }

        /// <summary>
        /// Inside this method the parameter Valor hides the Valor property, so the assignment
        /// stores the new key and leaves the amount untouched.
        /// </summary>
        public override void SetPK(int Valor)
        {
            this.IDVeiculosDocumentacao = Valor;
        }

        /// <summary>
        /// Lists the seven properties in the same order serializar writes them, with the date kept
        /// as a DateTime.
        /// </summary>
        public override object[] GetValues()
        {
            return new object[7] { IDVeiculosDocumentacao, Tipo, Vencimento, IDVeiculos, AnoVigencia, Valor, IDAgentes};
        }

    }
}
