using System;
using Serializacao;
using io = Serializacao.io;

namespace blCnhSystem
{
    /// <summary>
    /// Classe do Objeto OrcamentosPacotes
    /// </summary>
    public class OrcamentosPacotes : BLBase.busMaster, Serializavel
    {
        /// <summary>
        /// Link between a quote and a package. GetPK is IDOrcamentosPacotes.
        /// </summary>
        public Int32 IDOrcamentosPacotes { get; set; }
        public Int32 IDOrcamentos { get; set; }
        public Int32 IDUsuarios { get; set; }
        public Int32 IDClientes { get; set; }
        public Int32 IDPacotes { get; set; }

        /// <summary>
        /// Construtor da classe
        /// </summary>
        public OrcamentosPacotes()
        {
            this.IDOrcamentosPacotes = 0;
            this.IDOrcamentos = 0;
            this.IDUsuarios = 0;
            this.IDClientes = 0;
            this.IDPacotes = 0;
        }

        /// <summary>
        /// Retorna o nome da classe
        /// </summary>
        public String getNomeClasse()
        {
            return "OrcamentosPacotes";
        }

        /// <summary>
        /// Serialização da classe OrcamentosPacotes
        /// </summary>
        public byte[] serializar()
        {
            // Five ints are written in a fixed order. deserializar reads them back in the same
            // order.
            io.ByteArrayOutputStream ArrayDeBytes = new io.ByteArrayOutputStream();
            io.DataOutputStream Dados = new io.DataOutputStream(ArrayDeBytes);

            Dados.writeInt(this.IDOrcamentosPacotes);
            Dados.writeInt(this.IDOrcamentos);
            Dados.writeInt(this.IDUsuarios);
            Dados.writeInt(this.IDClientes);
            Dados.writeInt(this.IDPacotes);

            return ArrayDeBytes.toByteArray();
        }

        /// <summary>
        /// De-Serialização da classe OrcamentosPacotes
        /// </summary>
        public Serializavel deserializar(byte[] _dados)
        {
            // Must mirror serializar field by field. An extra or missing read shifts every value
            // after it.
            io.DataInputStream Dados = new io.DataInputStream(new io.ByteArrayInputStream(_dados));

            this.IDOrcamentosPacotes = Dados.readInt();
            this.IDOrcamentos = Dados.readInt();
            this.IDUsuarios = Dados.readInt();
            this.IDClientes = Dados.readInt();
            this.IDPacotes = Dados.readInt();

            return this;
        }

        /// <summary>
        /// Retorna a descrição do objeto
        /// </summary>
        public override String GetDescription()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Retorna o campo id
        /// </summary>
        public override Int32 GetPK()
        {
            return this.IDOrcamentosPacotes;
        }

        /// <summary>
        /// Seta o campo id
        /// </summary>
        public override void SetPK(Int32 Valor)
        {
            this.IDOrcamentosPacotes = Valor;
        }

        /// <summary>
        /// Retorna todos os campos do objeto
        /// </summary>
        public override Object[] GetValues()
        {
            // The order of this array matches the column order the base write expects.
            return new Object[]{
			                IDOrcamentosPacotes,
			                IDOrcamentos,
			                IDUsuarios,
			                IDClientes,
			                IDPacotes
			            };
        }
    }
}
