namespace RelComissaoCFC
{
    /// <summary>
    /// The report RelComissaoCFC.rpt. Its layout is not in the repository: the report stand-in lists the
    /// formulas and rows it is handed.
    /// </summary>
    public class RelComissaoCFC : CrystalDecisions.CrystalReports.Engine.ReportClass
    {
    }
}
