/*
 * Flat, mutable record for exporting a user report's header data: its name and title, the active
 * flag, ids for report, workspace type, report type and format, page settings held as strings, the
 * four margins and the last run. LastRunDate is nullable and can stay null, while LastRunByUserId
 * is a plain int that defaults to zero.
 */
namespace prironor.Shared.DTOs.Reports
{
    using System;

    public class UserReportExportDto
    {
        public string ReportName { get; set; }
        public string ReportTitle { get; set; }
        public bool IsActive { get; set; }
        public int ReportId { get; set; }
        public int WorkspaceTypeId { get; set; }
        public int ReportTypeId { get; set; }
        public int FormatId { get; set; }
        public string PaperKind { get; set; }
        public string FormatUnits { get; set; }
        public string Orientation { get; set; }
        public double MarginTop { get; set; }
        public double MarginBottom { get; set; }
        public double MarginLeft { get; set; }
        public double MarginRight { get; set; }
        public string OptionSet { get; set; }
        public DateTime? LastRunDate { get; set; }
        public int LastRunByUserId { get; set; }
    }
}
