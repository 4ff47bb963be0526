/*
 * Models one filter on a dynamic report's column and loads such filters from data rows.
 * RelatorioDinamicoFiltros holds the fields, and its GetValues fixes the order in which they are
 * stored. RelatorioDinamicoFiltrosControl reads tables through dbRelatorioDinamicoFiltros and
 * turns each row into a filter with ParseSingleRowDataTable. When a list of available searches is
 * passed, each filter's Pesquisa is looked up among its keys to fill PesquisaExibicao. The control
 * sets no validation rules and no reactivation checks, and isValidDelete returns true for every
 * object.
 */
using dbBase;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Util;

namespace BLBase
{
    /// <summary>
    /// Filter on one report column; GetValues gives the column order used for persistence.
    /// </summary>
    public class RelatorioDinamicoFiltros : busMaster
    {
        public int IDRelatorioDinamicoFiltros { get; set; }
        public int IDRelatorioDinamico { get; set; }
        public string Campo { get; set; }
        public string Descricao { get; set; }
        public string TipoCampo { get; set; }
        /// <summary>
        /// The constructor does not set this, so a new filter holds '\0' and TipoFiltroDesc returns
        /// an empty string until '=', '&gt;' or '&lt;' is assigned.
        /// </summary>
        public char TipoFiltro { get; set; }
        [Util.Annotations.IsComparable(false)]
        public string TipoFiltroDesc
        {
            get
            {
                // Maps '=', '>' and '<' to labels; any other character gives an empty string.
                return TipoFiltro == '=' ? "Igual a" : TipoFiltro == '>' ? "Maior que" : TipoFiltro == '<' ? "Menor que" : string.Empty;
            }
        }
        public string ValorFixo { get; set; }
        /// <summary>
        /// Holds a key that ParseListDataTable matches against the keys of PesquisasDisponiveis.
        /// </summary>
        public string Pesquisa { get; set; }
        /// <summary>
        /// Display-only label, absent from GetValues, so it is never stored.
        /// </summary>
        [Util.Annotations.IsComparable(false)]
        public string PesquisaExibicao { get; set; }
        public int Ordem { get; set; }

        /// <summary>
        /// Every string property starts as an empty string, so none of them is null before a row is
        /// parsed.
        /// </summary>
        public RelatorioDinamicoFiltros()
        {
            this.IDRelatorioDinamicoFiltros = 0;
            this.IDRelatorioDinamico = 0;
            this.Campo = "";
            this.Descricao = "";
            this.TipoCampo = "";
            this.ValorFixo = "";
            this.Pesquisa = "";
            this.Ordem = 0;
            this.PesquisaExibicao = string.Empty;
        }
        public override string GetDescription()
        {
            throw new NotImplementedException();
        }

        public override int GetPK()
        {
            return IDRelatorioDinamicoFiltros;
        }

        /// <summary>
        /// Writes the same field that GetPK returns and that GetValues puts first.
        /// </summary>
        public override void SetPK(int Valor)
        {
            IDRelatorioDinamicoFiltros = Valor;
        }

        public override object[] GetValues()
        {
            // Nine values, with the key first and Ordem last; TipoFiltroDesc and PesquisaExibicao
            // are left out.
            return new object[] { IDRelatorioDinamicoFiltros, IDRelatorioDinamico, Campo, Descricao, TipoCampo, TipoFiltro, ValorFixo, Pesquisa, Ordem };
        }
    }

    public class RelatorioDinamicoFiltrosControl : ControlMaster
    {
        public RelatorioDinamicoFiltrosControl()
        {
        }

        public List<RelatorioDinamicoFiltros> GetRelatorioDinamicoFiltros()
        {
            // Loads filters for every report, not just one, and leaves each PesquisaExibicao
            // empty.
            return ParseListDataTable<RelatorioDinamicoFiltros>(dbRelatorioDinamicoFiltros.dbGetRelatorioDinamicoFiltros());
        }

        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            // A null row gives null instead of an exception, so callers must check the result.
            if (dr != null)
            {
                return new RelatorioDinamicoFiltros()
                {
                    IDRelatorioDinamicoFiltros = dr["id_relatorio_dinamico_filtros"].ParseInt(),
                    IDRelatorioDinamico = dr["id_relatorio_dinamico"].ParseInt(),
                    Campo = dr["campo"].ParseString(),
                    Descricao = dr["descricao"].ParseString(),
                    TipoCampo = dr["tipo_campo"].ParseString(),
                    TipoFiltro = dr["tipo_filtro"].ParseChar(),
                    ValorFixo = dr["valor_fixo"].ParseString(),
                    Pesquisa = dr["pesquisa"].ParseString(),
                    Ordem = dr["ordem"].ParseInt()
                };
            }
            return null;
        }

