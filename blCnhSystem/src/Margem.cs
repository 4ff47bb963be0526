/*
 * Holds one margin record: the sides SUPERIOR, INFERIOR, DIREITA and ESQUERDA, an IDMargem key and
 * an Identificador text that MargemControl can search by. GetValues returns the six values in
 * declaration order.
 */
using BLBase;

namespace blCnhSystem
{
    public class Margem : busMaster
    {
         public int IDMargem { get; set; }
         public int SUPERIOR { get; set; }
         public int INFERIOR { get; set; }
         public int DIREITA { get; set; }
         public int ESQUERDA { get; set; }
         public string Identificador { get; set; }         

        public Margem()
        {
            IDMargem = 0;SUPERIOR = 0;INFERIOR = 0;DIREITA = 0;ESQUERDA = 0;Identificador = "";
        }

        public string getNomeClasse()
        {
            return "Margem";
        }

        public override string GetDescription()
        {
            return "";
        }

        public override int GetPK()
        {
            return IDMargem;
        }

        public override void SetPK(int Valor)
        {
            IDMargem = Valor;
        }

        public override object[] GetValues()
        {
            return new object[]{IDMargem,SUPERIOR,INFERIOR,DIREITA,ESQUERDA,Identificador};
        }

        /// <summary>
        /// Returns an empty string instead of the default type name.
        /// </summary>
        public override string ToString()
        {
            return "";
        }
    }
}
