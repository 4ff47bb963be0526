/*
 * Holds one item line of a budget template: the template, user, package and item ids, with
 * quantity, unit value, total and discount. It works as a busMaster record through GetPK, SetPK
 * and GetValues. It can also turn itself into bytes and back through serializar and deserializar,
 * which share one fixed field order.
 */
using BLBase;
using Serializacao;
using Serializacao.io;

namespace blCnhSystem
{
    public class OrcamentosModelosItens : busMaster, Serializavel
    {
        #region Propriedades
        public int IDOrcamentosModelosItens { get; set; }
        public int IDOrcamentosModelos { get; set; }
        public int IDUsuarios { get; set; }
        public int IDPacotes { get; set; }
        public int IDItens { get; set; }
        public double Quantidade { get; set; }
        public double ValorUnitario { get; set; }
        public double ValorTotal { get; set; }
        public double Desconto { get; set; }
        public int IdPacotesItens { get; set; }

        #endregion

        #region Construtores e Metódos
        /// <summary>
        /// Quantity and the money fields are left at their default of 0.
        /// </summary>
        public OrcamentosModelosItens()
        {
            IDOrcamentosModelosItens = 0;
            IDOrcamentosModelos = 0;
            IDUsuarios = 0;
            IDPacotes = 0;
            IDItens = 0;
            IdPacotesItens = 0;
        }
        public string getNomeClasse()
        {
            return "OrcamentosModelosItens";
        }

        /// <summary>
        /// Writes five ints then four doubles in the same order deserializar reads them; changing
        /// one side without the other shifts every later field.
        /// </summary>
        public byte[] serializar()
        {
            ByteArrayOutputStream baous = new ByteArrayOutputStream();
            DataOutputStream dous = new DataOutputStream(baous);

            dous.writeInt(IDOrcamentosModelosItens);
            dous.writeInt(IDOrcamentosModelos);
            dous.writeInt(IDUsuarios);
            dous.writeInt(IDPacotes);
            dous.writeInt(IDItens);
            dous.writeDouble(Quantidade);
            dous.writeDouble(ValorUnitario);
            dous.writeDouble(ValorTotal);
            dous.writeDouble(Desconto);
            return baous.toByteArray();

        }

        /// <summary>
        /// Reads the fields into this same instance and returns it, so the caller gets the object
        /// it called on rather than a new one.
        /// </summary>
        public Serializavel deserializar(byte[] _dados)
        {
            DataInputStream s = new DataInputStream(new ByteArrayInputStream(_dados));

            IDOrcamentosModelosItens = s.readInt();
            IDOrcamentosModelos = s.readInt();
            IDUsuarios = s.readInt();
            IDPacotes = s.readInt();
            IDItens = s.readInt();
            Quantidade = s.readDouble();
            ValorUnitario = s.readDouble();
            ValorTotal = s.readDouble();
            Desconto = s.readDouble();
            return this;
        }

        public override int GetPK()
        {
            return IDOrcamentosModelosItens;
        }

        public override void SetPK(int Valor)
        {
            IDOrcamentosModelosItens = Valor;
        }

        /// <summary>
        /// Nine values, primary key first, in the order the properties are declared.
        /// </summary>
        public override object[] GetValues()
        {
            return new object[] { IDOrcamentosModelosItens
                                , IDOrcamentosModelos
                                , IDUsuarios
                                , IDPacotes
                                , IDItens
                                , Quantidade
                                , ValorUnitario
                                , ValorTotal
                                , Desconto};
        }
        #endregion
    }
}
