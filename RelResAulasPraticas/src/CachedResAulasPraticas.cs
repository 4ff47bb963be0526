/*
 * Gives a Crystal Reports cache a new ResAulasPraticas report on request, along with fixed cache
 * settings; every setter discards its value, so each getter always returns the same constant.
 */
using System;
using System.Drawing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using System.ComponentModel;

namespace RelResAulasPraticas
{
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedResAulasPraticas : Component, ICachedReport
    {
        public CachedResAulasPraticas()
        {
        }
    
        /// <summary>
        /// Hidden from the property grid and from designer serialization, because the value cannot
        /// change.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            get
            { 
                return true;
            }
            // The assignment is ignored, so IsCacheable stays true.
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
                // Cached copies do not share database logon information.
                return false;
            }
            set 
            {
                
            }
        }
    
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.TimeSpan CacheTimeOut
        {
            get 
            { 
                // The timeout is the library's default constant.
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set 
            {
                
            }
        }
    
        public virtual ReportDocument CreateReport()
        {
            // The new report takes this component's Site, which places it in the same container.
            return new ResAulasPraticas()
            {
                Site = Site
            };
        }
    
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // Returning null supplies no custom cache key for the request.
            return null;
        }
    }
}
