/*
 * Holds one standalone lesson record as plain properties and converts it to and from a byte array
 * for Serializacao. serializar and deserializar walk the fields in one fixed order. Ints and the
 * type char go as binary values, and the three DateTime fields go as text made by
 * Util.Util.ParseDateString and read back with Util.Util.ParseDateTime. GetValues lists the same
 * fields in the same order, and IDAulaAvulsa is the key returned by GetPK and set by SetPK.
 */
using System;
using BLBase;

namespace blCnhSystem
{
    public class AulaAvulsa : busMaster, Serializacao.Serializavel
    {
        public Int32 IDAulaAvulsa { get; set; }
        public Char TipoAula { get; set; }
        [Util.Annotations.IsComparable(false)]
        public DateTime DataAula { get; set; }
        [Util.Annotations.IsComparable(false)]
        public DateTime HoraAula { get; set; }
        public Int32 IDColaboradores { get; set; }
        public Int32 IDDisciplinas { get; set; }
        public Int32 IDVeiculos { get; set; }
        public Int32 IDSalas { get; set; }
        public Int32 IDClientes { get; set; }
        public Int32 IDUsuarios { get; set; }
        public Int32 IDMapas { get; set; }
        [Util.Annotations.IsComparable(false)]
        public Int32 IDAulas { get; set; }
        public Int32 IDProcessos { get; set; }
        [Util.Annotations.IsComparable(false)]
        public DateTime HoraAulaFinal { get; set; }

        /// <summary>
        /// Only the integer ids are assigned here; TipoAula and the three DateTime properties are
        /// not set by this constructor.
        /// </summary>
        public AulaAvulsa()
            : base()
        {
            IDAulaAvulsa = 0;
            IDColaboradores = 0;
            IDDisciplinas = 0;
            IDVeiculos = 0;
            IDSalas = 0;
            IDClientes = 0;
            IDUsuarios = 0;
            IDMapas = 0;
            IDAulas = 0;
            IDProcessos = 0;         
        }
        /// <summary>
        /// Returns a constant name, not one taken from the runtime type.
        /// </summary>
        public string getNomeClasse()
        {
            return "AulaAvulsa";
        }

        public byte[] serializar()
        {
            Serializacao.io.ByteArrayOutputStream byteArray = new Serializacao.io.ByteArrayOutputStream();
            Serializacao.io.DataOutputStream saida = new Serializacao.io.DataOutputStream(byteArray);

            // This write order is the byte format: deserializar must read the same fields in the
            // same sequence and with the same types. A new field has to go at the same position in
            // both methods, or every later field in existing byte arrays is misread.
            saida.writeInt(IDAulaAvulsa);
            saida.writeChar(TipoAula);
            // Each date becomes a UTF string here and is turned back into a DateTime by
            // Util.Util.ParseDateTime on read, so both helpers must agree on the text layout.
            saida.writeUTF(Util.Util.ParseDateString(DataAula));
            saida.writeUTF(Util.Util.ParseDateString(HoraAula));
            saida.writeInt(IDColaboradores);
            saida.writeInt(IDDisciplinas);
            saida.writeInt(IDVeiculos);
            saida.writeInt(IDSalas);
            saida.writeInt(IDClientes);
            saida.writeInt(IDUsuarios);
            saida.writeInt(IDMapas);
            saida.writeInt(IDAulas);
            saida.writeInt(IDProcessos);
            saida.writeUTF(Util.Util.ParseDateString(HoraAulaFinal));
            return byteArray.toByteArray();
        }
        public Serializacao.Serializavel deserializar(byte[] _dados)
        {
            Serializacao.io.DataInputStream entrada = new Serializacao.io.DataInputStream(new Serializacao.io.ByteArrayInputStream(_dados));

            // Fills this instance in place and returns this same object rather than a new one.
            IDAulaAvulsa = entrada.readInt();
            TipoAula = entrada.readChar();
            DataAula = Util.Util.ParseDateTime(entrada.readUTF());
            HoraAula = Util.Util.ParseDateTime(entrada.readUTF());
            IDColaboradores = entrada.readInt();
            IDDisciplinas = entrada.readInt();
            IDVeiculos = entrada.readInt();
            IDSalas = entrada.readInt();
            IDClientes = entrada.readInt();
            IDUsuarios = entrada.readInt();
            IDMapas = entrada.readInt();
            IDAulas = entrada.readInt();
            IDProcessos = entrada.readInt();
            HoraAulaFinal = Util.Util.ParseDateTime(entrada.readUTF());

            return this;
        }
        #region Implementacao Base

        public override int GetPK()
        {
            return IDAulaAvulsa;
        }

        public override void SetPK(int Valor)
        {
            IDAulaAvulsa = Valor;
        }

        /// <summary>
        /// Values follow the same field order as serializar, with the key first.
        /// </summary>
        public override object[] GetValues()
        {
            return new object[] { 
            IDAulaAvulsa,
            TipoAula,
            DataAula,
            HoraAula,
            IDColaboradores,
            IDDisciplinas,
            IDVeiculos,
            IDSalas,
            IDClientes,
            IDUsuarios,
            IDMapas,
            IDAulas,
            IDProcessos,
            HoraAulaFinal
            };
        }

        #endregion
    }
}
