using CrystalDecisions.CrystalReports.Engine;

namespace Orcamentos
{
    /// <summary>
    /// Typed wrapper of the quote report (A4): the layout is the embedded "rptOrcamento.rpt" and
    /// the quote it prints is chosen by the id_orcamento formula.
    /// </summary>
    public class rptOrcamento : ReportClass
    {
        public override string ResourceName
        {
            get { return "rptOrcamento.rpt"; }
            set { }
        }

        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }

        public override string FullResourceName
        {
            get { return "Orcamentos.rptOrcamento.rpt"; }
            set { }
        }
    }

    /// <summary>
    /// Typed wrapper of the quote report for the receipt printer ("rptOrcamentoTermica.rpt").
    /// </summary>
    public class rptOrcamentoTermica : ReportClass
    {
        public override string ResourceName
        {
            get { return "rptOrcamentoTermica.rpt"; }
            set { }
        }

        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }

        public override string FullResourceName
        {
            get { return "Orcamentos.rptOrcamentoTermica.rpt"; }
            set { }
        }
    }
}