        /// <summary>
        /// Reads a filter from a joined row where its own columns carry the suffix, but both id
        /// columns do not.
        /// </summary>
        public busMaster ParseSingleRowDataTableChild(DataRow dr, string Sulfixo)
        {
            if (dr != null)
            {
                // The suffix applies only to the data columns: with Sulfixo "_f" this reads
                // "campo_f" and "ordem_f", but still "id_relatorio_dinamico_filtros" and
                // "id_relatorio_dinamico".
                return new RelatorioDinamicoFiltros()
                {
                    IDRelatorioDinamicoFiltros = dr["id_relatorio_dinamico_filtros"].ParseInt(),
                    IDRelatorioDinamico = dr["id_relatorio_dinamico"].ParseInt(),
                    Campo = dr["campo" + Sulfixo].ParseString(),
                    Descricao = dr["descricao" + Sulfixo].ParseString(),
                    TipoCampo = dr["tipo_campo" + Sulfixo].ParseString(),
                    TipoFiltro = dr["tipo_filtro" + Sulfixo].ParseChar(),
                    ValorFixo = dr["valor_fixo" + Sulfixo].ParseString(),
                    Pesquisa = dr["pesquisa" + Sulfixo].ParseString(),
                    Ordem = dr["ordem" + Sulfixo].ParseInt()
                };
            }
            return null;
        }

        public override void SetTipoBean()
        {
            // Names the type of object this control builds from rows.
            TipoBean = typeof(RelatorioDinamicoFiltros);
        }

        public override void SetTipoObjDB()
        {
            // Provides the data object that this control uses for database access.
            objDB = new dbRelatorioDinamicoFiltros();
        }

        public override busMaster getById(object[] args)
        {
            throw new NotImplementedException();
        }

        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<VerificacacaoReativacao>();
        }

        public override void PopulaValidacoes(busMaster obj)
        {
            // Replaces any existing list with an empty one, so no validation rule applies to a
            // filter.
            obj.Validacoes = new List<Validacao>();
        }

        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = string.Empty;
            // Mensagem is always empty here, so this always returns true.
            return Mensagem == string.Empty;
        }

        /// <summary>
        /// Without a lookup list, PesquisaExibicao stays empty as set in the constructor.
        /// </summary>
        public List<RelatorioDinamicoFiltros> GetRelatorioDinamicoFiltrosByIdRelatorioDinamico(int IdRelatorioDinamico, List<KeyValuePair<string, string>> PesquisasDisponiveis = null)
        {
            DataTable dt = dbRelatorioDinamicoFiltros.dbGetRelatorioDinamicoFiltrosByIdRelatorioDinamico(IdRelatorioDinamico);
            // A null list selects the plain parse; any list, even an empty one, selects the
            // overload that fills the display labels.
            if (PesquisasDisponiveis == null)
            {
                return ParseListDataTable<RelatorioDinamicoFiltros>(dt);
            }
            else
            {
                // With an empty list, every PesquisaExibicao ends up as an empty string.
                return ParseListDataTable(dt, PesquisasDisponiveis);
            }
        }

        /// <summary>
        /// Uses the column names without a suffix, so the table has to come from the filter query,
        /// not the joined report query.
        /// </summary>
        public List<RelatorioDinamicoFiltros> ParseListDataTable(DataTable dt, List<KeyValuePair<string, string>> PesquisasDisponiveis)
        {
            List<RelatorioDinamicoFiltros> list = new List<RelatorioDinamicoFiltros>();
            foreach (DataRow dr in dt.Rows)
            {
                // Rows from dt.Rows are not null, so ParseSingleRowDataTable returns a
                // RelatorioDinamicoFiltros here and the cast holds. For example, a Pesquisa of "A"
                // with the pairs ("A", "One") and ("A", "Two") gives the label "One".
                var objPivot = (RelatorioDinamicoFiltros)this.ParseSingleRowDataTable(dr);
                // Key not found in PesquisasDisponiveis gives an empty label; with duplicate keys
                // the first one wins.
                objPivot.PesquisaExibicao = PesquisasDisponiveis.Any(p => p.Key == objPivot.Pesquisa) ? PesquisasDisponiveis.First(p => p.Key == objPivot.Pesquisa).Value : string.Empty;
                // Filters keep the row order of the table.
                list.Add(objPivot);
            }
            return list;
        }
    }
}
