using System;
using System.Drawing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using NorviTro;
using dbBase;
using Dialogos;
using MenuBase;
using PrintCnhSystem;
using System.ComponentModel;

namespace RelProcessosInativos
{       
    //This attribute is required if you are using a "cached" Crystal Report Viewer WIZARD in your WebApp
    [global::System.Drawing.ToolboxBitmapAttribute(typeof(global::CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedRelProcessosInativos : Component, ICachedReport
    {
        /// <summary>
        /// Cache wrapper for the RelProcessosInativos report, used by the Crystal Reports viewer.
        /// </summary>
        public CachedRelProcessosInativos()
        {
        }

        //Specifies whether or not CrystalReportViewer can cache the Report   
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            // The report may always be cached by the viewer.
            get
            {
                return true;
            }
            // Setter intentionally ignores assignments, so the value is fixed.
            set { ; }
        }



        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                // Each report instance keeps its own database logon information.
                return false;
            }
            set { ; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut
        {
            get
            {
                // Uses the library's default cache lifetime.
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set { ; }
        }

        public virtual ReportDocument CreateReport()
        {
            // Each call builds a new report document carrying this component's site.
            RelProcessosInativos rptH = new RelProcessosInativos();
            rptH.Site = this.Site;
            return rptH;
        }


        /// <summary>
        /// Returning null leaves the cache key to the viewer rather than a custom key.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            //The key is used to test whether or not we can serve the report 
            //from the ASP.NET cache
            string key = null;

            return key;
        }
    }
}
