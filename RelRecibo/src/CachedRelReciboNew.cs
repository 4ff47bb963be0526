/*
 * Hands a Crystal Reports engine a fresh RelReciboNew report on demand, and reports fixed cache
 * settings for it: cacheable, no shared database logon, and the library's default timeout. Every
 * setter is empty, so assigning any of these settings has no effect.
 */
namespace RelRecibo {
    using System;
    using System.ComponentModel;
    using System.Drawing.Design;
    using System.Resources;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    using CrystalDecisions.CrystalReports.Engine;
    
    
    [global::System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("Code")]
    [System.ComponentModel.ToolboxItem(true)]
    [System.Drawing.ToolboxBitmapAttribute(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    [DesignTimeVisible(false)]
    public class CachedRelReciboNew : Component, ICachedReport {
        
        // Methods
        public CachedRelReciboNew() {
        }
        
        // Properties
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable {
            // Fixed at true; values assigned through the setter below are discarded.
            get {
                return true;
            }
            set {
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo {
            get {
                return false;
            }
            set {
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut {
            get {
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set {
            }
        }
        
        // Methods
        public virtual ReportDocument CreateReport() {
            // Each call builds a new report instead of reusing one. Copying Site places that
            // report in the same container as this component.
            RelReciboNew rpt = new RelReciboNew();
            rpt.Site = this.Site;
            return rpt;
        }
        
        public virtual string GetCustomizedCacheKey(RequestContext request) {
            string key = null;
            // The following is the key format ...
            // key = reportName + "_" + parameter1Name + "=" + parameter1Value + "_" + parameter2Name + "=" +
            // parameter2Value ...
            return key;
        }
    }
}
