using Telerik.Reporting;

namespace prironor.Shared.Interfaces.Services
{
    /// <summary>
    /// Centralized service for managing the connection string used by all reports
    /// </summary>
    public interface IReportConnectionStringManager
    {
        /// <summary>
        /// Set's the connection string data to be used for the next report
        /// </summary>
        void Reset();

        /// <summary>
        /// Update the report connection string to the current values
        /// </summary>
        ReportSource UpdateReportSource(ReportSource sourceReportSource);

        /// <summary>
        /// Retrieve the data source currently in use
        /// </summary>
        SqlDataSource GetPrimaryDataSource();
    }
}
