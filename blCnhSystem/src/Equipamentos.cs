/*
 * Plain equipment record with an id and a description; the description is also its display text.
 */
namespace blCnhSystem
{
    using Util.Annotations;
    using BLBase;

    public class Equipamentos : busMaster
    {
        public Equipamentos()
        {
            this.ID = 0;
            this.Descricao = "";
        }

        [IsComparable(false)]
        public int ID { get; set; }

        [IsComparable(true)]
        public string Descricao { get; set; }

        public override string GetDescription()
        {
            return this.Descricao;
        }

        public override int GetPK()
        {
            return this.ID;
        }

        public override void SetPK(int Valor)
        {
            this.ID = Valor;
        }

        public override object[] GetValues()
        {
            return new object[]
                       {
                           this.ID, 
                           this.Descricao, 
                       };
        }

        public override string ToString()
        {
            return this.Descricao;
        }

        public override int GetHashCode()
        {
            // Equal IDs give equal hashes, and ID 0 hashes to 0. In an unchecked context, large
            // IDs wrap around.
            return this.ID * 1337;
        }
    }
}
