/*
 * Flat, mutable record for exporting one column of a user-defined report, identified by
 * UdfColumnId, ColumnId and UdfReportId. It carries the heading, the hide flags, text styling
 * (bold, italic, underline, strikeout, font, colors), grouping, sorting, width, order, alignment,
 * the expression and the table column name. Every member is an auto-property with a public setter
 * and no checks, so reference-type members start as null and numbers start at zero.
 */
namespace prironor.Shared.DTOs.Reports
{
    public class UserReportColumnExportDto
    {
        public int UdfColumnId { get; set; }
        public int ColumnId { get; set; }
        public int UdfReportId { get; set; }
        public string HeadingName { get; set; }
        public bool IsHideColumn { get; set; }
        public int ColumnLevel { get; set; }
        public string PreText { get; set; }
        public string PostText { get; set; }
        public int CalculationTypeId { get; set; }
        public bool IsGroup { get; set; }
        public bool IsBold { get; set; }
        public bool IsItalic { get; set; }
        public bool IsUnderline { get; set; }
        public double ColumnWidth { get; set; }
        public int ColumnOrder { get; set; }
        public string ColumnAlias { get; set; }
        public bool IsHideHeading { get; set; }
        public bool IsStrikeout { get; set; }
        public string FontName { get; set; }
        public int FontHeight { get; set; }
        public string FontColor { get; set; }
        public string BackColor { get; set; }
        public int CaseId { get; set; }
        public int SortLevelId { get; set; }
        public bool IsSortDescending { get; set; }
        public string ExpressionString { get; set; }
        public int ColumnDisplayTypeId { get; set; }
        public int AlignmentId { get; set; }
        public string TableColumnName { get; set; }
    }
}
