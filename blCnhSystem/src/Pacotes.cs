/*
 * Holds a package: its user and service keys, description, discount, status character and dates,
 * plus lists of items and item values. serializar and deserializar carry the scalar fields and two
 * of the three dates through a byte array. DataHoraExclusao and both lists are not written, and
 * deserializar leaves them as they were on the instance. GetValues returns the same eight fields
 * in the serialized order, and both GetDescription and ToString return Descricao.
 */
using System;
using System.Collections.Generic;
using Serializacao;
using io = Serializacao.io;

namespace blCnhSystem
{
    /// <summary>
    /// Classe do Objeto Pacotes
    /// </summary>
    public class Pacotes : BLBase.busMaster, Serializavel
    {
        public Int32 IDPacotes { get; set; }
        public Int32 IDUsuarios { get; set; }
        public Int32 IDServicos { get; set; }
        public String Descricao { get; set; }
        public Decimal Desconto { get; set; }
        public Char Situacao { get; set; }
        public DateTime DataHoraCadastro { get; set; }
        public DateTime DataValidade { get; set; }
        public DateTime DataHoraExclusao { get; set; }
        /// <summary>
        /// Marked IsComparable(false) and left out of serialization and GetValues. The constructor
        /// does not create it, so it is null until assigned.
        /// </summary>
        [Util.Annotations.IsComparable(false)]
        public List<PacotesItens> ItensPacotes { get; set; }
        [Util.Annotations.IsComparable(false)]
        public List<PacotesItensValores> ValoresItensPacotes { get; set; }

        /// <summary>
        /// Construtor da classe
        /// </summary>
        public Pacotes()
        {
            this.IDPacotes = 0;
            this.IDUsuarios = 0;
            this.IDServicos = 0;
            // Descricao starts as an empty string, so a new object never carries a null
            // description.
            this.Descricao = "";
        }

        /// <summary>
        /// Retorna o nome da classe
        /// </summary>
        public String getNomeClasse()
        {
            return "Pacotes";
        }

        /// <summary>
        /// Serialização da classe Pacotes
        /// </summary>
        public byte[] serializar()
        {
            io.ByteArrayOutputStream ArrayDeBytes = new io.ByteArrayOutputStream();
            io.DataOutputStream Dados = new io.DataOutputStream(ArrayDeBytes);

            Dados.writeInt(this.IDPacotes);
            Dados.writeInt(this.IDUsuarios);
            Dados.writeInt(this.IDServicos);
            Dados.writeUTF(this.Descricao);
            // Desconto is a decimal but travels as a double, converted by Util.ParseDouble.
            Dados.writeDouble(Util.Util.ParseDouble(this.Desconto));
            Dados.writeChar(this.Situacao);
            // The dates travel as text made by ParseDateString. ParseDateTime on the reading side
            // must accept that format.
            Dados.writeUTF(Util.Util.ParseDateString(this.DataHoraCadastro));
            Dados.writeUTF(Util.Util.ParseDateString(this.DataValidade));

            return ArrayDeBytes.toByteArray();
        }

        /// <summary>
        /// De-Serialização da classe Pacotes
        /// </summary>
        public Serializavel deserializar(byte[] _dados)
        {
            io.DataInputStream Dados = new io.DataInputStream(new io.ByteArrayInputStream(_dados));

            this.IDPacotes = Dados.readInt();
            this.IDUsuarios = Dados.readInt();
            this.IDServicos = Dados.readInt();
            this.Descricao = Dados.readUTF();
            // The reverse path formats the double as text with ToString and parses that text as a
            // decimal; for example, 10.5 becomes 10.5m.
            this.Desconto = decimal.Parse(Dados.readDouble().ToString());
            // Reads the single char that writeChar wrote for Situacao.
            this.Situacao = Dados.readChar();
            this.DataHoraCadastro = Util.Util.ParseDateTime(Dados.readUTF());
            this.DataValidade = Util.Util.ParseDateTime(Dados.readUTF());

            return this;
        }

        /// <summary>
        /// Retorna a descrição do objeto
        /// </summary>
        public override String GetDescription()
        {
            return Descricao;
        }

        /// <summary>
        /// Retorna o campo id
        /// </summary>
        public override Int32 GetPK()
        {
            return this.IDPacotes;
        }

        /// <summary>
        /// Seta o campo id
        /// </summary>
        public override void SetPK(Int32 Valor)
        {
            this.IDPacotes = Valor;
        }

        /// <summary>
        /// Retorna todos os campos do objeto
        /// </summary>
        public override Object[] GetValues()
        {
            // DataHoraExclusao is not included, so the array has eight entries, in serialization
            // order.
            return new Object[]{
			                IDPacotes,
			                IDUsuarios,
			                IDServicos,
			                Descricao,
			                Desconto,
			                Situacao,
			                DataHoraCadastro,
			                DataValidade
			            };
        }

        /// <summary>
        /// Returns the description, the same value as GetDescription, wherever the object is turned
        /// into text.
        /// </summary>
        public override string ToString()
        {
            return Descricao;
        }
    }
}
