/*
 * Defines a Crystal Reports document bound to the embedded RelOrdemServicos.rpt resource, and a
 * component that hands that report to Crystal's report cache. RelOrdemServicos names its resource
 * and exposes the first five report sections by position. CachedRelOrdemServicos implements
 * ICachedReport: it builds a fresh RelOrdemServicos on each CreateReport call and reports fixed
 * cache settings. Every property setter in both classes discards the assigned value, so the
 * getters' constants are what callers always see.
 */
using CrystalDecisions.CrystalReports.Engine;
using System;
using System.ComponentModel;
using System.Drawing;

namespace OrdemServicos
{
    public class RelOrdemServicos : ReportClass
    {
        public RelOrdemServicos() { }

        public override string ResourceName
        {
            get { return "RelOrdemServicos.rpt"; }
            set { }
        }

        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }

        public override string FullResourceName
        {
            // Prefixes ResourceName with the OrdemServicos namespace, so renaming the .rpt file or
            // moving the namespace means updating both strings together.
            get { return "OrdemServicos.RelOrdemServicos.rpt"; }
            set { }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1
        {
            // Section1 to Section5 read indices 0 to 4 of ReportDefinition.Sections in order, and
            // they are hidden from the designer's property grid and serialization.
            get { return ReportDefinition.Sections[0]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section2
        {
            get { return ReportDefinition.Sections[1]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3
        {
            get { return ReportDefinition.Sections[2]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4
        {
            get { return ReportDefinition.Sections[3]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5
        {
            get { return ReportDefinition.Sections[4]; }
        }
    }

    [System.Drawing.ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedRelOrdemServicos : System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport
    {
        public CachedRelOrdemServicos() { }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            get { return true; }
            set {}
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get { return false; }
            set {}
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut
        {
            get { return CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT; }
            set {}
        }

        /// <summary>
        /// Returns a new report on every call rather than a shared instance, and copies this
        /// component's Site so the report belongs to the same container.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            RelOrdemServicos rpt = new RelOrdemServicos();
            rpt.Site = Site;
            return rpt;
        }

        /// <summary>
        /// Returns null for every request, supplying no customized cache key.
        /// </summary>
        public virtual string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request)
        {
            return null;
        }
    }
}
