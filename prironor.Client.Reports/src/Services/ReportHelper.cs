/*
 * Static helpers used to build and size reports. They hold default paper, margin, field-height and
 * font settings, find sections and shapes in a report, classify report types, and convert column
 * widths between report units and pixels. They also work out the usable design width for each
 * report type. GetUsableDesignWidth dispatches by report type to the label, roster or standard
 * calculation. Each of these returns 98% of the computed width, and GetUsableDesignWidthPx turns
 * that result into pixels. Unsupported report types, roster column counts or missing required data
 * raise UserReportException.
 */
using prironor.Enum;
using prironor.Shared.DTOs.Reports;
using prironor.Shared.Exceptions;
using prironor.Shared.Extensions;
using System.Collections.Generic;
using System.Linq;
using Telerik.Reporting;
using Telerik.Reporting.Drawing;

namespace prironor.Client.Reports.Services
{
    public static class ReportHelper
    {
        #region Constants		
		
        /// <summary>
        /// A4 sizes are in millimetres and letter sizes in inches. GetStandardDesignWidth uses the
        /// height as the width for landscape pages.
        /// </summary>
        public static double DefaultPaperWidthMmA4 = 210;
        public static double DefaultPaperHeightMmA4 = 297;
        public static double DefaultPaperWidthInchLtr = 8.5;
        public static double DefaultPaperHeightInchLtr = 11;

        public static double DefaultFieldHeightIn = 0.2;
        /// <summary>
        /// These derive from DefaultFieldHeightIn during static initialization, which runs in
        /// textual order, so the inch field must stay declared above them.
        /// </summary>
        public static double DefaultFieldHeightMm = DefaultFieldHeightIn.InchesToMillimeters();
        public static double DefaultFieldHeightCm = DefaultFieldHeightIn.InchesToCentimeters();

        public static string DefaultFontName = "Arial";
        public static int DefaultFontHeight = 9;

        public static double DefaultMarginUs = 0.25;
        /// <summary>
        /// The A4 margin is the same 0.25 in expressed in millimetres (6.35 mm).
        /// </summary>
        public static double DefaultMarginA4 = DefaultMarginUs.InchesToMillimeters();

        #endregion

        /// <summary>
        /// Gives the inch width of one roster column for 2, 3 or 4 columns, with a wider figure for
        /// landscape. For example, 3 columns in portrait gives 2.533 in. Any other count throws.
        /// </summary>
        public static double GetRosterInchWidth(int columnCount, bool isPortrait = true)
        {
            switch (columnCount)
            {
                case 2:
                    return isPortrait ? 3.9 : 5.15;
                case 3:
                    return isPortrait ? 2.533 : 3.367;
                case 4:
                    return isPortrait ? 1.85 : 2.55;
                default:
                    throw new UserReportException($"Unsupported roster column count ({columnCount}) requested.");
            }

        }

        #region Report Specific Helpers

        /// <summary>
        /// Returns the first DetailSection among the report's direct items, or null if there is
        /// none.
        /// </summary>
        public static DetailSection GetDetailSection(Report rpt)
        {
            foreach(var section in rpt.Items)
            {
                if(section is DetailSection ds)
                {
                    return ds;
                }
            }
            return null;
        }

        public static ReportHeaderSection GetReportHeaderSection(Report rpt)
        {
            foreach (var section in rpt.Items)
            {
                if (section is ReportHeaderSection ds)
                {
                    return ds;
                }
            }
            return null;
        }

        /// <summary>
        /// Filters by name first and then by type, so an item of another type with the same name is
        /// skipped. If nothing matches, the result is null.
        /// </summary>
        public static GroupHeaderSection GetGroupHeaderSection(Report rpt, string name)
        {
            foreach (var section in rpt.Items.Where(p => p.Name == name))
            {
                if (section is GroupHeaderSection ds)
                {
                    return ds;
                }
            }

            return null;
        }

        public static GroupFooterSection GetGroupFooterSection(Report rpt, string name)
        {
            foreach (var section in rpt.Items.Where(p => p.Name == name))
            {
                if (section is GroupFooterSection ds)
                {
                    return ds;
                }
            }

            return null;
        }
        /// <summary>
        /// Only the report's direct items are searched, so a shape placed inside a section is not
        /// found this way.
        /// </summary>
        public static Shape GetShape(Report rpt, string name)
        {
            foreach (var section in rpt.Items.Where(p => p.Name == name))
            {
                if (section is Shape s)
                {
                    return s;
                }
            }

            return null;
        }

        #endregion

        /// <summary>
        /// Unit types other than Inch, Mm and Cm get the inch figure.
        /// </summary>
        public static Unit GetDefaultFieldHeightUnit(UnitType rptUnitType)
        {
            switch (rptUnitType)
            {
                case UnitType.Inch:
                    return new Unit(DefaultFieldHeightIn, rptUnitType);
                case UnitType.Mm:
                    return new Unit(DefaultFieldHeightMm, rptUnitType);
                case UnitType.Cm:
                    return new Unit(DefaultFieldHeightCm, rptUnitType);
                default:
                    return new Unit(DefaultFieldHeightIn, rptUnitType);
            }
        }

