/*
 * Supplies the Crystal Reports engine with a cacheable source for the RelComissaoCFC report
 * through ICachedReport. Its property getters return fixed values and their setters discard
 * assignments, so the cache settings cannot be changed at runtime. CreateReport builds a new
 * report per call, and no custom cache key is supplied.
 */
using System;
using System.ComponentModel;
using System.Drawing;

using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace RelComissaoCFC
{
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedRelComissaoCFC : Component, ICachedReport
    {
        public CachedRelComissaoCFC()
        {
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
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

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                // Always false, so database logon details are not shared between cached report
                // instances.
                return false;
            }
            set
            {
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual TimeSpan CacheTimeOut
        {
            get
            {
                // The cache timeout always reads the library default; assigned values are ignored.
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {
            }
        }

        public virtual ReportDocument CreateReport()
        {
            
            RelComissaoCFC rpt = new RelComissaoCFC();

            // Passing this component's Site puts the new report in the same designer container as
            // its wrapper.
            rpt.Site = this.Site;

            return rpt;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // Stays null for every request, so no request-specific cache key is produced.
            string key = null;

            return key;
        }
    }
}
