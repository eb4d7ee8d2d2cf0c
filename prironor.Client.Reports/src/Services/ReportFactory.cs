using System;
using System.ComponentModel.Composition;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using prironor.Mef;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Reports;
using prironor.Shared.Exceptions;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages;
using prironor.Shared.Results;
using Telerik.Reporting;
using Telerik.Reporting.Drawing;
using Telerik.Reporting.Processing;
using Report = Telerik.Reporting.Report;

namespace prironor.Client.Reports.Services
{
    /// <summary>
    /// Builds report instances: a system or custom report is the report class exported to MEF under
    /// the report's class name, a user report is built by the user report factory. Settings, the
    /// search criteria and the user's saved margins are applied before the instance is handed out.
    /// The last instance created is the active one that the margin and border tools work on.
    /// </summary>
    [Export(typeof(IReportFactory))]
    public class ReportFactory : MtServiceBase, IReportFactory
    {
        #region Fields

        private Report _activeReport;
        private ReportDto _activeReportData;
        private MarginsU _activeDefaultMargins;
        private Report _borderToggledReport;
        private BorderType _borderBeforeToggle;
        private PrinterSettings _printerSettings;

        #endregion

        #region Construction and Properties

        [ImportingConstructor]
        public ReportFactory(IReportSqlService sqlSvc, IReportSettingsService reportSettingsSvc, IDataService dataSvc)
        {
            ReportSqlSvc = sqlSvc;
            ReportSettingsSvc = reportSettingsSvc;
            DataSvc = dataSvc;

            // The reports print on the printer chosen in Printer Setup.
            Messenger.Default.Register<PrinterSettingsChangedMessage>(this, msg => _printerSettings = msg.Settings);
        }

