/*
 * Builds a Telerik report in code from a stored user report definition. `Initialize` stores the
 * definition, resolves its measurement unit and loads the optional format record. `GenerateReport`
 * then uses that state: it fetches a template report from MEF, applies format settings and start
 * offsets, sets connection strings and the data source, and lays out one textbox per column.
 * Detail fields run left to right and wrap to a new row when the column level changes. Header and
 * footer cells are added for non-multiline reports. `_customGroup` is set while folder groups are
 * built and is read later when footer totals are added.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Linq;
using Telerik.Reporting;
using Telerik.Reporting.Drawing;
using prironor.Enum;
using prironor.Mef;
using prironor.Shared.Base;
using prironor.Shared.Exceptions;
using prironor.Shared.DTOs.Reports;
using prironor.Shared.Extensions;
using prironor.Shared.Interfaces.Services;
using Report = Telerik.Reporting.Report;

namespace prironor.Client.Reports.Services
{
    /// <summary>
    /// Used to generate reports that do not inherit Telerik's Report base class (useful for user-generated reports)
    /// </summary>
    [Export(typeof(IUserReportFactory))]
    public class UserReportFactory : MtServiceBase, IUserReportFactory
    {
        #region Fields

        /// <summary>
        /// Set only by `Initialize` and read by almost every other method, so calling
        /// `GenerateReport` first fails with a null reference when the template is chosen.
        /// </summary>
        private ReportDto _reportData;
        /// <summary>
        /// Loaded only when `UdfFormatId` is above zero and otherwise stays null; `SetBaseReportXy`
        /// throws for post cards in that case.
        /// </summary>
        private ReportFormatDto _formatData;
        /// <summary>
        /// Start offsets in report units, filled by `SetBaseReportXy`; `CreateReportObjects` begins
        /// placing detail fields here.
        /// </summary>
        private double _baseRptX;
        private double _baseRptY;
        /// <summary>
        /// Unit passed to every `Unit` that `CalcFieldSizeU` and `CalcLocationForXy` build, so
        /// widths and positions from the column data are read in this unit.
        /// </summary>
        private UnitType _rptUnitType;
        /// <summary>
        /// Height shared by every detail, header and footer textbox built through `CalcFieldSizeU`.
        /// </summary>
        private Unit _defaultFieldHeightUnit;
        /// <summary>
        /// Created only for folder reports that have group columns; when non-null, each footer
        /// total is also copied into this group's footer.
        /// </summary>
        private Group _customGroup;

        #endregion

        #region Construction and Properties

        [ImportingConstructor]
        public UserReportFactory(IReportSqlService sqlSvc, IReportSettingsService reportSettingsSvc, IDataService dataSvc)
        {
            ReportSqlSvc = sqlSvc;
            ReportSettingsSvc = reportSettingsSvc;
            DataSvc = dataSvc;
        }

        private IReportSqlService ReportSqlSvc { get; }
        private IReportSettingsService ReportSettingsSvc { get; }
        private IDataService DataSvc { get; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Resolves units before anything else, so unsupported units throw here. A fetched format
        /// whose `FormatId` is 0 is rejected as invalid.
        /// </summary>
        public void Initialize(ReportDto reportData)
        {
            _reportData = reportData;
            _rptUnitType = GetUnitTypeForFormatUnits(_reportData.UdfFormatUnits);
            _defaultFieldHeightUnit = ReportHelper.GetDefaultFieldHeightUnit(_rptUnitType);
            if (_reportData.UdfFormatId > 0)
            {
                _formatData = DataSvc.Get<ReportFormatDto>(_reportData.UdfFormatId);
                if (_formatData.FormatId == 0)
                {
                    throw new UserReportException($@"Invalid format ({_reportData.UdfFormatId}) specified for report.");
                }
            }
        }

        /// <summary>
        /// Order matters: the report must exist before it is wrapped, and controls are added only
        /// after the data source change has succeeded. The source returned from
        /// `SetConnectionStrings` replaces the local one and is what the caller gets.
        /// </summary>
        public InstanceReportSource GenerateReport()
        {
            var report = GetReportBase();
            var irs = new InstanceReportSource {ReportDocument = report};
            irs = ReportSqlSvc.SetConnectionStrings(irs);
            var modSql = ReportSqlSvc.ModifyReportDataSourceBasisForUserReport(_reportData);
            if (modSql.IsError) { throw new UserReportException(modSql.Message); }
            CreateReportObjects(report);
            return irs;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// The template is looked up by export name, so a name with no matching export yields null
        /// and is reported as an invalid report. Offsets are computed last, after any format has
        /// been applied.
        /// </summary>
        private Report GetReportBase()
        {
            var reportTemplate = GetUserReportTemplateClassname();
            var report = MefService.GetExportedValue<Telerik.Reporting.Report>(reportTemplate);
            if (report == null) { throw new UserReportException("Invalid report " + reportTemplate + " requested."); }
            report.Name = _reportData.ReportName;
            report.UnitOfMeasure = GetUnitTypeForFormatUnits(_reportData.UdfFormatUnits);
            if (_reportData.UdfFormatId > 0) { ReportSettingsSvc.ApplyUserReportFormat(_reportData, report); }
            SetBaseReportXy(_reportData, _formatData);
            return report;
        }

        private string GetUserReportTemplateClassname()
        {
            // Folder and multiline reports pick a page template from two flags: "A4" selects A4
            // and any other paper kind letter, "L" selects landscape and any other value portrait.
            // For example, A4 with "L" gives UdfLandscapeA4Base. Each other user type has one
            // fixed template, and an unknown type throws.
            switch (_reportData.ReportTypeId)
            {
                case (int)ReportTypes.FolderCustomUser:
                case (int)ReportTypes.MultilineCustomUser:
                    var isA4 = _reportData.UdfPaperKind == "A4";
                    if (_reportData.UdfOrientation == "L") { return isA4 ? "UdfLandscapeA4Base" : "UdfLandscapeLtrBase"; }
                    return isA4 ? "UdfPortraitA4Base" : "UdfPortraitLtrBase";
                case (int)ReportTypes.LabelCustomUser:
                    return "UdfLabelBase";
                case (int)ReportTypes.PhotoCardUser:
                    return "UdfPhotoCardBase";
                case (int)ReportTypes.BusinessCardUser:
                    return "UdfBusinessCardBase";
                case (int)ReportTypes.LogoCardUser:
                    return "UdfLogoCardBase";
                case (int)ReportTypes.PostCardUser:
                    return "UdfPostCardBase";
                default:
                    throw new UserReportException("No template found for " + _reportData.ReportName + " report type.");
            }
        }

        /// <summary>
        /// Columns are used in the order the data service returns them. Group columns belong to the
        /// group header, so the main loop skips them.
        /// </summary>
        private void CreateReportObjects(Report rpt)
        {
            var columns = DataSvc.GetCollection<UserReportColumnDto>(_reportData.ReportId).ToList();
            var currentXpos = _baseRptX;

            //Create detail field textboxes
            var detail = ReportHelper.GetDetailSection(rpt);
            var isMultilineReport = ReportHelper.GetIsMultilineReport(_reportData.ReportTypeId);
            var currentColumnLevel = 1;

            switch (_reportData.ReportTypeId)
            {
                case (int)ReportTypes.PostCardUser:
                    AddReturnAddressToDetail(detail);
                    break;
                case (int)ReportTypes.FolderCustomUser:
                    // The group header is built only when some column is a group. Visible detail
                    // columns are then indented 0.1 in the report's unit, for example 0.1 mm in a
                    // millimetre report.
                    if (columns.Exists(p => p.IsGroup)) { CreateCustomGroup(rpt, columns); if (columns.Exists(p => p.IsGroup == false && p.IsHideColumn == false)) { currentXpos = currentXpos + 0.1; } }
                    break;
                case (int)ReportTypes.MultilineCustomUser:
                    // Roster setup may change column count and add an alphabetical group. The
                    // detail bottom padding is fixed in inches whatever the report unit.
                    SetupRoster(rpt, columns);
                    detail.Style.Padding.Bottom = new Unit(0.1, UnitType.Inch);
                    break;
            }

            // Kept so that each wrapped row restarts at the same left edge, including any group
            // indent.
            var startXpos = currentXpos;
            var currentYPos = _baseRptY;
            var textControlsCreated = 0;
            // Any change of `ColumnLevel` starts a new row, not only an increase. For example,
            // with base 0, levels 1,1,2 and widths 2,3,1, the boxes go to x 0, x 2, then x 0 one
            // field height lower. Hidden columns create no box and do not advance x. Their level
            // is never checked.
            foreach (var c in columns.Where(p => p.IsGroup == false))
            {
                var previousXpos = currentXpos;
                if (c.IsHideColumn == false)
                {
                    textControlsCreated++;
                    var tbDetail = CreateTextBox(c);
                    if (currentColumnLevel != c.ColumnLevel)
                    {
                        currentXpos = startXpos;
                        currentYPos = currentYPos + tbDetail.Height.Value;
                        currentColumnLevel = c.ColumnLevel;
                    }
                    // Only multiline reports let empty fields shrink.
                    tbDetail.CanShrink = isMultilineReport;
                    tbDetail.Location = CalcLocationForXy(currentXpos, currentYPos);
                    detail.Items.Add(tbDetail);
                    previousXpos = currentXpos + tbDetail.Width.Value;
                }

                // Headers skip hidden columns. Footers check only the calculation type, so a
                // hidden column with a total still gets one at the current x.
                if (!isMultilineReport)
                {
                    AddGeneralHeaderColumn(rpt, c, currentXpos);
                    AddGeneralFooterColumn(rpt, c, currentXpos);
                }
                currentXpos = previousXpos;
            }
            // Hides the detail when every non-group column is hidden or there are none, so no
            // empty band is printed.
            if (textControlsCreated == 0) { detail.Visible = false; }
        }

        /// <summary>
        /// The value becomes an expression. Alias Amt with format {0:N2} gives `= Format("{0:N2}",
        /// Fields.Amt)`, and with no format it gives `= Fields.Amt`.
        /// </summary>
        private TextBox CreateTextBox(UserReportColumnDto columnDto)
        {
            var tb = new TextBox { Name = "tb" + columnDto.ColumnAlias };
            var fieldExpression = string.IsNullOrEmpty(columnDto.ColumnFormatString) ? 
                "Fields." + columnDto.ColumnAlias : 
                "Format(\"" + columnDto.ColumnFormatString + "\", Fields." + columnDto.ColumnAlias + ")";
            tb.Value = columnDto.HasPrePostText ? ApplyPrePostText(columnDto, fieldExpression) : "= " + fieldExpression;
            tb.Size = CalcFieldSizeU(columnDto.ColumnWidth);
            SetTextBoxStyle(tb, columnDto);
            return tb;
        }

        /// <summary>
        /// In the stored text, "^" becomes a space and "&lt;br&gt;" a line break, and null parts
        /// become empty. Pre text "Dr.^" on alias Name gives `= "Dr. " + Fields.Name + ""`.
        /// </summary>
        private string ApplyPrePostText(UserReportColumnDto columnDto, string fieldExpression)
        {
            var pre = columnDto.PreText?.Replace("^", " ") ?? string.Empty;
            pre = pre.Replace("<br>", Environment.NewLine);
            var post = columnDto.PostText?.Replace("^", " ") ?? string.Empty;
            post = post.Replace("<br>", Environment.NewLine);
            return "= \"" + pre + "\" + " + fieldExpression + " + \"" + post + "\"";
        }

        private void SetTextBoxStyle(TextBox tb, UserReportColumnDto columnDto)
        {
            SetTextBoxAlignment(tb, columnDto.AlignmentId);
            SetTextBoxFont(tb, columnDto);
            SetTextBoxBackColor(tb, columnDto);
        }

        /// <summary>
        /// Ids 1, 2 and 3 map to left, center and right; any other id falls back to left.
        /// </summary>
        private void SetTextBoxAlignment(TextBox tb, int alignmentId)
        {
            switch (alignmentId)
            {
                case 1: tb.Style.TextAlign = HorizontalAlign.Left; break;
                case 2: tb.Style.TextAlign = HorizontalAlign.Center; break;
                case 3: tb.Style.TextAlign = HorizontalAlign.Right; break;
                default: tb.Style.TextAlign = HorizontalAlign.Left; break;
            }
        }

        /// <summary>
        /// A null font name or a zero height falls back to the helper defaults. Colours are parsed
        /// as HTML colour strings, and a parse failure is only logged, so the default colour stays.
        /// </summary>
        private void SetTextBoxFont(TextBox tb, UserReportColumnDto columnDto)
        {
            var font = tb.Style.Font;
            font.Bold = columnDto.IsBold;
            font.Italic = columnDto.IsItalic;
            font.Underline = columnDto.IsUnderline;
            font.Strikeout = columnDto.IsStrikeout;
            font.Name = columnDto.FontName ?? ReportHelper.DefaultFontName;
            font.Size = columnDto.FontHeight == 0 ? new Unit(ReportHelper.DefaultFontHeight, UnitType.Point) : new Unit(columnDto.FontHeight, UnitType.Point);
            if (columnDto.FontColor != null)
            {
                try { tb.Style.Color = ColorTranslator.FromHtml(columnDto.FontColor); }
                catch (Exception) { Log.Warn("Font color could not be applied. Stored value was: " + columnDto.FontColor); }
            }
        }

        private void SetTextBoxBackColor(TextBox tb, UserReportColumnDto columnDto)
        {
            if (columnDto.BackColor != null)
            {
                // Same handling as the font colour: an unparsable value is logged and the
                // background stays unchanged.
                try { tb.Style.BackgroundColor = ColorTranslator.FromHtml(columnDto.BackColor); }
                catch (Exception) { Log.Warn("Background color could not be applied. Stored value was: " + columnDto.BackColor); }
            }
        }

        /// <summary>
        /// The header cell goes at y 0 in the general header group, at the same x as its detail
        /// field. The section is made visible once a cell is added.
        /// </summary>
        private void AddGeneralHeaderColumn(Report rpt, UserReportColumnDto columnDto, double xPos)
        {
            if (!(columnDto.IsHideHeading || columnDto.IsHideColumn))
            {
                var ghs = (ReportItemBase)ReportHelper.GetGroupHeaderSection(rpt, "grpGeneralHeader");
                var hTb = CreateHeaderTextBox(columnDto);
                hTb.Location = CalcLocationForXy(xPos, 0);
                ghs.Items.Add(hTb);
                ghs.Visible = true;
            }
        }

        private TextBox CreateHeaderTextBox(UserReportColumnDto columnDto)
        {
            // Header text is the literal heading name, not an expression, and it uses the column's
            // alignment but not its other style settings.
            var tb = new TextBox { Name = "htb" + columnDto.ColumnAlias, Value = columnDto.HeadingName };
            tb.Size = CalcFieldSizeU(columnDto.ColumnWidth);
            tb.Style.Font.Bold = true;
            SetTextBoxAlignment(tb, columnDto.AlignmentId);
            return tb;
        }

        /// <summary>
        /// Calculation type 1 averages with one decimal. Type 2 sums using the column format, or
        /// "{0}" if there is none. Any other nonzero type leaves the function name empty. Currency
        /// columns always use {0:C2}, so a currency sum on Amt gives `=
        /// Format("{0:C2}",Sum(Fields.Amt))`.
        /// </summary>
        private void AddGeneralFooterColumn(Report rpt, UserReportColumnDto columnDto, double xPos)
        {
            if (columnDto.CalculationTypeId == 0) { return; }
            var gf = ReportHelper.GetGroupFooterSection(rpt, "grpGeneralFooter");
            string colFunction = string.Empty;
            string colFormat = string.Empty;
            switch (columnDto.CalculationTypeId)
            {
                case 1: 
                    colFunction = "Avg"; colFormat = "{0:N1}"; break;
                case 2:
                    colFunction = "Sum"; colFormat = string.IsNullOrEmpty(columnDto.ColumnFormatString) ? "{0}" : columnDto.ColumnFormatString; break;
            }
            if (columnDto.ColumnDisplayTypeId == (int)ColumnDisplayTypeEnum.Currency) { colFormat = "{0:C2}"; }
            var calcText = "= Format(\"" + colFormat + "\"," + colFunction + "(Fields." + columnDto.ColumnAlias + "))";
            var cfTb = CreateFooterTextBox(columnDto, calcText, false);
            SetTextBoxStyle(cfTb, columnDto);
            // Set after `SetTextBoxStyle`, so the general total is bold whatever the column says.
            cfTb.Style.Font.Bold = true;
            cfTb.Location = CalcLocationForXy(xPos, 0);
            gf.Items.Add(cfTb);
            gf.Visible = true;
            if (_customGroup != null)
            {
                // `SetTextBoxStyle` runs after creation and sets bold from the column, so this
                // copy's weight follows `IsBold`. It shares the general footer's x and gets a top
                // rule.
                var gcfTb = CreateFooterTextBox(columnDto, calcText, true);
                SetTextBoxStyle(gcfTb, columnDto);
                gcfTb.Style.BorderStyle.Top = BorderType.Solid;
                gcfTb.Location = cfTb.Location;
                _customGroup.GroupFooter.Items.Add(gcfTb);
                _customGroup.GroupFooter.Visible = true;
            }
        }

        private TextBox CreateFooterTextBox(UserReportColumnDto columnDto, string value, bool isBold)
        {
            var tb = new TextBox { Name = "cftb" + columnDto.ColumnAlias, Value = value };
            tb.Size = CalcFieldSizeU(columnDto.ColumnWidth);
            tb.Style.Font.Bold = isBold;
            return tb;
        }

        /// <summary>
        /// Group columns are sorted by `ColumnOrder`, and each adds a grouping, so the group breaks
        /// on the combined values. Their bold textboxes sit in one header row, each moved right by
        /// the previous column's width.
        /// </summary>
        private void CreateCustomGroup(Report rpt, List<UserReportColumnDto> reportColumns)
        {
            _customGroup = CreateGroup("grpCustom");
            double currentXPos = 0;
            double currentYPos = 0;
            foreach (var c in reportColumns.Where(p => p.IsGroup).OrderBy(p => p.ColumnOrder))
            {
                _customGroup.Groupings.Add("= Fields." + c.ColumnAlias);
                var tb = CreateTextBox(c);
                tb.Location = CalcLocationForXy(currentXPos, currentYPos);
                tb.Style.Font.Bold = true;
                _customGroup.GroupHeader.Items.Add(tb);
                currentXPos = currentXPos + c.ColumnWidth;
            }
            rpt.Groups.Add(_customGroup);
        }

        /// <summary>
        /// `UdfOptionSet` holds "count;flag". For example, "3;Y" gives three columns and letter
        /// headings. A value that does not split into exactly two parts gives two columns and no
        /// headings. A non-numeric count leaves the page columns unchanged, but the flag is still
        /// read.
        /// </summary>
        private void SetupRoster(Report rpt, IEnumerable<UserReportColumnDto> reportColumns)
        {
            var rosterOptions = _reportData.UdfOptionSet.Split(new[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
            if (rosterOptions.Length != 2)
            {
                SetRosterColumnCount(rpt, 2);
                return;
            }
            int columnCount;
            if (int.TryParse(rosterOptions[0], out columnCount)) { SetRosterColumnCount(rpt, columnCount); }
            if (rosterOptions[1] == "Y") { CreateRosterHeader(rpt, reportColumns); }
        }

        private void AddReturnAddressToDetail(DetailSection detail)
        {
            // Only the exact value "Y" adds the address. It is placed at the detail origin, not at
            // the post card base offset.
            if (_reportData.UdfOptionSet == null || _reportData.UdfOptionSet != "Y") { return; }
            var tb = CreateReturnAddressTextBox();
            tb.Location = CalcLocationForXy(0, 0);
            detail.Items.Add(tb);
        }

        private TextBox CreateReturnAddressTextBox()
        {
            var tb = new TextBox { Name = "orgReturnAddress", Value = "= Fields.return_address" };
            tb.CanGrow = true;
            // 50.8 mm and 5.08 cm are 2 inches, so the box is the same width in every unit.
            tb.Size = _rptUnitType == UnitType.Inch ? CalcFieldSizeU(2) : _rptUnitType == UnitType.Cm ? CalcFieldSizeU(5.08) : CalcFieldSizeU(50.8);
            return tb;
        }

        /// <summary>
        /// The first column by `ColumnOrder` drives the heading. Grouping on the textbox's own
        /// expression groups records by the upper-cased first character, so each letter starts a
        /// new heading.
        /// </summary>
        private void CreateRosterHeader(Report rpt, IEnumerable<UserReportColumnDto> reportColumns)
        {
            var firstColumn = reportColumns.OrderBy(p => p.ColumnOrder).FirstOrDefault();
            var tb = CreateRosterHeaderTextBox(firstColumn, rpt.UnitOfMeasure);
            tb.Width = new Unit(1.0, UnitType.Inch);
            var rosterGroup = CreateGroup("grpHeaderAlpha");
            var aGrouping = new Grouping(tb.Value);
            rosterGroup.Groupings.Add(aGrouping);
            rosterGroup.GroupHeader.Height = new Unit(0.367, UnitType.Inch);
            rosterGroup.GroupHeader.Items.Add(tb);
            rpt.Groups.Add(rosterGroup);
        }

        /// <summary>
        /// The three heights are about the same length: 0.27 in, 6.9 mm and 0.69 cm. Any other unit
        /// leaves the height at 0.
        /// </summary>
        private TextBox CreateRosterHeaderTextBox(UserReportColumnDto columnDto, UnitType reportUom)
        {
            var tb = new TextBox { Name = "sep" + columnDto.ColumnAlias, Value = "= ToUpper(Substr(Fields." + columnDto.ColumnAlias + ",0, 1))" };
            double tbHeight = 0;
            switch (reportUom)
            {
                case UnitType.Inch: tbHeight = 0.27; break;
                case UnitType.Mm: tbHeight = 6.9; break;
                case UnitType.Cm: tbHeight = 0.69; break;
            }
            tb.Height = new Unit(tbHeight, reportUom);
            var font = tb.Style.Font;
            font.Bold = true;
            font.Underline = true;
            font.Size = new Unit(10, UnitType.Point);
            return tb;
        }

        /// <summary>
        /// Header rows repeat on every page and both bands may shrink. The footer starts hidden and
        /// is shown only when a calculated column adds a total.
        /// </summary>
        private Group CreateGroup(string name)
        {
            var group = new Group(true);
            group.GroupKeepTogether = GroupKeepTogether.None;
            group.Name = name;
            group.GroupHeader.PrintOnEveryPage = true;
            group.GroupHeader.Height = new Unit(0.25, UnitType.Inch);
            group.GroupHeader.CanShrink = true;
            group.GroupFooter.CanShrink = true;
            group.GroupFooter.Height = new Unit(0.25, UnitType.Inch);
            group.GroupFooter.Visible = false;
            return group;
        }

        private void SetRosterColumnCount(Report rpt, int columnCount)
        {
            // A count of 1 keeps the template's page setup. Other counts set 0.1 inch spacing and
            // a total width from the helper, based on count and orientation.
            if (columnCount == 1) { return; }
            rpt.PageSettings.ColumnCount = columnCount;
            rpt.PageSettings.ColumnSpacing = new Unit(0.1, UnitType.Inch);
            var isPortrait = !rpt.PageSettings.Landscape;
            var rptWidth = ReportHelper.GetRosterInchWidth(columnCount, isPortrait);
            rpt.Width = new Unit(rptWidth, UnitType.Inch);
        }

        /// <summary>
        /// Width comes from the column in report units; height is always the default field height
        /// from `Initialize`.
        /// </summary>
        private SizeU CalcFieldSizeU(double width) { return new SizeU(new Unit(width, _rptUnitType), _defaultFieldHeightUnit); }

        /// <summary>
        /// Matching ignores case; only "in", "mm" and "cm" are accepted.
        /// </summary>
        private UnitType GetUnitTypeForFormatUnits(string formatUnits)
        {
            switch (formatUnits.ToLower())
            {
                case ("in"):
                    return UnitType.Inch;
                case("mm"):
                    return UnitType.Mm;
                case("cm"):
                    return UnitType.Cm;
                default:
                    throw new UserReportException("Unsupported format units '" + formatUnits + "' for unit type.");
            }
        }

        private PointU CalcLocationForXy(double xPos, double yPos)
        {
            var x = new Unit(xPos, _rptUnitType);
            var y = new Unit(yPos, _rptUnitType);
            return new PointU(x, y);
        }

        /// <summary>
        /// Photo, business and logo card offsets are written in inches. A post card starts at the
        /// centre of the format's detail area, so a 100 by 150 detail gives 50 and 75. Folder,
        /// label, multiline and unknown types start at 0.
        /// </summary>
        private void SetBaseReportXy(ReportDto reportData, ReportFormatDto formatData)
        {
            bool isSizeInMm = false;
            double rptXStart;
            double rptYStart;
            switch (reportData.ReportTypeId)
            {
                case ((int)ReportTypes.LabelCustomUser):
                case ((int)ReportTypes.FolderCustomUser):
                case ((int)ReportTypes.MultilineCustomUser):
                    rptXStart = 0;
                    rptYStart = 0;
                    break;
                case ((int)ReportTypes.PhotoCardUser):
                    rptXStart = 1.5;
                    rptYStart = 0.25;
                    break;
                case ((int)ReportTypes.BusinessCardUser):
                    rptXStart = 0.1;
                    rptYStart = 0.1;
                    break;
                case ((int)ReportTypes.LogoCardUser):
                    rptXStart = 1.7;
                    rptYStart = 0.25;
                    break;
                case ((int)ReportTypes.PostCardUser):
                    if (formatData == null) { throw new UserReportException("Unable to determine base X/Y for PostCard report. No format data provided."); }
                    isSizeInMm = true;
                    rptXStart = formatData.DetailWidth / 2;
                    rptYStart = formatData.DetailHeight / 2;
                    break;
                default:
                    rptXStart = 0;
                    rptYStart = 0;
                    break;
            }
            // Inch offsets are converted when the format units are not inches. A business card's 0.1
            // in offset becomes 2.54 mm or 0.254 cm. Post card values are used as stored.
            var unitType = GetUnitTypeForFormatUnits(reportData.UdfFormatUnits);
            if (unitType != UnitType.Inch && isSizeInMm == false) { rptXStart = rptXStart.InchesToMillimeters(); rptYStart = rptYStart.InchesToMillimeters(); }
            // Centimetres are reached through the millimetre step above, so the two steps must
            // stay in this order. A photo card's 1.5 in becomes 38.1 mm and then 3.81 cm.
            if (unitType == UnitType.Cm && isSizeInMm == false) { rptXStart = rptXStart / 10; rptYStart = rptYStart / 10; }
            _baseRptX = rptXStart;
            _baseRptY = rptYStart;
        }
        #endregion
    }
}
