using System.Collections.Generic;
using prironor.Shared.DTOs.Reports;
using prironor.Shared.Interfaces.Exceptions;

namespace prironor.Shared.Interfaces.Services
{
    /// <summary>
    /// Service that writes a user report to the message queue to be processed by the server in the background
    /// </summary>
    public interface IExportService
    {
        /// <summary>
        /// Write a user report to the message queue to export
        /// </summary>
        IResult ExportUserReport(UserReportDto userReport);

        /// <summary>
        /// Read and import a user report from a file
        /// </summary>
        IResult ImportUserReport(List<UserReportDto> reportList, string exportFilePath);
    }
}
