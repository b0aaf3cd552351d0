/*
 * Supplies a cache-aware wrapper that a report cache can use to build RptContractAgreement
 * documents on demand. Its settings are fixed: caching is on, database logon info is not shared,
 * the timeout is the shared default, and no custom cache key is given.
 */
namespace ServiceCentre
{
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    using System;
    using System.ComponentModel;
    using System.Drawing;

    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedRptContractAgreement : Component, ICachedReport
    {
        /// <summary>
        /// Fixed at true; the setter discards any value, so assignments from the designer or from
        /// callers have no effect.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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

        /// <summary>
        /// Builds a fresh report on each call and gives it this component's Site, so the report is
        /// sited in the same container.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            RptContractAgreement rptContractAgreement = new RptContractAgreement();
            rptContractAgreement.Site = base.Site;
            return rptContractAgreement;
        }

        /// <summary>
        /// Always returns null, so no request-specific key is supplied.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            string key = null;
            return key;
        }
    }
}
