namespace RelFluxoCaixa
{
    /// <summary>
    /// The report RelFlxCaixa.rpt. Its layout is not in the repository: the report stand-in lists
    /// the formulas and rows it is handed.
    /// </summary>
    public class RelFlxCaixa : CrystalDecisions.CrystalReports.Engine.ReportClass
    {
    }
}
