namespace RelMapaMarcacaoExame
{
    /// <summary>
    /// The report RelMapaMarcacaoExame.rpt. Its layout is not in the repository: the report stand-in lists the
    /// formulas and rows it is handed.
    /// </summary>
    public class RelMapaMarcacaoExame : CrystalDecisions.CrystalReports.Engine.ReportClass
    {
    }
}
