/*
 * Business object for a LivroAta record holding its numbering, page settings, opening and closing
 * data and its LivroAtaItem list. IDLivrosAta is its key and Numero its description.
 */
using System;
using blCnhSystem;
using System.Collections.Generic;
using dbCnhSystem;

namespace blCnhSystem
{
    public class LivroAta : BLBase.busMaster
    {
        /// <summary>
        /// DataHoraInclusao is not set here, so it keeps default(DateTime), which is
        /// DateTime.MinValue. DataFechamento is nullable but starts at DateTime.MinValue, not null.
        /// </summary>
        public LivroAta()
            : base()
        {
            IDLivrosAta = 0;
            IDUsuarios = 0;
            Numero = "";
            QuantidadePaginas = 0;
            QuantidadeItensPagina = 0;
            IDOperadoresInclusao = 0;
            IDOperadoresFechamento = 0;
            DataAbertura = DateTime.MinValue;
            DataFechamento = DateTime.MinValue;
            Itens = new List<LivroAtaItem>();
            NumeroInicial = 0;
            PaginaInicial = 0;
        }


        #region Campos

        public Int32 IDLivrosAta { get; set; }
        public Int32 IDUsuarios { get; set; }
        public String Numero { get; set; }
        public Int32 QuantidadePaginas { get; set; }
        public Int32 QuantidadeItensPagina { get; set; }
        public Int32 NumeroInicial { get; set; }
        public Int32 PaginaInicial { get; set; }
        public DateTime DataHoraInclusao { get; set; }
        public Int32 IDOperadoresInclusao { get; set; }
        public DateTime DataAbertura { get; set; }
        public DateTime? DataFechamento { get; set; }
        public Int32 IDOperadoresFechamento { get; set; }
        /// <summary>
        /// The constructor sets this to an empty list.
        /// </summary>
        [Util.Annotations.IsComparable(false)]
        public List<LivroAtaItem> Itens { get; set; }
        #endregion


        public override string GetDescription()
        {
            return Numero;
        }

        public override int GetPK()
        {
            return IDLivrosAta;
        }

        public override void SetPK(int Valor)
        {
            this.IDLivrosAta = Valor;
        }

        /// <summary>
        /// Returns thirteen values, including the Itens list itself; NumeroInicial and
        /// PaginaInicial come last, not in declaration order.
        /// </summary>
        public override object[] GetValues()
        {
            return new object[] { IDLivrosAta, IDUsuarios, Numero, QuantidadePaginas, QuantidadeItensPagina, DataHoraInclusao, IDOperadoresInclusao, DataAbertura, DataFechamento, IDOperadoresFechamento, Itens,NumeroInicial,PaginaInicial };
        }
    }
}
