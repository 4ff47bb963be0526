namespace RelMarcacaoExames
{
    /// <summary>
    /// The report RelMarcacaoExames.rpt. Its layout is not in the repository: the report stand-in lists the
    /// formulas and rows it is handed.
    /// </summary>
    public class RelMarcacaoExames : CrystalDecisions.CrystalReports.Engine.ReportClass
    {
    }
}
