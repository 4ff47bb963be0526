/*
 * A typed Crystal Reports document for the detailed sales-process layout. It names the embedded
 * .rpt resource that ReportClass loads and exposes each of the layout's eleven sections through a
 * property with a fixed index. The property names do not give the order. The positions run
 * Section1, Section2, then group headers 2, 1, 3, then Section3, then group footers 3, 1, 2, then
 * Section4 and Section5.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using System.ComponentModel;
using System.Resources;

namespace RelVendasProcessos
{
	public class RelVendasProcessos : ReportClass
	{
		public RelVendasProcessos()
		{
		}

		public override string ResourceName
		{
			get
			{
				// The short name of the layout file. It must stay in step with the qualified name
				// below.
				return "RelVendasProcessos.rpt";
			}
			// Assignments are ignored, so the resource cannot be changed at runtime.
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

		public override string FullResourceName
		{
			get
			{
				// The namespace plus the file name. Renaming either the namespace or the .rpt
				// means both names must change.
				return "RelVendasProcessos.RelVendasProcessos.rpt";
			}
			set
			{
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section1
		{
			get
			{
				// Every accessor indexes ReportDefinition.Sections directly. Adding, removing or
				// reordering sections in the .rpt shifts which section each later property
				// returns.
				return base.ReportDefinition.Sections[0];
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section2
		{
			get
			{
				return base.ReportDefinition.Sections[1];
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupHeaderSection2
		{
			get
			{
				// GroupHeaderSection2 sits before GroupHeaderSection1, so the number in a name is
				// not its position.
				return base.ReportDefinition.Sections[2];
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupHeaderSection1
		{
			get
			{
				return base.ReportDefinition.Sections[3];
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupHeaderSection3
		{
			get
			{
				return base.ReportDefinition.Sections[4];
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section3
		{
			get
			{
				return base.ReportDefinition.Sections[5];
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupFooterSection3
		{
			get
			{
				// The footers come in the reverse order of the headers (3, 1, 2 against 2, 1, 3),
				// which closes the groups inside out.
				return base.ReportDefinition.Sections[6];
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupFooterSection1
		{
			get
			{
				return base.ReportDefinition.Sections[7];
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupFooterSection2
		{
			get
			{
				return base.ReportDefinition.Sections[8];
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section4
		{
			get
			{
				return base.ReportDefinition.Sections[9];
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section5
		{
			get
			{
				// Index 10 is the last section exposed here, which makes eleven in total.
				return base.ReportDefinition.Sections[10];
			}
		}
	}
}
