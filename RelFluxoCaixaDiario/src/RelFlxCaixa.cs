/*
 * Wraps the embedded RelFlxCaixa.rpt layout as a typed Crystal Reports document, and pairs it with
 * a cache component that hosts can use to get instances of it. RelFlxCaixa names its resource and
 * exposes the layout's ten sections by fixed position, so the properties stay right only while the
 * layout keeps that section order. CachedRelFlxCaixa answers the ICachedReport questions with
 * fixed values and builds a fresh RelFlxCaixa on each CreateReport call.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace RelFluxoCaixaDiario
{
    public class RelFlxCaixa : CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public RelFlxCaixa()
        {
        }

        /// <summary>
        /// The setters on this and the other overridden properties below are empty, so assigning
        /// them has no effect and the getters keep returning their fixed values.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "RelFlxCaixa.rpt";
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

        public override string FullResourceName
        {
            get
            {
                // The name is qualified with the namespace under which the .rpt file is embedded
                // in the assembly, and it has to match that embedded resource name exactly.
                return "RelFluxoCaixaDiario.RelFlxCaixa.rpt";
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
				// Each section property reads ReportDefinition.Sections by index, from 0 to 9, so
				// reordering sections in the layout changes which section each property returns.
				return this.ReportDefinition.Sections[0];
            }
        }

        [Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section2
        {
            get
            {
				return this.ReportDefinition.Sections[1];
            }
        }

        [Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section PageHeaderSection1
        {
            get
            {
				return this.ReportDefinition.Sections[2];
            }
        }

        [Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupHeaderSection2
        {
            get
            {
				return this.ReportDefinition.Sections[3];
            }
        }

        [Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupHeaderSection1
        {
            get
            {
				return this.ReportDefinition.Sections[4];
            }
        }

        [Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3
        {
            get
            {
				return this.ReportDefinition.Sections[5];
            }
        }

        [Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupFooterSection1
        {
            get
            {
				return this.ReportDefinition.Sections[6];
            }
        }

        [Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupFooterSection2
        {
            get
            {
				return this.ReportDefinition.Sections[7];
            }
        }

        [Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4
        {
            get
            {
				return this.ReportDefinition.Sections[8];
            }
        }

        [Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5
        {
            get
            {
				return this.ReportDefinition.Sections[9];
            }
        }
    }

    /// <summary>
    /// The cache settings are constant: caching is on, database logon info is not shared, and the
    /// timeout is the library's default constant.
    /// </summary>
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
	public class CachedRelFlxCaixa : Component, ICachedReport
	{
		public CachedRelFlxCaixa()
		{
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool IsCacheable
		{
			get
			{
				return true;
			}
			set
			{
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool ShareDBLogonInfo
		{
			get
			{
				return false;
			}
			set
			{
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual TimeSpan CacheTimeOut
		{
			get
			{
				return CachedReportConstants.DEFAULT_TIMEOUT;
			}
			set
			{
			}
		}

		public virtual ReportDocument CreateReport()
		{
			// Each call returns a new report object, and copying this component's Site gives the
			// report the same site the cache component sits in.
			RelFlxCaixa rptObj = new RelFlxCaixa();

			rptObj.Site = base.Site;
			return rptObj;
		}

		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			// The request is not read and null is returned, so no request-specific key is
			// supplied.
			string key = null;

			return key;
		}
	}
}
