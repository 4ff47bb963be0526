using System;
using System.Collections.Generic;
using System.Data;

namespace BlModuloFinanceiro
{
    /// <summary>
    /// One row of the batch settlement grid (frmBaixaLote): the bill, whether it is ticked, and the
    /// texts its columns show (bound by DataPropertyName).
    /// </summary>
    public class LinhaGridBaixaTitulo
    {
        public bool Selecionado { get; set; }
        public Titulos Tit { get; set; }
        /// <summary>The agent the bill is received from or paid to.</summary>
        public string ReceberPagar { get; set; }
        /// <summary>The cost centre.</summary>
        public string Categoria { get; set; }
        /// <summary>The fee item the bill pays, when it comes from a process fee.</summary>
        public string Taxa { get; set; }

        public string Numero { get { return Tit.Numero; } }
        public string Tipo { get { return Tit.Tipo == 'R' ? "Receber" : "Pagar"; } }
        public string AgenteRelacionado { get { return Tit.NomeRelacionado; } }
        public DateTime Emissao { get { return Tit.DataEmissao; } }
        public DateTime DtVencimento { get { return Tit.DataVencimento; } }
        public double ValorDocumento { get { return Tit.ValorDocumento; } }

        /// <summary>
        /// The rows of TitulosControl.GetTitulosBaixaLote as grid rows, none ticked; agent and cost
        /// centre names are read once per id.
        /// </summary>
        public static List<LinhaGridBaixaTitulo> TitToList(DataTable dt)
        {
            TitulosControl tc = new TitulosControl();
            Dictionary<int, string> agentes = new Dictionary<int, string>();
            Dictionary<int, string> categorias = new Dictionary<int, string>();
            List<LinhaGridBaixaTitulo> lista = new List<LinhaGridBaixaTitulo>();

            foreach (DataRow dr in dt.Rows)
            {
                Titulos tit = (Titulos)tc.ParseSingleRowDataTable(dr);
                if (!agentes.ContainsKey(tit.IDAgentes))
                    agentes[tit.IDAgentes] = tit.Nome;
                if (!categorias.ContainsKey(tit.IDCentroCusto))
                    categorias[tit.IDCentroCusto] = tit.IDCentroCusto > 0 ? ((CentrosCusto)new CentrosCustoControl().getById(tit.IDCentroCusto)).Descricao : "";

                lista.Add(new LinhaGridBaixaTitulo
                {
                    Tit = tit,
                    ReceberPagar = agentes[tit.IDAgentes],
                    Categoria = categorias[tit.IDCentroCusto],
                    Taxa = dt.Columns.Contains("descricao") ? Util.Util.ParseString(dr["descricao"]) : ""
                });
            }
            return lista;
        }
    }
}
