/*
 * Lets the Crystal Reports caching layer build and reuse the relFrequencia report. The
 * ICachedReport properties give fixed answers: cacheable, no shared database logon, and the
 * library's default timeout. Their setters discard whatever is assigned. CreateReport makes a
 * fresh report for each cache miss.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace RelControleFrequencia
{
    [System.Drawing.ToolboxBitmapAttribute(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedrelFrequencia : Component, ICachedReport
    {
        public CachedrelFrequencia()
        {
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            get
            {
                return true;
            }
            // The setter ignores the value, so IsCacheable stays true even after it is set.
            set
            {
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                return false;
            }
            // Assignments are dropped, so ShareDBLogonInfo always reports false.
            set
            {
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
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
            relFrequencia rpt = new relFrequencia();
            // Passing this component's Site lets the new report resolve services from the same
            // container.
            rpt.Site = this.Site;
            return rpt;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // Returning null leaves the cache key to the library's default rather than one built
            // per request.
            return null;
        }
    }
}
