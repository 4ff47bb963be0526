namespace RelProcessosInativos
{
    /// <summary>
    /// The report RelProcessosInativos.rpt. Its layout is not in the repository: the report stand-in lists the
    /// formulas and rows it is handed.
    /// </summary>
    public class RelProcessosInativos : CrystalDecisions.CrystalReports.Engine.ReportClass
    {
    }
}
