/*
 * Holds one exam site with its key, its municipality and a description, which it also uses as its
 * display text.
 */
using BLBase;

namespace blCnhSystem
{
    public class LocaisExames:busMaster
    {
        public int IDExamesLocal{ get; set; }
        public int IDMunicipiosLocal{ get; set; }
        public string Descricao{ get; set; }

        public LocaisExames()
        {
            this.IDExamesLocal = 0;
            this.IDMunicipiosLocal = 0;
            this.Descricao = "";
        }

        public override string GetDescription()
        {
            return Descricao;
        }

        public override int GetPK()
        {
            return IDExamesLocal;
        }
        public override void SetPK(int Valor)
        {
            IDExamesLocal = Valor;
        }

        /// <summary>
        /// Positional values with the key first. The order must stay aligned with the data layer
        /// that reads them.
        /// </summary>
        public override object[] GetValues()
        {
            return new object[]{
            IDExamesLocal,IDMunicipiosLocal,Descricao};
        }

    }
}
