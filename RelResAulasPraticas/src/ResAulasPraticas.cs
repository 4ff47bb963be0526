namespace RelResAulasPraticas
{
    /// <summary>
    /// The report ResAulasPraticas.rpt. Its layout is not in the repository: the report stand-in lists the
    /// formulas and rows it is handed.
    /// </summary>
    public class ResAulasPraticas : CrystalDecisions.CrystalReports.Engine.ReportClass
    {
    }
}
