/*
 * Binds the embedded Crystal Reports file RelValeAulaAlunoResumido.rpt to a ReportClass subclass.
 * The resource-name overrides tell the engine where to load the layout, and their setters discard
 * any assigned value. The section properties map names to positions in ReportDefinition.Sections,
 * in the order of the report layout. That order covers seven sections: two leading sections, one
 * group header, the detail, the group footer, then two trailing sections.
 */
namespace RelValeAula
{
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;
    using System.ComponentModel;

    public class RelValeAulaAlunoResumido : ReportClass
    {
        /// <summary>
        /// Namespace-qualified name of the embedded report resource. The empty setter ignores
        /// assignments, so the report always loads this resource.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "RelValeAula.RelValeAulaAlunoResumido.rpt";
            }
            set
            {
            }
        }

        /// <summary>
        /// Always reports true; assignments are ignored.
        /// </summary>
        public override bool NewGenerator
        {
            get
            {
                return true;
            }
            set
            {
            }
        }

        /// <summary>
        /// Short resource file name without the namespace prefix; assignments are ignored.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "RelValeAulaAlunoResumido.rpt";
            }
            set
            {
            }
        }

        /// <summary>
        /// Detail section at index 3, between the group header at 2 and the group footer at 4. The
        /// index depends on the section order in the .rpt file.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section DetailSection1
        {
            get
            {
                return base.ReportDefinition.Sections[3];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection1
        {
            get
            {
                return base.ReportDefinition.Sections[4];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection1
        {
            get
            {
                return base.ReportDefinition.Sections[2];
            }
        }

        /// <summary>
        /// Sections 0 and 1 come before the group; Section4 and Section5 map to indexes 5 and 6,
        /// after the group footer.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1
        {
            get
            {
                return base.ReportDefinition.Sections[0];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2
        {
            get
            {
                return base.ReportDefinition.Sections[1];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get
            {
                return base.ReportDefinition.Sections[5];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            get
            {
                return base.ReportDefinition.Sections[6];
            }
        }
    }
}
