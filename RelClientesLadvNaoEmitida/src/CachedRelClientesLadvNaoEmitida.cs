/*
 * Supplies a Crystal Reports cached-report component whose settings are fixed: caching is always
 * on, database logon info is never shared, and the timeout is the shared default constant.
 * CreateReport builds a new report document tied to this component's Site, and no customised cache
 * key is produced.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.ReportSource;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace RelClientesLadvNaoEmitida
{
    /// <summary>
    /// Summary description for Cached.
    /// </summary>
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedRelClientesLadvNaoEmitida : System.ComponentModel.Component, ICachedReport
    {
        public CachedRelClientesLadvNaoEmitida()
        { }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            get { return true; }
            // Assigned values are discarded, so the getter's fixed value always wins.
            set { }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get { return false; }
            set { }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut
        {
            get { return CachedReportConstants.DEFAULT_TIMEOUT; }
            set { }
        }

        public virtual ReportDocument CreateReport()
        {
            RelClientesLadvNaoEmitida rptDoc = new RelClientesLadvNaoEmitida();
            // Gives the new report the same container site as this component.
            rptDoc.Site = this.Site;
            return rptDoc;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // A null key means no request-specific key is supplied.
            string key = null;
            return key;
        }

    }
}
