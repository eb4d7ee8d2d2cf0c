using prironor.Shared.DTOs.Reports;

namespace prironor.Shared.Interfaces.Services
{
    /// <summary>
    /// Service to provide a telerik report definition that can be wrapped in a report server instance object
    /// </summary>
    public interface IUserReportFactory
    {
        /// <summary>
        /// Initialize the factory with the report settings it will need to create the report
        /// </summary>
        void Initialize(ReportDto reportData);

        /// <summary>
        /// Create and return a report definition.
        /// </summary>
        Telerik.Reporting.InstanceReportSource GenerateReport();
    }
}
