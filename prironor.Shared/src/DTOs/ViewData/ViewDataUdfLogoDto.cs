/*
 * Pairs a user report with its logo blob data; the report is fixed, while the logo data can be
 * replaced after construction.
 */
namespace prironor.Shared.DTOs.ViewData
{
    using Database;

    using Reports;

    public class ViewDataUdfLogoDto : ViewDataDto
    {
        public ViewDataUdfLogoDto(UserReportDto parentReport, BlobDataDto logoData)
        {
            this.ParentReportDto = parentReport;
            this.LogoDataDto = logoData;
        }

        public UserReportDto ParentReportDto { get; }
        public BlobDataDto LogoDataDto { get; set; }
    }
}
