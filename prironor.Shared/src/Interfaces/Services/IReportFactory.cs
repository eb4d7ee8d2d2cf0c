using Telerik.Reporting;
using prironor.Shared.DTOs.Reports;
using prironor.Shared.Interfaces.Exceptions;

namespace prironor.Shared.Interfaces.Services
{
    /// <summary>
    /// A service to provide stock report definitions as well as user reports.
    /// Creates Telerik Report Server instances for delivering as input to Telerik Reporting components.
    /// </summary>
    public interface IReportFactory
    {
        /// <summary>
        /// Create a report instance from a report definition.
        /// </summary>
        /// <param name="report">Report information from the database</param>
        /// <param name="criteriaKey">The criteria key value (saved query) to create</param>
        InstanceReportSource CreateReport(ReportDto report, string criteriaKey);

        /// <summary>
        /// Export active report settings
        /// </summary>
        ReportSpyDto GetReportSpyData();

        /// <summary>
        /// Write a remote request to the database to print a report with the given id and return the new report id.
        /// </summary>
        IResult CreateAndPrintRemoteReport(int reportId, string criteriaKey);

        /// <summary>
        /// Create a new report instance from the data provided and print it
        /// </summary>
        IResult PrintActiveReport(LastRunReportDto lastRunReport);

        /// <summary>
        /// Get the page and detail margins from the currently active report
        /// </summary>
        ReportMarginsDto GetActiveMarginSettings();
        
        /// <summary>
        /// Set the page and detail margins of the currently active report
        /// </summary>
        /// <param name="dto">report margins object containing margins to set</param>
        /// <param name="rpt">report to set margins on</param>
        IResult SetActiveMarginSettings(ReportMarginsDto dto, Report rpt);
        
        /// <summary>
        /// Set the page and detail margins to the original settings of the currently active report
        /// </summary>
        /// <param name="dto">report margins object containing default margins to reset to</param>
        IResult ResetMarginsToDefault(ReportMarginsDto dto, Report rpt);

        /// <summary>
        /// Turns the border on the detail section of the given report on or off; calling it twice
        /// returns the report to how it was.
        /// </summary>
        void ToggleDetailBorder(Report rpt);
    }
}
