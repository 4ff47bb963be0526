/*
 * Holds one line of a budget: which item, the quantity, the prices and discount, and the budget,
 * user, client, package and agent keys it belongs to. OrcamentosItensControl fills it from
 * database rows, and OrcamentosControl.AcertaItens creates and updates these objects when a budget
 * is saved. serializar and deserializar turn it into a byte array and back, and GetValues exposes
 * the same twelve fields in the same order.
 */
using System;
using Serializacao;
using io = Serializacao.io;
using Util;

namespace blCnhSystem
{
    /// <summary>
    /// Classe do Objeto OrcamentoItens
    /// </summary>
    public class OrcamentosItens : BLBase.busMaster, Serializavel
    {
        public Int32 IDOrcamentosItens { get; set; }
        public Int32 IDOrcamentos { get; set; }
        public Int32 IDUsuarios { get; set; }
        public Int32 IDClientes { get; set; }
        public Int32 IDPacotes { get; set; }
        public Int32 IDItens { get; set; }
        public double Quantidade { get; set; }
        public double ValorUnitario { get; set; }
        public double ValorTotal { get; set; }
        public double Desconto { get; set; }
        public Int32 IdAgentes { get; set; }
        public Int32 IdPacotesItens { get; set; }

        /// <summary>
        /// Construtor da classe
        /// </summary>
        public OrcamentosItens()
        {
            // Integer keys start at 0; the double fields keep their default of 0.
            this.IDOrcamentosItens = 0;
            this.IDOrcamentos = 0;
            this.IDUsuarios = 0;
            this.IDClientes = 0;
            this.IDPacotes = 0;
            this.IDItens = 0;
            this.IdAgentes = 0;
            this.IdPacotesItens = 0;
        }

        /// <summary>
        /// Retorna o nome da classe
        /// </summary>
        public String getNomeClasse()
        {
            // A fixed string, not derived from the type, so renaming the class does not change it.
            return "OrcamentosItens";
        }

        /// <summary>
        /// Serialização da classe OrcamentosItens
        /// </summary>
        public byte[] serializar()
        {
            io.ByteArrayOutputStream ArrayDeBytes = new io.ByteArrayOutputStream();
            io.DataOutputStream Dados = new io.DataOutputStream(ArrayDeBytes);

            // Field order here is the wire format. deserializar reads in exactly this sequence, so
            // adding, removing or reordering a field must be done in both methods, or every later
            // value is read from the wrong position.
            Dados.writeInt(this.IDOrcamentosItens);
            Dados.writeInt(this.IDOrcamentos);
            Dados.writeInt(this.IDUsuarios);
            Dados.writeInt(this.IDClientes);
            Dados.writeInt(this.IDPacotes);
            Dados.writeInt(this.IDItens);
            Dados.writeDouble(this.Quantidade);
            Dados.writeDouble(ValorUnitario);
            Dados.writeDouble(ValorTotal);
            Dados.writeDouble(Desconto);
            Dados.writeInt(IdAgentes);
            Dados.writeInt(this.IdPacotesItens);

            return ArrayDeBytes.toByteArray();
        }

        /// <summary>
        /// De-Serialização da classe OrcamentosItens
        /// </summary>
        public Serializavel deserializar(byte[] _dados)
        {
            // Fills this instance in place and returns it, so the result is the same object, not a
            // new one.
            io.DataInputStream Dados = new io.DataInputStream(new io.ByteArrayInputStream(_dados));

            this.IDOrcamentosItens = Dados.readInt();
            this.IDOrcamentos = Dados.readInt();
            this.IDUsuarios = Dados.readInt();
            this.IDClientes = Dados.readInt();
            this.IDPacotes = Dados.readInt();
            this.IDItens = Dados.readInt();
            this.Quantidade = Dados.readDouble();
            this.ValorUnitario = Dados.readDouble();
            this.ValorTotal = Dados.readDouble();
            this.Desconto = Dados.readDouble();
            this.IdAgentes = Dados.readInt();
            this.IdPacotesItens = Dados.readInt();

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
            // The key is IDOrcamentosItens, not the budget key IDOrcamentos.
            return this.IDOrcamentosItens;
        }

        /// <summary>
        /// Seta o campo id
        /// </summary>
        public override void SetPK(Int32 Valor)
        {
            this.IDOrcamentosItens = Valor;
        }

        /// <summary>
        /// Retorna todos os campos do objeto
        /// </summary>
        public override Object[] GetValues()
        {
            // Uses the same order as serializar; any code that reads these values by position
            // depends on it.
            return new Object[]{
			                IDOrcamentosItens,
			                IDOrcamentos,
			                IDUsuarios,
			                IDClientes,
			                IDPacotes,
			                IDItens,
			                Quantidade,
			                ValorUnitario,
			                ValorTotal,
			                Desconto,
			                IdAgentes,
			                IdPacotesItens
			            };
        }
    }
}
