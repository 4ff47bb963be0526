namespace RelValeAula
{
    /// <summary>
    /// The report RelValeAulaAluno.rpt. Its layout is not in the repository: the report stand-in lists the
    /// formulas and rows it is handed.
    /// </summary>
    public class RelValeAulaAluno : CrystalDecisions.CrystalReports.Engine.ReportClass
    {
    }
}
