/*
 * Gives the Crystal Reports caching layer a fresh region candidates report on each request, with
 * fixed cache settings: cacheable, no shared database logon, and the library's default timeout.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace RelCandidatosRegiao
{
	[ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions),"report.bmp")]
	public class CachedRelCandidatosRegiao : Component, CrystalDecisions.ReportSource.ICachedReport
	{
		public CachedRelCandidatosRegiao()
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
			// Assigned values are discarded, so IsCacheable stays true.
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
			{	return CachedReportConstants.DEFAULT_TIMEOUT;
			}
			set
			{
			}
		}

		/// <summary>
		/// Each call builds a new report and copies this component's Site onto it, so it sits in
		/// the same container as the component.
		/// </summary>
		public virtual ReportDocument CreateReport()
		{
            RelCandidatosRegiao rpt = new RelCandidatosRegiao();
			rpt.Site = this.Site;
			return rpt;
		}

		/// <summary>
		/// Always returns null; no key is built from the request.
		/// </summary>
		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			string key = null;
			return key;
		}
	}
}
