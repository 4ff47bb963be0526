namespace RelControleFrequencia
{
    /// <summary>
    /// The report relFrequencia.rpt. Its layout is not in the repository: the report stand-in
    /// lists the formulas and rows it is handed.
    /// </summary>
    public class relFrequencia : CrystalDecisions.CrystalReports.Engine.ReportClass
    {
    }
}
