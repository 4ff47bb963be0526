/*
 * Stores the print layout for receipts: four margins, spacing, width and height as floats, items
 * per line and font size as ints, plus header and letterhead options kept as strings. As a
 * busMaster it exposes IDConfiguracoesRecibo as the key through GetPK and SetPK and flattens all
 * fourteen properties with GetValues.
 */
namespace blCnhSystem
{
    using BLBase;

    public class ConfiguracoesRecibo : busMaster
    {
        public ConfiguracoesRecibo()
        {
            this.IDConfiguracoesRecibo = 0;
            this.QtdeItensLinha = 0;
            // TamanhoFonte defaults to 1, while every other number starts at 0.
            this.TamanhoFonte = 1;
            this.IDUsuarios = 0;
            this.MargemSuperior = 0;
            this.MargemInferior = 0;
            this.MargemDireita = 0;
            this.MargemEsquerda = 0;
            this.EspacoHorizontal = 0;
            this.EspacoVertical = 0;
            this.Largura = 0;
            this.Altura = 0;
            // Both options start as empty strings rather than null.
            this.ImprimeCabecalho = string.Empty;
            this.PapelTimbrado = string.Empty;

        }

        #region Propriedades

        public int IDConfiguracoesRecibo { get; set; }
        public float MargemSuperior { get; set; }
        public float MargemInferior { get; set; }
        public float MargemDireita { get; set; }
        public float MargemEsquerda { get; set; }
        public int QtdeItensLinha { get; set; }
        public float EspacoHorizontal { get; set; }
        public float EspacoVertical { get; set; }
        public float Largura { get; set; }
        public float Altura { get; set; }
        public int TamanhoFonte { get; set; }
        public int IDUsuarios { get; set; }
        /// <summary>
        /// Kept as strings rather than bools; the class places no limit on their text.
        /// </summary>
        public string ImprimeCabecalho { get; set; }
        public string PapelTimbrado { get; set; }

        #endregion

        #region Métodos


        public override int GetPK()
        {
            return this.IDConfiguracoesRecibo;
        }

        public override void SetPK(int Valor)
        {
            this.IDConfiguracoesRecibo = Valor;
        }

        /// <summary>
        /// Fourteen values in property declaration order, which differs from the constructor's
        /// assignment order; the float fields are boxed as float, and the ids and counts as int.
        /// </summary>
        public override object[] GetValues()
        {
            return new object[]
            {
                this.IDConfiguracoesRecibo, 
                this.MargemSuperior,
                this.MargemInferior,
                this.MargemDireita,
                this.MargemEsquerda,
                this.QtdeItensLinha,
                this.EspacoHorizontal,
                this.EspacoVertical,
                this.Largura,
                this.Altura,
                this.TamanhoFonte,
                this.IDUsuarios,
                this.ImprimeCabecalho,
                this.PapelTimbrado
            };
        }


        #endregion
    }
}
