namespace RelRecibo
{
    /// <summary>
    /// The report RelRecibo_Termica.rpt (receipt for the thermal printer). Its layout is not in
    /// the repository: the report stand-in lists the formulas and rows it is handed.
    /// </summary>
    public class RelRecibo_Termica : CrystalDecisions.CrystalReports.Engine.ReportClass
    {
    }
}
