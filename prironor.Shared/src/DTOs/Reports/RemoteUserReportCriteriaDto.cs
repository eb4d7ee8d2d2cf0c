/*
 * Holds fixed criteria for running a report for a remote user. The constructor sets the report id,
 * workspace type, key column and key value, and these are exposed only through get-only
 * properties.
 */
using prironor.Enum;

namespace prironor.Shared.DTOs.Reports
{
    public class RemoteUserReportCriteriaDto
    {
        public RemoteUserReportCriteriaDto(int reportId, int workspaceTypeId, ColumnDetailEnum pkColumn, int pkColumnValue)
        {
            ReportId = reportId;
            WorkspaceTypeId = workspaceTypeId;
            PkColumn = pkColumn;
            PkColumnValue = pkColumnValue;
        }

        #region Properties
        public int ReportId { get; }
        public int WorkspaceTypeId { get; }
        public ColumnDetailEnum PkColumn { get; }
        public int PkColumnValue { get; }
        #endregion

    }
}
