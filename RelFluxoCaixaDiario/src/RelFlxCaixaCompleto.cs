namespace RelFluxoCaixaDiario
{
    /// <summary>
    /// The report RelFlxCaixaCompleto.rpt. Its layout is not in the repository: the report stand-in lists the
    /// formulas and rows it is handed.
    /// </summary>
    public class RelFlxCaixaCompleto : CrystalDecisions.CrystalReports.Engine.ReportClass
    {
    }
}
