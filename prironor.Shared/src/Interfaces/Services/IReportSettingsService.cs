using prironor.Shared.DTOs.Reports;
using prironor.Shared.Interfaces.Exceptions;
using System.Collections.Generic;
using Telerik.Reporting;

namespace prironor.Shared.Interfaces.Services
{
    /// <summary>
    /// Provides methods related to processing customized report settings - the values which the user defines
    /// from the ReportPreview, not related to report data itself.
    /// </summary>
    public interface IReportSettingsService
    {
        /// <summary>
        /// Stage stock report settings and prepare to override in the report instance when
        /// an active customized report exists in the database.  Only settings which differ
        /// from the stock settings are fetched.  for example, stock title text is expected.
        /// </summary>
        IResult ProcessReportSettings(ReportDto reportDataDto, Report rpt);

        /// <summary>
        /// Generic method for retrieval of reports fields attached the report object by the specified name
        /// and type
        /// </summary>
        T GetReportObject<T>(Report rpt, string fieldName) where T : ReportItemBase;

        /// <summary>
        /// Get a collection of objects attached to the specified report object of the specified type
        /// </summary>
        List<T> GetReportObjectOfType<T>(Report rpt) where T : ReportItemBase;

        /// <summary>
        /// Specific handling to adjust a report for user report reporting needs
        /// </summary>
        /// <remarks>not unit tested (use winform)</remarks>
        void ApplyUserReportFormat(ReportDto reportDataDto, Report rpt);

        /// <summary>
        /// Converts the specified report setting object from the string type to the indicated data type
        /// </summary>
        object ConvertSettingValueToDataType(ReportSettingDto dto);

        /// <summary>
        /// Converts the provided report setting based on the setting's data type
        /// </summary>
        object ConvertValueToDataType(ReportSettingDto dto, object newValue);
    }
}
