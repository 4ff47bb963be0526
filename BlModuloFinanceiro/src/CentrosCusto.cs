/*
 * Cost-centre entity built on Regulamentavel, with a regulated flag and a regulated description;
 * CentrosCustoControl fills it from rows and validates it.
 */
using BLBase;
using Util.Annotations;
using Util;

namespace BlModuloFinanceiro
{
    public class CentrosCusto : Regulamentavel
    {
        public int IDCentroCusto { get; set; }
        public int IDUsuarios { get; set; }
        public string Descricao { get; set; }
        public string DescricaoRegulamentada { get; set; }
        public char Tipo { get; set; }
        public int ContaContabil { get; set; }

        /// <summary>
        /// Tipo starts as 'S', the value that CentrosCustoControl.PopulaValidacoes reports as a
        /// missing type, so a new instance fails validation until Tipo is changed.
        /// </summary>
        public CentrosCusto()
        {
            IDCentroCusto = 0;
            IDUsuarios = 0;
            ContaContabil = 0;
            Descricao = string.Empty;
            DescricaoRegulamentada = string.Empty;
            Tipo = 'S';
        }
        public override string GetDescription()
        {
            return this.Descricao;
        }

        public override int GetPK()
        {
            return this.IDCentroCusto;
        }

        public override void SetPK(int Valor)
        {
            this.IDCentroCusto = Valor;
        }

        /// <summary>
        /// Regulamentado is not in this array, and DescricaoRegulamentada comes last, after
        /// ContaContabil.
        /// </summary>
        public override object[] GetValues()
        {
            return new object[]{
                this.IDCentroCusto,
                this.IDUsuarios,
                this.Descricao,
                this.Tipo,
                this.ContaContabil,
                this.DescricaoRegulamentada
            };
        }


        /// <summary>
        /// Names the column, "regulamentado", that CentrosCustoControl reads to set Regulamentado.
        /// </summary>
        public override string FieldRegName
        {
            get
            {
                return "regulamentado";
            }
        }

        public override bool Regulamentado
        {
			get; set;
		}
    }
}
