/*
 * Binds the embedded Crystal Reports file RelValeAulaAlunoTermica.rpt to a ReportClass subclass,
 * with fixed resource names whose setters discard assigned values. Its layout has no groups, only
 * five sections. There are two leading sections at 0 and 1, the detail at 2, and two trailing
 * sections at 3 and 4. Changing the .rpt section order would make these index-based properties
 * return different sections.
 */
namespace RelValeAula
{
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;
    using System.ComponentModel;

    public class RelValeAulaAlunoTermica : ReportClass
    {
        /// <summary>
        /// Namespace-qualified name of the embedded report resource; assignments are ignored.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "RelValeAula.RelValeAulaAlunoTermica.rpt";
            }
            set
            {
            }
        }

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
        /// Unqualified resource file name; the empty setter ignores assignments.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "RelValeAulaAlunoTermica.rpt";
            }
            set
            {
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section DetailSection1
        {
            get
            {
                return base.ReportDefinition.Sections[2];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1
        {
            get
            {
                return base.ReportDefinition.Sections[0];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2
        {
            get
            {
                return base.ReportDefinition.Sections[1];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get
            {
                return base.ReportDefinition.Sections[3];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            get
            {
                return base.ReportDefinition.Sections[4];
            }
        }
    }
}
