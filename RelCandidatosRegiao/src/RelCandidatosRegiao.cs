namespace RelCandidatosRegiao
{
    /// <summary>
    /// The report RelCandidatosRegiao.rpt. Its layout is not in the repository: the report stand-in lists the
    /// formulas and rows it is handed.
    /// </summary>
    public class RelCandidatosRegiao : CrystalDecisions.CrystalReports.Engine.ReportClass
    {
    }
}
