/*
 * Does the same job as the detailed wrapper, but for the summary layout. CreateReport builds a new
 * RelVendasProcessosResumido for the cache and gives it this component's Site. The caching flags
 * are fixed: caching on, logon info not shared, default timeout.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using System;
using System.ComponentModel;
using System.Drawing;

namespace RelVendasProcessos
{
	[ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
	public class CachedRelVendasProcessosResumido : Component, ICachedReport
	{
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
			// The empty setters on these properties make all three values read-only in practice.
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

		public CachedRelVendasProcessosResumido()
		{
		}

		public virtual ReportDocument CreateReport()
		{
			// Each call returns a separate report instance, so callers never share one document.
			return new RelVendasProcessosResumido()
			{
				Site = base.Site
			};
		}

		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			return null;
		}
	}
}
