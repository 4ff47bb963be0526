/*
 * Exposes the detailed sales-process report as a cacheable Crystal Reports component. When a cache
 * calls CreateReport, it gets a new RelVendasProcessos that carries this component's Site. Caching
 * is on, database logon info is not shared, and the timeout is the library default.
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
	public class CachedRelVendasProcessos : Component, ICachedReport
	{
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool IsCacheable
		{
			get
			{
				return true;
			}
			// The setter is empty, so assigning false does not turn caching off.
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

		public CachedRelVendasProcessos()
		{
		}

		public virtual ReportDocument CreateReport()
		{
			// Copying Site gives the new report the same container context as this component.
			return new RelVendasProcessos()
			{
				Site = base.Site
			};
		}

		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			// Returning null means no custom cache key is supplied for any request.
			return null;
		}
	}
}
