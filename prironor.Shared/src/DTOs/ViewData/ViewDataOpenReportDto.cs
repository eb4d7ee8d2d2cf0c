/*
 * Carries the reports listed for opening, the selected report and the active list tab;
 * SelectedRecord starts as null and ActiveReportListTab starts at the enum's default value.
 */
namespace prironor.Shared.DTOs.ViewData
{
    using System.ComponentModel;

    using Enum = prironor.Enum;
    using Reports;

    public class ViewDataOpenReportDto : ViewDataDto
    {
        public ViewDataOpenReportDto(BindingList<ReportDto> recordList)
        {
            this.RecordList = recordList;
        }

        public ReportDto SelectedRecord { get; set; }
        public BindingList<ReportDto> RecordList { get; set; }
        public Enum.ReportListTabEnum ActiveReportListTab { get; set; }
    }
}
