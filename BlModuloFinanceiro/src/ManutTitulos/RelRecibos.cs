namespace ManutTitulos
{
    /// <summary>
    /// The receipt layouts of the bills (RelReciboNew.rpt for the viewer, RelRecibo_Termica.rpt for
    /// the thermal printer), opened by blCnhSystem.ProcessosItensAgrupamentoControl.
    /// </summary>
    public class RelReciboNew : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public override string ResourceName
        {
            get { return "RelReciboNew.rpt"; }
            set { }
        }

        public override string FullResourceName
        {
            get { return "ManutTitulos.RelReciboNew.rpt"; }
            set { }
        }
    }

    public class RelRecibo_Termica : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public override string ResourceName
        {
            get { return "RelRecibo_Termica.rpt"; }
            set { }
        }

        public override string FullResourceName
        {
            get { return "ManutTitulos.RelRecibo_Termica.rpt"; }
            set { }
        }
    }
}
