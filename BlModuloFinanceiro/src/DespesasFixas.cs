/*
 * Fixed-expense record handled through the busMaster base: GetPK and SetPK read and write
 * IDDespesasFixas, and GetValues exposes all eleven properties as one array, in declaration order
 * with the ID first.
 */
using System;
using BLBase;
using Util.Annotations;
using Util;

namespace BlModuloFinanceiro
{
    /// <summary>
    /// Fixed-expense record. Most fields are marked non-comparable, so the ID is the only field
    /// that takes part in comparison.
    /// </summary>
    public class DespesasFixas : busMaster
    {
        public int IDDespesasFixas { get; set; }
        [IsComparable(false)]
        public int IDAgentes { get; set; }
        [IsComparable(false)]
        public Double Valor { get; set; }
        [IsComparable(false)]
        public DateTime DataEmissao { get; set; }
        [IsComparable(false)]
        public int IDFormasPagamento { get; set; }
        [IsComparable(false)]
        public int IDCentroCusto { get; set; }
        [IsComparable(false)] 
        public String Recorrencia { get; set; }
        [IsComparable(false)]
        public DateTime DataInicioRecorrencia { get; set; }
        [IsComparable(false)]
        public int QtdeRecorrencia { get; set; }
        [IsComparable(false)]
        public DateTime DataHoraInsercao { get; set; }
        /// <summary>
        /// IdUsuarios is spelled differently from IDUsuarios in CentrosCusto, so keep this spelling
        /// wherever it is referenced.
        /// </summary>
        [IsComparable(false)]
        public int IdUsuarios { get; set; }

        public DespesasFixas()
        {
            // Valor and QtdeRecorrencia are not assigned here and keep the language default of
            // zero.
            IDDespesasFixas = 0;
            IDAgentes = 0;
            IDFormasPagamento = 0;
            IDCentroCusto = 0;
            // Recorrencia starts at "D". The date fields stay at DateTime.MinValue until they are
            // set.
            Recorrencia = "D";
            IdUsuarios = 0;
        }

        public override int GetPK()
        {
            return this.IDDespesasFixas;
        }

        /// <summary>
        /// This writes the same field GetPK returns, so a value set here is what GetPK reports.
        /// </summary>
        public override void SetPK(int Valor)
        {
            this.IDDespesasFixas = Valor;
        }

        /// <summary>
        /// A property added to the class must also be added to this array at its declaration
        /// position, or GetValues stops covering every property.
        /// </summary>
        public override object[] GetValues()
        {
            return new object[]{
                this.IDDespesasFixas,
                this.IDAgentes,
                this.Valor,
                this.DataEmissao,
                this.IDFormasPagamento,
                this.IDCentroCusto,
                this.Recorrencia,
                this.DataInicioRecorrencia,
                this.QtdeRecorrencia,
                this.DataHoraInsercao,
                this.IdUsuarios
            };
        }
    }
}