        /// <summary>
        /// Only standard reports are single-line. Every label, card and roster type is multiline,
        /// and an unknown type throws.
        /// </summary>
        public static bool GetIsMultilineReport(int reportTypeId)
        {
            switch(reportTypeId)
            {
                case (int)ReportTypeEnum.Report:
                    return false;
                case (int) ReportTypeEnum.Label:
                case (int) ReportTypeEnum.LogoCard:
                case (int) ReportTypeEnum.BusinessCard:
                case (int) ReportTypeEnum.PhotoCard:
                case (int) ReportTypeEnum.PostCard:
                case (int) ReportTypeEnum.Roster:
                    return true;
            }
            throw new UserReportException("Unkown report type, cannot determine multiline support.");
        }

        /// <summary>
        /// Rosters are multiline but are not formatted label types. Unknown types throw.
        /// </summary>
        public static bool GetIsFormattedLabelReportType(int reportTypeId)
        {
            switch (reportTypeId)
            {
                case (int)ReportTypeEnum.Label:
                case (int)ReportTypeEnum.LogoCard:
                case (int)ReportTypeEnum.BusinessCard:
                case (int)ReportTypeEnum.PhotoCard:
                case (int)ReportTypeEnum.PostCard:
                    return true;
                case (int)ReportTypeEnum.Roster:
                case (int)ReportTypeEnum.Report:
                    return false;
            }
            throw new UserReportException("Unkown report type, cannot determine label type.");
        }

        #region Format Sizing Adjusters

        /// <summary>
        /// Any unit text other than exactly "mm" is treated as inches.
        /// </summary>
        public static int ConvertColumnWidthToPixels(double columnWidth, string rptUnit)
        {
            var currentUnit = UnitType.Inch;
            if(rptUnit == "mm")
            {
                currentUnit = UnitType.Mm;
            }

            var columnWidthUnit = new Unit(columnWidth, currentUnit);

            // The cast truncates toward zero, so a round trip through ConvertPixelsToColumnWidth
            // can come back up to one pixel short.
            return (int)columnWidthUnit.ChangeType(UnitType.Pixel).Value;
        }

        public static double ConvertPixelsToColumnWidth(int pixels, string rptUnit)
        {
            var currentUnit = UnitType.Inch;
            if (rptUnit == "mm")
            {
                currentUnit = UnitType.Mm;
            }

            var columnWidthPx = new Unit(pixels, UnitType.Pixel);

            return columnWidthPx.ChangeType(currentUnit).Value;
        }

        /// <summary>
        /// Writes each column's pixel width from its unit width. When setClean is true, each column
        /// is then marked clean; CalculateColumnWidthsFromPixels never does this.
        /// </summary>
        public static void CalculatePixelWidthsForColumns(IEnumerable<UserReportColumnDto> columnList, string formatUnits, bool setClean = true)
        {
            foreach (var column in columnList)
            {
                column.ColumnWidthPx = ConvertColumnWidthToPixels(column.ColumnWidth, formatUnits);
                if (setClean)
                {
                    column.SetClean();
                }
            }
        }

        public static void CalculateColumnWidthsFromPixels(IEnumerable<UserReportColumnDto> columnList, string formatUnits)
        {
            foreach (var column in columnList)
            {
                column.ColumnWidth = ConvertPixelsToColumnWidth(column.ColumnWidthPx, formatUnits);
            }
        }

        /// <summary>
        /// Format data takes precedence over report type: any non-null format yields its
        /// MaxLabelLines, even for a roster. Without format data, rosters get 10 lines and every
        /// other type gets 1.
        /// </summary>
        public static int GetMaxReportLines(int reportTypeId, ReportFormatDto formatData)
        {
            var maxLines = 1; // other reports

            if(formatData != null)
            {
                maxLines = formatData.MaxLabelLines; // labels reports
            }
            else if (reportTypeId == (int)ReportTypeEnum.Roster)
            {
                maxLines = 10; // rosters
            }

            return maxLines;
        }

        /// <summary>
        /// Label and card types need formatData, and their result is in the format's units. Rosters
        /// and standard reports ignore formatData and return millimetres for A4 paper and inches
        /// otherwise.
        /// </summary>
        public static double GetUsableDesignWidth(UserReportDto reportData, ReportFormatDto formatData = null)
        {
            switch (reportData.ReportTypeId)
            {
                case (int)ReportTypeEnum.Label:
                case (int)ReportTypeEnum.LogoCard:
                case (int)ReportTypeEnum.BusinessCard:
                case (int)ReportTypeEnum.PhotoCard:
                case (int)ReportTypeEnum.PostCard:
                    if(formatData == null)
                    {
                        throw new UserReportException("Required format data not found for Design Width calculation.");
                    }
                    return GetLabelDesignWidth(reportData, formatData);
                case (int)ReportTypeEnum.Roster:
                    return GetRosterDesignWidth(reportData);
                case (int)ReportTypeEnum.Report:
                    return GetStandardDesignWidth(reportData);
            }
            throw new UserReportException("Unsupported report type for Design Width calculation.");
        }

