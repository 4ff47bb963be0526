/*
 * Lets the Crystal Reports cache manager create and cache the RelLivroAta report. The cache
 * manager reads the three policy properties and calls CreateReport whenever it needs a fresh
 * ReportDocument. Every setter discards its value, so the policy stays fixed: always cacheable, no
 * shared logon, the library's default timeout.
 */
using System;
using System.ComponentModel;
using System.Drawing;
namespace LivroAta
{
    [ToolboxBitmapAttribute(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedRelLivroAta : System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport
    {
        public CachedRelLivroAta()
        {
        }
        
        /// <summary>
        /// Always reports true, so the cache manager may keep instances; assigning a value changes
        /// nothing.
        /// </summary>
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
        
        /// <summary>
        /// Fixed at false, so cached copies do not share database logon details; the setter ignores
        /// its value.
        /// </summary>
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
        
        /// <summary>
        /// Returns the library's default timeout constant; a value set here is dropped.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.TimeSpan CacheTimeOut
        {
            get
            {
                return CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {
            }
        }
        
        public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport()
        {
            RelLivroAta rpt = new RelLivroAta();
            // Hands this component's Site to the new report so it joins the same design-time
            // container.
            rpt.Site = this.Site;
            return rpt;
        }
        
        /// <summary>
        /// A null key leaves the choice of key to the cache manager, as the existing note says.
        /// </summary>
        public virtual string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request)
        {
            string key = null;
            // The default cache key is produced internally by the Cache Manager
            return key;
        }
    }
}
