/*
 * Stores the print layout for vales aula with the same margin, spacing, size, items-per-line and
 * font fields as ConfiguracoesRecibo, plus a one-character TpValeAula and a header option string,
 * but no letterhead field. It exposes IDConfiguracoesValeAula as the busMaster key and flattens
 * all fourteen properties with GetValues.
 */
namespace blCnhSystem
{
    using BLBase;

    public class ConfiguracoesValeAula : busMaster
    {
        public ConfiguracoesValeAula()
        {
            this.IDConfiguracoesValeAula = 0;
            this.QtdeItensLinha = 0;
            // Font size defaults to 1; every other number starts at 0.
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
            // TpValeAula starts as the character 'A'.
            this.TpValeAula = 'A';
            // The header option starts as an empty string rather than null.
            this.ImprimeCabecalho = string.Empty;

        }

        #region Propriedades

        public int IDConfiguracoesValeAula { get; set; }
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
        /// A char holds exactly one character and cannot be null.
        /// </summary>
        public char TpValeAula { get; set; }
        public string ImprimeCabecalho { get; set; }
        
        #endregion

        #region Métodos


        public override int GetPK()
        {
            return this.IDConfiguracoesValeAula;
        }

        public override void SetPK(int Valor)
        {
            this.IDConfiguracoesValeAula = Valor;
        }

        /// <summary>
        /// Fourteen values in declaration order, with TpValeAula at index 12 boxed as char and
        /// ImprimeCabecalho last.
        /// </summary>
        public override object[] GetValues()
        {
            return new object[]
            {
                this.IDConfiguracoesValeAula, 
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
                this.TpValeAula,
                this.ImprimeCabecalho
            };
        }


        #endregion
    }
}
