using prironor.Enum;
using prironor.Shared.DTOs.Reports;

namespace prironor.Shared.Interfaces.Services
{
    /// <summary>
    /// Service to create and print reports that are initiated remotely
    /// </summary>
    public interface IRemoteReportService
    {
        /// <summary>
        /// Print a dues receipt report
        /// </summary>
        void PrintReceiptReport(RemoteSystemReportEnum report, int postingId);

        /// <summary>
        /// Print the user report with the specified criteria
        /// </summary>
        void PrintRemoteUserReport(RemoteUserReportCriteriaDto criteriaDto);

        /// <summary>
        /// Print the random member report with the specified id list
        /// </summary>
        void PrintRandomMembersReport(string idList);
    }
}
