/*
 * Applies per-user, per-report settings to a Telerik report before it runs, returning a result
 * object instead of throwing. ProcessReportSettings loads the report format for user reports and
 * the stored settings for the report and current user. It then walks the settings in their OrderBy
 * sequence, resolving SQL-backed values first and routing each setting by object type to a format,
 * parameter, order-by or textbox/label-skip handler. The ReportDto is shared state:
 * SetReportFormat stores the loaded format in CurrentReportFormat, which the label-skip header
 * sizing later reads, so format settings must be processed before label-skip settings for skipping
 * to take effect.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Linq;
using prironor.DataAccess.DataCommands;
using prironor.Enum.SystemTypes;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Reports;
using prironor.Shared.Exceptions;
using prironor.Shared.Extensions;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Results;
using Telerik.Reporting;
using Telerik.Reporting.Drawing;

namespace prironor.Client.Reports.Services
{
    /// <summary>
    /// Exported through MEF as the IReportSettingsService implementation; the data service arrives
    /// through the importing constructor.
    /// </summary>
    [Export(typeof(IReportSettingsService))]
    public class ReportSettingsService : MtServiceBase, IReportSettingsService
    {
        [ImportingConstructor]
        public ReportSettingsService(IDataService dataSvc)
        {
            DataSvc = dataSvc;
        }

        /// <summary>
        /// Every database read and command in this class goes through this service, including the
        /// current user id used to scope settings.
        /// </summary>
        private IDataService DataSvc { get; }

        /// <summary>
        /// Returns an AppError or DbError instead of throwing; exceptions raised by the per-setting
        /// handlers are caught below and wrapped into an AppError.
        /// </summary>
        public IResult ProcessReportSettings(ReportDto reportDataDto, Report rpt)
        {
            if (reportDataDto.IsUserReport)
            {
                // if user report, override values from the report_format table:
                if (reportDataDto.UdfFormatId > 0 && reportDataDto.CurrentReportFormat == null)
                {
                    // Only fetched when no format is cached on the DTO yet, so a format set
                    // earlier in the same DTO's life is reused.
                    reportDataDto.CurrentReportFormat = DataSvc.Get<ReportFormatDto>(reportDataDto.UdfFormatId);
                    if (reportDataDto.CurrentReportFormat == null)
                        return new AppError("Unable to retrieve format settings for this report. Be sure a valid format has been selected for this report.");
                }
            }
            else // if system/custom report strip <CustomUserReportSettings>
                reportDataDto.CurrentReportFormat = null;
            
            // Cleared before the loop so a ZipSort setting can set it again; if no such setting
            // exists it stays null.
            reportDataDto.OrderByOverride = null;
            var reportId = reportDataDto.ReportId;
            BindingList<ReportSettingDto> reportSettingsCollection;
            try
            {
                // Settings are scoped to both the report and the current user.
                reportSettingsCollection = DataSvc.GetCollection<ReportSettingDto>(reportId, DataSvc.CurrentUserId);
            }
            catch (Exception e)
            {
                return new DbError("Unable to retrieve report settings.", e);
            }
            
            try
            {
                // Settings apply in ascending OrderBy. Changes already made to rpt by earlier
                // settings stay in place if a later one fails and the method returns an error.
                foreach (var setting in reportSettingsCollection.OrderBy(p => p.OrderBy))
                {
                    if (setting.IsSqlStatement)
                    {
                        // The statement's result replaces the stored value before dispatch, so the
                        // handlers below only ever see the resolved value. A command error is
                        // returned as is, and the remaining settings are skipped.
                        var r = DataSvc.Command(new GetReportSettingFromStmtCommand(setting.SqlStatement));
                        if (r.IsError) return r; 
                        setting.CurrentValue = r.OkReturnValue.ToString();
                    }
                   
                    switch (setting.ReportObjectTypeId)
                    {
                        case ReportObjectTypeIdEnum.Format:
                            SetReportFormat(rpt, setting, reportDataDto);
                            break;
                        case ReportObjectTypeIdEnum.Parameter:
                            SetReportParameterValue(rpt, setting);
                            break;
                        case ReportObjectTypeIdEnum.SqlStatement:
                            SetReportSqlOrderByOverride(reportDataDto, setting);
                            break;
                        // Every other type goes to SetReportSettingValue, which accepts only
                        // TextBox and LabelSkip and throws for anything else.
                        default:
                            SetReportSettingValue(rpt, setting, reportDataDto);
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                return new AppError(e);
            }

            return new Ok();
        }

        /// <summary>
        /// Reuses SetReportFormat for user reports that have a selected format by building a
        /// setting record in memory. System and custom reports, and a format id of 0, are left
        /// unchanged.
        /// </summary>
        public void ApplyUserReportFormat(ReportDto reportDataDto, Report rpt)
        {
            if (reportDataDto.IsSystemReport || reportDataDto.IsCustomReport || reportDataDto.UdfFormatId == 0) return;

            // Report setting can only be a format when coming from the CustomUserReportFormat setting record
            var settingRecord = new ReportSettingDto
            {
                UserId = DataSvc.CurrentUserId,
                ReportId = reportDataDto.ReportId,
                ReportObjectName = "FormatId",
                ReportObjectTypeId = ReportObjectTypeIdEnum.Format,
                ReportObjectDatatypeId = ReportObjectDatatypeIdEnum.Integer,
                CurrentValue = reportDataDto.UdfFormatId.ToString()
            };

            SetReportFormat(rpt, settingRecord, reportDataDto);
        }

        /// <summary>
        /// Searches the report's items recursively by name and uses only the first match. It
        /// returns null when nothing matches and throws when the first match is not of type T.
        /// </summary>
        public T GetReportObject<T>(Report rpt, string fieldName) where T : ReportItemBase
        {
            var itemFind = rpt.Items.Find(fieldName, true);
            if (itemFind.Length > 0)
            {
                if (itemFind[0] is T section) return section;
                throw new ApplicationException($"Report item matching name {fieldName} is of an incorrect type.");
            }

            return null;
        }

        /// <summary>
        /// Returns null rather than an empty list when the report holds no item of type T.
        /// </summary>
        public List<T> GetReportObjectOfType<T>(Report rpt) where T : ReportItemBase
        {
            var itemFind = rpt.Items.Find(typeof(T), true);
            var result = new List<T>();
            if (itemFind.Length <= 0) return null;
            foreach (var item in itemFind)
                result.Add(item as T);
            return result;
        }

        public object ConvertSettingValueToDataType(ReportSettingDto dto)
        {
            return ConvertValueToDataType(dto, dto.CurrentValue);
        }

        /// <summary>
        /// Checks the type flags in a fixed order. A date or number that fails to parse falls
        /// through to the later checks and ends in the exception below, unless another flag
        /// matches. Example: a boolean setting with value "y" is upper-cased to "Y" and returns
        /// true.
        /// </summary>
        public object ConvertValueToDataType(ReportSettingDto dto, object newValue)
        {
            // if empty value passed, default to null or false depending on object type
            if (newValue == null || newValue.ToString() == string.Empty)
            {
                // Empty input yields false for booleans so callers never get a null bool, and null
                // for every other type.
                if (dto.IsBoolean) return false;
                return null;
            }

            if (dto.IsString) return newValue.ToString();
            if (dto.IsDate && DateTime.TryParse(newValue.ToString(), out var date)) return date;
            if (dto.IsDateTime && DateTime.TryParse(newValue.ToString(), out var dateTime)) return dateTime;
            if (dto.IsBoolean)
            {
                switch (newValue.ToString().ToUpper())
                {
                    case "YES":
                    case "TRUE":
                    case "1":
                    case "Y":
                        return true;
                    case "NO":
                    case "FALSE":
                    case "0":
                    case "N":
                        return false;
                    default:
                        // Any other text falls back to parsing the setting's stored CurrentValue
                        // as a bool, giving false when that fails.
                        return bool.TryParse(dto.CurrentValue, out var b) && b;  // if no good value found, return false
                }
            }
            if (dto.IsInteger && int.TryParse(newValue.ToString(), out var integerVal)) return integerVal;
            if (dto.IsFloat && float.TryParse(newValue.ToString(), out var floatVal)) return floatVal;

            throw new ApplicationException(
                $"Report setting value \"{newValue}\" could not be converted to datatype ({dto.ReportObjectDatatypeId}).");
        }

        #region Internal methods

        /// <summary>
        /// A null or non-integer value throws, and ProcessReportSettings turns that into an
        /// AppError. A format id with no database record is only logged, and the report and
        /// CurrentReportFormat are left unchanged.
        /// </summary>
        private void SetReportFormat(Report rpt, ReportSettingDto setting, ReportDto reportDataDto)
        {
            if (!int.TryParse(ConvertSettingValueToDataType(setting)?.ToString(), out var formatId))
                throw new ApplicationException("Invalid report format ID.");

            // get formatting record from database
            var fmt = DataSvc.Get<ReportFormatDto>(formatId);
            if (fmt == null)
            {
                Log.Error($"No formatting information found for FormatId {formatId}");
                return;
            }
                
            rpt.UnitOfMeasure = fmt.FormatUnitType;

            // these settings apply REGARDLESS of print/export - must be applied 
            rpt.PageSettings.Landscape = fmt.IsLandscape;
            // Only the left and top margins come from the format; the right and bottom margins are
            // forced to zero and horizontal spacing is carried by ColumnSpacing.
            rpt.PageSettings.PaperSize = fmt.PaperSizeCalc;
            rpt.PageSettings.PaperKind = fmt.PaperKindType;
            rpt.PageSettings.Margins.Left = fmt.SideMarginCalc;
            rpt.PageSettings.Margins.Right = Unit.Zero;
            rpt.PageSettings.Margins.Top = fmt.TopMarginCalc;
            rpt.PageSettings.Margins.Bottom = Unit.Zero;
            rpt.PageSettings.ColumnSpacing = fmt.GapHorizontalCalc; 

            // rpt details must allow it to be printed horizontally across all pages.
            rpt.Width = fmt.ColumnWidthCalc;
            // The report width is set to one column's width and the page is split into ColumnCount
            // columns, so each detail instance is one label or card.
            rpt.PageSettings.ColumnCount = fmt.ColumnCount;

            var detail = ReportHelper.GetDetailSection(rpt);
            detail.Height = fmt.ColumnHeightCalc;
            detail.Style.Padding.Bottom = fmt.GapVerticalCalc;
            // A fixed-height detail that cannot shrink or split keeps every label the same size,
            // which the start-position arithmetic relies on.
            detail.CanShrink = false;
            detail.KeepTogether = true;

            // Cached here so later LabelSkip settings can size the header from the format's row
            // and column counts.
            reportDataDto.CurrentReportFormat = fmt;

            // if system report, resize system labels to match the supplied format as closely as possible
            if (reportDataDto.IsSystemReport)
                ResizeSystemReportLabelObjects(detail, reportDataDto, fmt);
        }

        /// <summary>
        /// A missing parameter throws InvalidReportParmException.
        /// </summary>
        private void SetReportParameterValue(Report rpt, ReportSettingDto setting)
        {
            var parameterName = setting.ReportObjectName;
            // The Today parameter ignores its stored value and always uses the current date as an
            // SQL date string.
            if (parameterName == "Today")
                setting.CurrentValue = DateTime.Today.ToSqlDateString();
            var dataValue = ConvertSettingValueToDataType(setting);
            var param = rpt.ReportParameters.FirstOrDefault(p => p.Name == parameterName);
            if (param == null)
                throw new InvalidReportParmException($"Report parameter not found for {parameterName}.");
            // ReSharper disable once UseStringInterpolation
            param.Value = string.Format("=\"{0}\"", dataValue);
        }

        private void SetReportSettingValue(Report rpt, ReportSettingDto setting, ReportDto reportDataDto)
        {
            Log.Debug("Setting report parameter " + setting.ReportObjectName);

            var dataValue = ConvertSettingValueToDataType(setting);
            switch (setting.ReportObjectTypeId)
            {
                case ReportObjectTypeIdEnum.TextBox:
                    var tb = GetReportObject<TextBox>(rpt, setting.ReportObjectName);
                    // A missing textbox is skipped silently. A null converted value clears the
                    // textbox.
                    if (tb != null) tb.Value = dataValue?.ToString() ?? string.Empty;
                    return;
                case ReportObjectTypeIdEnum.LabelSkip:
                    // The setting holds a 1-based start position. Example: a value of 5 becomes 4
                    // labels to skip; a value of 1 skips none; an unparseable value also skips
                    // none.
                    if (int.TryParse(dataValue?.ToString(), out var numberToSkip))
                    {
                        // Subtract one because the report needs the number of labels to skip, not the 
                        // the starting point (position) on the label report.
                        numberToSkip--;
                        Log.Debug($"Skipping the first {numberToSkip} positions.");
                    }
                    else
                    {
                        Log.Warn("Invalid row/column start position requested for " + reportDataDto.ReportName + " report.");
                        numberToSkip = 0;
                    }

                    // Called even when nothing is skipped, so the report header is always made
                    // visible, possibly with zero height.
                    SetReportHeaderHeightForStartPosition(numberToSkip, rpt, reportDataDto);
                    return;
                default:
                    throw new ApplicationException(
                        $"Unsupported report setting type ({setting.ReportObjectTypeId}).");
            }
        }

        /// <summary>
        /// Other SqlStatement settings leave OrderByOverride as ProcessReportSettings left it,
        /// which is null.
        /// </summary>
        private void SetReportSqlOrderByOverride(ReportDto reportDto, ReportSettingDto setting)
        {
            // Only a ZipSort setting resets the override to empty.
            if (setting.ReportObjectName != "ZipSort") return;
            reportDto.OrderByOverride = string.Empty;
            // A value that does not parse as true leaves the override as an empty string, as does
            // any workspace type other than the two mail filters below.
            if (!bool.TryParse(setting.CurrentValue, out var sort)) return;
            if (!sort) return;

            switch (reportDto.WorkspaceTypeId)
            {
                case WorkspaceTypeIdEnum.MemberMailFilter:
                    reportDto.OrderByOverride = "member_address.zip";
                    break;
                case WorkspaceTypeIdEnum.ClubMailFilter:
                    reportDto.OrderByOverride = "club_address.zip";
                    break;
            }
        }

        /// <summary>
        /// Pushes the first detail down by sizing the report header, so data starts at the
        /// requested label position. It returns without touching the report when no format is
        /// cached, and single-column formats get a zero-height header.
        /// </summary>
        private static void SetReportHeaderHeightForStartPosition(int numberToSkip, Report rpt, ReportDto reportDataDto)
        {
            double unitsToSkip = 0;
            if (reportDataDto.CurrentReportFormat == null) return;
            if (numberToSkip > 0 && reportDataDto.CurrentReportFormat.ColumnCount > 1)
            {
                var detail = ReportHelper.GetDetailSection(rpt);

                // Gets the distance to push the data down
                // e.g. detail height of 1.1250 inches + bottom padding 15 pixels or .15625 inches = distance of 1.28125 inches
                unitsToSkip = (detail.Height.Value + detail.Style.Padding.Bottom.Value) * numberToSkip;

                /* If the labels to skip run past the labels on a page,
                    add the top margin once for each further page
                    (up to four pages). */

                if (reportDataDto.CurrentReportFormat != null)
                {
                    // Integer division of the format's columns times rows by the page's column
                    // count. Example: format 3 columns by 10 rows on a 3-column page gives 10.
                    int perPage = reportDataDto.CurrentReportFormat.ColumnCount * reportDataDto.CurrentReportFormat.RowCount / rpt.PageSettings.ColumnCount;
                    // A skip equal to perPage adds no margin. Example: with perPage 10, skipping
                    // 15 adds the top margin once and skipping 25 adds it twice. Skips beyond four
                    // pages add no margin at all.
                    if (numberToSkip >= perPage)
                    {
                        if (numberToSkip > perPage && numberToSkip <= perPage * 2)
                        {
                            unitsToSkip += rpt.PageSettings.Margins.Top.Value;
                        }
                        else if (numberToSkip > perPage * 2 && numberToSkip <= perPage * 3)
                        {
                            unitsToSkip += rpt.PageSettings.Margins.Top.Value * 2f;
                        }
                        else if (numberToSkip > perPage * 3 && numberToSkip <= perPage * 4)
                        {
                            unitsToSkip += rpt.PageSettings.Margins.Top.Value * 3f;
                        }
                    }
                }
            }

            var rptHeader = ReportHelper.GetReportHeaderSection(rpt);
            // A report without a header gets one created, so the offset can always be applied.
            if (rptHeader == null)
            {
                rptHeader = new ReportHeaderSection();
                rpt.Items.Add(rptHeader);
            }

            rptHeader.Visible = true;
            // The height is expressed in the report's unit of measure, which SetReportFormat sets
            // from the format.
            rptHeader.Height = new Unit(unitsToSkip, rpt.UnitOfMeasure);
        }

        /// <summary>
        /// Only runs for system reports, after the format has resized the detail section; other
        /// report types are only logged.
        /// </summary>
        private void ResizeSystemReportLabelObjects(DetailSection detail, ReportDto reportDataDto, ReportFormatDto formatDto)
        {
            switch (reportDataDto.ReportTypeId)
            {
                case ReportTypeIdEnum.Labels:
                    AdjustSystemLabelItems(detail, formatDto.ColumnWidthCalc);
                    break;
                case ReportTypeIdEnum.Postcards:
                    AdjustSystemPostCardItems(detail, formatDto.ColumnWidthCalc);
                    break;
                default:
                    Log.Debug($"ResizeSystemReportLabelObjects - Nothing to do for report type {reportDataDto.ReportTypeId}");
                    break;
            }
        }

        /// <summary>
        /// Stretches only the detail's direct TextBox children to the column width; nested items
        /// keep their width.
        /// </summary>
        private static void AdjustSystemLabelItems(DetailSection detail, Unit detailWidth)
        {
            foreach (var item in detail.Items)
            {
                if (item is TextBox t)
                    t.Width = detailWidth;
            }
        }
        /// <summary>
        /// Only a panel named pnlAddressBlock directly in the detail section is moved; if none
        /// exists the layout is left unchanged.
        /// </summary>
        private static void AdjustSystemPostCardItems(DetailSection detail, Unit detailWidth)
        {
            var pnlAddress = detail.Items.FirstOrDefault(p => p.Name == "pnlAddressBlock") as Panel;
            if (pnlAddress != null)
            {
                // move the address block to the right edge, halfway down the detail section
                Unit newX = detail.Height / 2;
                // The horizontal position places the panel flush with the column's right edge, and
                // the vertical position is half the detail height.
                Unit newY = detailWidth - pnlAddress.Width;
                pnlAddress.Location = new PointU(newY, newX);
            }
        }

        #endregion
    }
}
