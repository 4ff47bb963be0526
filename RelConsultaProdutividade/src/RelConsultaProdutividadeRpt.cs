namespace RelConsultaProdutividade
{
    /// <summary>
    /// The report RelConsultaProdutividade.rpt. Its layout is not in the repository: the report
    /// stand-in lists the formulas and rows it is handed.
    /// </summary>
    public class RelConsultaProdutividade : CrystalDecisions.CrystalReports.Engine.ReportClass
    {
    }
}
