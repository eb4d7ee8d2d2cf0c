using prironor.Shared.DTOs.Reports;
using prironor.Shared.Interfaces.Exceptions;
using Telerik.Reporting;

namespace prironor.Shared.Interfaces.Services
{
    /// <summary>
    /// SqlService is responsible for building SQL commands to support report queries
    /// and report parameters.
    /// </summary>
    public interface IReportSqlService
    {
        /// <summary>
        /// Adjust the provided report source to point it at the appropriately configured connection strings based on the environment needs
        /// </summary>
        InstanceReportSource SetConnectionStrings(InstanceReportSource reportSource);

        /// <summary>
        /// Execute a database query to produce search results, the results of which support report
        /// queries.
        /// </summary>
        IResult ModifyReportDataSourceWithCriteria(ReportDto reportDto, string criteriaKey);

        /// <summary>
        /// Ensure that the saved query matches the basis
        /// </summary>
        IResult ModifyReportDataSourceBasisForUserReport(ReportDto reportDto);

        /// <summary>
        /// Export active report settings
        /// </summary>
        ReportSpyDto GetReportSpyData();
    }
}
