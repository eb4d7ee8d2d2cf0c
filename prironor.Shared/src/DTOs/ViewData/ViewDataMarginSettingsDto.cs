/*
 * Wraps report margins for a margin settings view; IsReset always starts false, and Value can be
 * swapped after construction.
 */
namespace prironor.Shared.DTOs.ViewData
{
    using Reports;

    public class ViewDataMarginSettingsDto : ViewDataDto
    {
        public ViewDataMarginSettingsDto(ReportMarginsDto value)
        {
            this.Value = value;
            this.IsReset = false;
        }

        public ReportMarginsDto Value { get; set; }
        public bool IsReset { get; set; }
    }
}
