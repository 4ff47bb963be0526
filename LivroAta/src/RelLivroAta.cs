/*
 * A typed wrapper that binds the report engine to the layout embedded as LivroAta.RelLivroAta.rpt.
 * Its Section1 to Section5 properties give direct access to the first five sections of the loaded
 * definition. The overridden name properties ignore assignments, so the resource a RelLivroAta
 * loads cannot be redirected at run time. frmLivroAtaControl creates one of these to print a book.
 */
using System.ComponentModel;
namespace LivroAta
{
    public class RelLivroAta : CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public RelLivroAta()
        {
        }
        
        /// <summary>
        /// Short name of the layout file; the setter ignores any value.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "RelLivroAta.rpt";
            }
            set
            {
            }
        }
        
        /// <summary>
        /// Always true; writes are discarded like the resource names.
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
        /// Namespace-qualified manifest name under which the layout is embedded and looked up.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "LivroAta.RelLivroAta.rpt";
            }
            set
            {
            }
        }
        
        /// <summary>
        /// Section1 to Section5 map to positions 0 to 4 of ReportDefinition.Sections, in order.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1
        {
            get
            {
                return this.ReportDefinition.Sections[0];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2
        {
            get
            {
                return this.ReportDefinition.Sections[1];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            get
            {
                return this.ReportDefinition.Sections[2];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get
            {
                return this.ReportDefinition.Sections[3];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            get
            {
                return this.ReportDefinition.Sections[4];
            }
        }
    }
}
