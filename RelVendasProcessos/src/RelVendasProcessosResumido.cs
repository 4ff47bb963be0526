namespace RelVendasProcessos
{
    /// <summary>
    /// The report RelVendasProcessosResumido.rpt. Its layout is not in the repository: the report stand-in lists the
    /// formulas and rows it is handed.
    /// </summary>
    public class RelVendasProcessosResumido : CrystalDecisions.CrystalReports.Engine.ReportClass
    {
    }
}