        public static int GetUsableDesignWidthPx(UserReportDto reportData, ReportFormatDto formatData)
        {
            return ConvertColumnWidthToPixels(GetUsableDesignWidth(reportData, formatData), reportData.FormatUnits);
        }

        /// <summary>
        /// Rosters, reports and unknown types return -1.
        /// </summary>
        public static int GetLabelTypeForReportType(int reportTypeId)
        {
            switch (reportTypeId)
            {
                case (int)ReportTypeEnum.PostCard:
                    return (int)LabelTypeEnum.AddressGeneral;
                case (int)ReportTypeEnum.BusinessCard:
                case (int)ReportTypeEnum.PhotoCard:
                case (int)ReportTypeEnum.LogoCard:
                    return (int)LabelTypeEnum.MailingLabel;
                case (int)ReportTypeEnum.Label:
                    return (int)LabelTypeEnum.FormattedLabel;
            }
            return -1;
        }

        #region Private Methods

        /// <summary>
        /// The label's detail width in format units, minus a fixed allowance for some card types.
        /// Post cards use half the detail width.
        /// </summary>
        private static double GetLabelDesignWidth(UserReportDto reportData, ReportFormatDto formatData)
        {
            double labelWidth;
            switch (reportData.ReportTypeId)
            {
                case (int)ReportTypeEnum.Label:
                    labelWidth = formatData.DetailWidth;
                    break;
                case (int)ReportTypeEnum.BusinessCard:
                    // The fixed allowances are inches: 0.1 for business cards, 1.5 for photo cards
                    // and 1.7 for logo cards. They are converted to mm when the format is not
                    // "in", e.g. 1.5 in becomes 38.1 mm.
                    var businessCardAdjustmentW = GetFormatAdjustment(0.1, formatData.FormatUnits);
                    labelWidth = formatData.DetailWidth - businessCardAdjustmentW;
                    break;
                case (int)ReportTypeEnum.PhotoCard:
                    var photoCardAdjustmentW = GetFormatAdjustment(1.5, formatData.FormatUnits);
                    labelWidth = formatData.DetailWidth - photoCardAdjustmentW;
                    break;
                case (int)ReportTypeEnum.LogoCard:
                    var logoCardAdjustmentW = GetFormatAdjustment(1.7, formatData.FormatUnits);
                    labelWidth = formatData.DetailWidth - logoCardAdjustmentW;
                    break;
                case (int)ReportTypeEnum.PostCard:
                    labelWidth = formatData.DetailWidth / 2.0;
                    break;
                default:
                    throw new UserReportException("Unsupported report type for FormatWidth calculation.");
            }
            // Example: a photo card 3.5 in wide in "in" units gives 3.5 − 1.5 = 2.0, and the
            // result is 1.96.
            return labelWidth * 0.98;
        }

        private static double GetRosterDesignWidth(UserReportDto reportData)
        {
            // Only the first character of OptionSet is read as the column count. A non-digit
            // throws here, and a digit outside 2 to 4 throws in GetRosterInchWidth.
            if (string.IsNullOrEmpty(reportData.OptionSet))
            {
                throw new UserReportException("Roster report does not define the number of columns.");
            }
            if (!int.TryParse(reportData.OptionSet.Substring(0, 1), out var columnCount))
            {
                throw new UserReportException("Roster report column definition is invalid.");
            }
            var tWidth = GetRosterInchWidth(columnCount, reportData.IsPortrait);
            var width = tWidth;
            // Any PaperKind other than "A4" stays in inches. For example, 2 portrait columns on A4
            // give 3.9 in = 99.06 mm, and the result is 97.0788.
            if(reportData.PaperKind == "A4")
            {
                var measure = new Unit(tWidth, UnitType.Inch);
                measure = measure.ChangeType(UnitType.Mm);
                width = measure.Value;
            }
            return width * 0.98;
        }

        /// <summary>
        /// Any PaperKind other than "A4" is treated as letter. Letter portrait gives (8.5 − 0.25 −
        /// 0.25) × 0.98 = 7.84 in. A4 portrait gives (210 − 6.35 − 6.35) × 0.98 = 193.354 mm.
        /// </summary>
        private static double GetStandardDesignWidth(UserReportDto reportData)
        {
            var isA4 = reportData.PaperKind == "A4";
            double margin = 0.25;
            double adjustedWidth;
            if(isA4)
            {
                margin = margin.InchesToMillimeters();
                adjustedWidth = reportData.IsPortrait ? DefaultPaperWidthMmA4 : DefaultPaperHeightMmA4;
            }
            else
            {
                adjustedWidth = reportData.IsPortrait ? DefaultPaperWidthInchLtr : DefaultPaperHeightInchLtr;
            }
            return (adjustedWidth - margin - margin) * 0.98;
        }

        /// <summary>
        /// Only exactly "in" keeps the inch value. Any other unit text converts it to millimetres.
        /// </summary>
        private static double GetFormatAdjustment(double usValue, string targetUnits)
        {
            return targetUnits == "in" ? usValue : usValue.InchesToMillimeters();
        }

        #endregion

        #endregion
    }
}
