namespace RelValeAula
{
    /// <summary>
    /// The report RelValeAulaAvulso.rpt. Its layout is not in the repository: the report stand-in lists the
    /// formulas and rows it is handed.
    /// </summary>
    public class RelValeAulaAvulso : CrystalDecisions.CrystalReports.Engine.ReportClass
    {
    }
}
