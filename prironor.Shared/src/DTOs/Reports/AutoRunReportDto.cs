/*
 * Pairs a report id with a criteria key string as a read-only value deriving from DtoBase; the
 * constructor fixes both.
 */
namespace prironor.Shared.DTOs.Reports
{
    using Base;

    public class AutoRunReportDto : DtoBase
    {
        #region Constructors
        public AutoRunReportDto(int reportId, string criteriaKey)
        {
            ReportId = reportId;
            CriteriaKey = criteriaKey;
        }
        #endregion Constructors

        #region Properties
        public int ReportId { get; }
        public string CriteriaKey { get; }
        #endregion Properties
    }
}