        private IReportSqlService ReportSqlSvc { get; }
        private IReportSettingsService ReportSettingsSvc { get; }
        private IDataService DataSvc { get; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Throws a ReportServiceException (or the user report factory's exception) when the report
        /// cannot be built.
        /// </summary>
        public InstanceReportSource CreateReport(ReportDto report, string criteriaKey)
        {
            var reportSource = BuildReport(report, criteriaKey, out var rpt, out var defaultMargins);

            _activeReport = rpt;
            _activeReportData = report;
            _activeDefaultMargins = defaultMargins;

            return reportSource;
        }

        public ReportSpyDto GetReportSpyData()
        {
            return ReportSqlSvc.GetReportSpyData();
        }

        /// <summary>
        /// Builds the report with the given id for the criteria written under the key and prints it
        /// at once, without the print dialog.
        /// </summary>
        public IResult CreateAndPrintRemoteReport(int reportId, string criteriaKey)
        {
            ReportDto report;
            try
            {
                report = DataSvc.GetCollection<ReportDto>().FirstOrDefault(p => p.ReportId == reportId);
            }
            catch (Exception ex)
            {
                return new DbError("Unable to retrieve the report list.", ex);
            }

            if (report == null)
            {
                return new AppError($"Report {reportId} was not found.");
            }

            return PrintActiveReport(new LastRunReportDto
            {
                LastReport = report,
                LastCriteriaKey = criteriaKey,
                IsImmediate = true
            });
        }

        /// <summary>
        /// Prints a fresh instance of the last run report, so the shown instance and the active
        /// report stay as they are. An immediate print goes to the printer chosen in Printer Setup
        /// (the default printer until one is chosen); otherwise the user chooses the printer.
        /// </summary>
        public IResult PrintActiveReport(LastRunReportDto lastRunReport)
        {
            if (lastRunReport?.LastReport == null)
            {
                return new AppError("No report has been run yet.");
            }

            var printerSettings = _printerSettings ?? new PrinterSettings();
            if (!lastRunReport.IsImmediate)
            {
                using (var dialog = new PrintDialog { PrinterSettings = printerSettings, UseEXDialog = true })
                {
                    if (dialog.ShowDialog() != DialogResult.OK)
                    {
                        return new Cancel();
                    }

                    printerSettings = dialog.PrinterSettings;
                }
            }

            try
            {
                var reportSource = BuildReport(lastRunReport.LastReport, lastRunReport.LastCriteriaKey, out _, out _);
                new ReportProcessor().PrintReport(reportSource, printerSettings);
            }
            catch (Exception ex)
            {
                return new AppError(ex);
            }

            return new Ok();
        }

        /// <summary>
        /// The margins of the active report in its unit of measure, carrying the id of the user's
        /// saved margins when there are any; null when no report is active.
        /// </summary>
        public ReportMarginsDto GetActiveMarginSettings()
        {
            if (_activeReport == null)
            {
                return null;
            }

            var unitType = _activeReport.UnitOfMeasure;
            var margins = GetSavedMargins(_activeReportData) ?? new ReportMarginsDto
            {
                ReportId = _activeReportData.ReportId,
                UserId = DataSvc.CurrentUserId
            };

            var pageMargins = _activeReport.PageSettings.Margins;
            margins.MarginLeft = pageMargins.Left.ChangeType(unitType).Value;
            margins.MarginRight = pageMargins.Right.ChangeType(unitType).Value;
            margins.MarginTop = pageMargins.Top.ChangeType(unitType).Value;
            margins.MarginBottom = pageMargins.Bottom.ChangeType(unitType).Value;
            margins.MarginUnitType = unitType;
            margins.SetClean();

            return margins;
        }

        /// <summary>
        /// Applies the margins to the report and saves them as the user's margins for it.
        /// </summary>
        public IResult SetActiveMarginSettings(ReportMarginsDto dto, Report rpt)
        {
            if (dto == null || rpt == null)
            {
                return new AppError("No report margins to set.");
            }

            ApplyMargins(dto, rpt);

            dto.ReportId = _activeReportData?.ReportId ?? dto.ReportId;
            dto.UserId = DataSvc.CurrentUserId;
            dto.UpdatedDate = DateTime.Now;
            dto.SetDirty();

            return DataSvc.Update(dto);
        }

        /// <summary>
        /// Puts back the margins the report had before the user's margins were applied, and deletes
        /// the user's saved margins.
        /// </summary>
        public IResult ResetMarginsToDefault(ReportMarginsDto dto, Report rpt)
        {
            if (rpt == null)
            {
                return new AppError("No report to reset.");
            }

            if (rpt == _activeReport && _activeDefaultMargins != null)
            {
                rpt.PageSettings.Margins = new MarginsU(_activeDefaultMargins.Left, _activeDefaultMargins.Right,
                    _activeDefaultMargins.Top, _activeDefaultMargins.Bottom);
            }

            if (dto != null && dto.ReportMarginId > 0)
            {
                return DataSvc.Delete(dto);
            }

            return new Ok();
        }

        /// <summary>
        /// The first call on a report draws a border around the detail section (or removes the one
        /// it has); the second call puts back the border it had.
        /// </summary>
        public void ToggleDetailBorder(Report rpt)
        {
            var detail = ReportHelper.GetDetailSection(rpt);
            if (detail == null)
            {
                return;
            }

            if (_borderToggledReport == rpt)
            {
                detail.Style.BorderStyle.Default = _borderBeforeToggle;
                _borderToggledReport = null;
                return;
            }

            _borderToggledReport = rpt;
            _borderBeforeToggle = detail.Style.BorderStyle.Default;
            detail.Style.BorderStyle.Default = _borderBeforeToggle == BorderType.None ? BorderType.Solid : BorderType.None;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// The run is stamped with the current user and time, by which the criteria statements of
        /// this run are read back.
        /// </summary>
        private InstanceReportSource BuildReport(ReportDto report, string criteriaKey, out Report rpt, out MarginsU defaultMargins)
        {
            Log.Debug($"Creating report {report.ReportName} ({report.ReportId}) for criteria key {criteriaKey}.");

            report.LastRunByUserId = DataSvc.CurrentUserId;
            report.LastRunDate = DateTime.Now;

            InstanceReportSource reportSource;
            if (report.IsUserReport)
            {
                var userReportFactory = MefService.GetExportedValue<IUserReportFactory>();
                userReportFactory.Initialize(report);
                reportSource = userReportFactory.GenerateReport();
                rpt = (Report)reportSource.ReportDocument;
            }
            else
            {
                rpt = MefService.GetExportedValue<Report>(report.ClassName);
                if (rpt == null) { throw new ReportServiceException("Invalid report " + report.ClassName + " requested."); }
                reportSource = ReportSqlSvc.SetConnectionStrings(new InstanceReportSource { ReportDocument = rpt });
            }

            var result = ReportSettingsSvc.ProcessReportSettings(report, rpt);
            if (result.IsError) { throw new ReportServiceException(result.Message, result.Ex); }

            result = ReportSqlSvc.ModifyReportDataSourceWithCriteria(report, criteriaKey);
            if (result.IsError) { throw new ReportServiceException(result.Message, result.Ex); }

            var pageMargins = rpt.PageSettings.Margins;
            defaultMargins = new MarginsU(pageMargins.Left, pageMargins.Right, pageMargins.Top, pageMargins.Bottom);

            var savedMargins = GetSavedMargins(report);
            if (savedMargins != null)
            {
                savedMargins.MarginUnitType = rpt.UnitOfMeasure;
                ApplyMargins(savedMargins, rpt);
            }

            return reportSource;
        }

        /// <summary>
        /// The user's saved margins for the report, or null when there are none.
        /// </summary>
        private ReportMarginsDto GetSavedMargins(ReportDto report)
        {
            var saved = DataSvc.Get<ReportMarginsDto>(report.ReportId, DataSvc.CurrentUserId);
            return saved != null && saved.ReportMarginId > 0 ? saved : null;
        }

        private static void ApplyMargins(ReportMarginsDto dto, Report rpt)
        {
            var unitType = dto.MarginUnitType;
            rpt.PageSettings.Margins = new MarginsU(new Unit(dto.MarginLeft, unitType), new Unit(dto.MarginRight, unitType),
                new Unit(dto.MarginTop, unitType), new Unit(dto.MarginBottom, unitType));
        }

        #endregion
    }
}
