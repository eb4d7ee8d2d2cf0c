/*
 * Keeps the last report run: the report, its criteria key, the immediate flag and the Telerik
 * instance, all as plain auto-properties.
 */
using prironor.Shared.Base;
using Telerik.Reporting;

namespace prironor.Shared.DTOs.Reports
{
    public class LastRunReportDto : DtoBase
    {
        #region Properties
        public ReportDto LastReport { get; set; }
        public string LastCriteriaKey { get; set; }
        public bool IsImmediate { get; set; }
        public InstanceReportSource LastReportInstance { get; set; }
        #endregion
    }
}
