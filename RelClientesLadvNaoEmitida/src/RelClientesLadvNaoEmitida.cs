namespace RelClientesLadvNaoEmitida
{
    /// <summary>
    /// The report RelClientesLadvNaoEmitida.rpt. Its layout is not in the repository: the report stand-in lists the
    /// formulas and rows it is handed.
    /// </summary>
    public class RelClientesLadvNaoEmitida : CrystalDecisions.CrystalReports.Engine.ReportClass
    {
    }
}
