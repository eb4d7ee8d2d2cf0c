/*
 * Seeds the base search data with the report's workspace type id and report id, leaving DocumentId
 * at 0, and keeps the report itself.
 */
namespace prironor.Shared.DTOs.ViewData
{
    using Reports;

    public class ViewDataReportSettingsDto : ViewDataOpenSearchDto
    {
        public ViewDataReportSettingsDto(ReportDto reportDto) :
            base(reportDto.WorkspaceTypeId, reportDto.ReportId)
        {
            this.ReportData = reportDto;
        }

        public ReportDto ReportData { get; }
    }
}
