/*
 * Describes a user-defined report. It holds Nome, Visao and Orientacao, flags for what appears in
 * the header and on each page, the creating operator and date, IdSistemas, and lists of fields,
 * filters and totals. GetValues flattens the scalar data into an object array and turns each flag
 * into 'S' or 'N'.
 */
using System;
using System.Collections.Generic;

namespace BLBase
{
    public class RelatorioDinamico : busMaster
    {
        public int IDRelatorioDinamico { get; set; }
        public string Nome { get; set; }
        public string Visao { get; set; }

        public char Orientacao { get; set; }
        public bool LogoCabecalho { get; set; }
        public bool DataCabecalho { get; set; }
        public bool NumPagCabecalho { get; set; }
        public bool NomeRelCabecalho { get; set; }
        public bool NomeEmpresaCabecalho { get; set; }
        public bool NumePagPag { get; set; }
        public bool DataPag { get; set; }
        public bool QtdRegPag { get; set; }
        public bool TotRegRel { get; set; }

        public int IDOperadorCadastro { get; set; }
        public DateTime DataCadastro { get; set; }

        public int IdSistemas { get; set; }

        /// <summary>
        /// The three child lists are excluded from comparison by IsComparable(false), and GetValues
        /// leaves them out.
        /// </summary>
        [Util.Annotations.IsComparable(false)]
        public List<RelatorioDinamicoCampos> Campos { get; set; }

        [Util.Annotations.IsComparable(false)]
        public List<RelatorioDinamicoFiltros> Filtros { get; set; }

        [Util.Annotations.IsComparable(false)]
        public List<RelatorioDinamicoTot> Totalizadores { get; set; }

        /// <summary>
        /// The lists start empty rather than null, so callers can add to them at once. Orientacao,
        /// the flags, DataCadastro and IdSistemas keep their type defaults ('\0', false,
        /// DateTime.MinValue, 0).
        /// </summary>
        public RelatorioDinamico()
        {
            this.IDRelatorioDinamico = 0;
            this.Nome = "";
            this.Visao = "";
            this.IDOperadorCadastro = 0;

            this.Campos = new List<RelatorioDinamicoCampos>();
            this.Filtros = new List<RelatorioDinamicoFiltros>();
            this.Totalizadores = new List<RelatorioDinamicoTot>();
        }

        public override string GetDescription()
        {
            return this.Nome;
        }

        public override int GetPK()
        {
            return IDRelatorioDinamico;
        }

        public override void SetPK(int Valor)
        {
            IDRelatorioDinamico = Valor;
        }

        /// <summary>
        /// Each value has a fixed position that follows the declaration order. For example, index 3
        /// is Orientacao, index 4 LogoCabecalho, index 12 TotRegRel and index 15 IdSistemas. With
        /// all flags false, entries 4 to 12 are all 'N'.
        /// </summary>
        public override object[] GetValues()
        {
            return new object[] {this.IDRelatorioDinamico, this.Nome, this.Visao, this.Orientacao, this.LogoCabecalho ? 'S' : 'N', this.DataCabecalho ? 'S' : 'N',
            this.NumPagCabecalho ? 'S' : 'N', this.NomeRelCabecalho ? 'S' : 'N', this.NomeEmpresaCabecalho ? 'S' : 'N', this.NumePagPag ? 'S' : 'N', this.DataPag ? 'S' : 'N', 
            this.QtdRegPag ? 'S' : 'N', this.TotRegRel ? 'S' : 'N', this.IDOperadorCadastro, this.DataCadastro, this.IdSistemas};
        }
    }
}
