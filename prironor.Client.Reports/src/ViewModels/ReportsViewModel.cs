namespace prironor.Client.Reports.ViewModels
{
    #region Using Directives

    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using prironor.DataAccess.DataCommands.Procs;
    using prironor.Enum;
    using prironor.Mvvm.Messenging;
    using prironor.Shared.Base;
    using prironor.Shared.DTOs.General;
    using prironor.Shared.DTOs.Reports;
    using prironor.Shared.DTOs.ViewData;
    using prironor.Shared.Helpers;
    using prironor.Shared.Interfaces.Exceptions;
    using prironor.Shared.Interfaces.Services;
    using prironor.Shared.Messages;
    using prironor.Shared.Results;
    using Telerik.Reporting;

    #endregion

    /// <summary>
    /// Reports workspace: chooses a report, opens its settings and search dialog, runs it for the
    /// criteria key the search sends back and shows it in the viewer. The last run (report,
    /// criteria key and instance) is kept for reload, print and the margin and border tools.
    /// </summary>
    public class ReportsViewModel : MtViewModelBase
    {
        #region Fields

        private readonly IReportFactory _reportFactory;
        private readonly Telerik.ReportViewer.WinForms.ReportViewer _reportViewer;

        private BindingList<ReportDto> _reportList;
        private ReportDto _currentReport;
        private bool _isReportLoaded;
        private LastRunReportDto _lastRun;
        private ReportListTabEnum _lastReportListTab = ReportListTabEnum.None;

        #endregion

        #region Constructors

        public ReportsViewModel(VmServicePkg svcPkg, IReportFactory reportFactory,
            Telerik.ReportViewer.WinForms.ReportViewer reportViewer) : base(svcPkg)
        {
            _reportFactory = reportFactory;
            _reportViewer = reportViewer;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// All reports, as the choose-report dialog lists them. Reloaded when the list changes.
        /// </summary>
        public BindingList<ReportDto> ReportList
        {
            get => _reportList;
            set => SetValue(ref _reportList, value);
        }

        /// <summary>
        /// The report chosen last; its settings dialog opens on the options command and its
        /// search results run it.
        /// </summary>
        public ReportDto CurrentReport
        {
            get => _currentReport;
            set => SetValue(ref _currentReport, value);
        }

        public bool IsReportLoaded
        {
            get => _isReportLoaded;
            set => SetValue(ref _isReportLoaded, value);
        }

        /// <summary>
        /// The user's preference to be asked for a report as soon as the reports tab opens.
        /// </summary>
        public bool OpenReportListImmediately => DataSvc.GetPreference(Preference.ReportChooseNow).BoolValueDisplay;

        #endregion

        #region Protected Methods

        protected override IResult OnInitialize(object[] args)
        {
            try
            {
                ReportList = DataSvc.GetCollection<ReportDto>();
            }
            catch (Exception ex)
            {
                return new DbError("Unable to retrieve the report list.", ex);
            }

            return new Ok();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Whether the viewer opened in print preview the last time.
        /// </summary>
        public bool GetPreviewPreference()
        {
            return DataSvc.GetPreference(Preference.ReportLastPreviewMode).BoolValueDisplay;
        }

        /// <summary>
        /// Stores the preview mode so the next session opens the same way; an unchanged mode is
        /// not written.
        /// </summary>
        public void UpdateLastPreviewPreference(bool isPreviewOn)
        {
            var preference = DataSvc.GetPreference(Preference.ReportLastPreviewMode);
            if (preference.BoolValueDisplay == isPreviewOn)
            {
                return;
            }

            preference.BoolValueDisplay = isPreviewOn;
            var result = DataSvc.SetPreference(preference);
            if (result.IsError)
            {
                ExceptionSvc.HandleErrorResult(result);
            }
        }

        /// <summary>
        /// Opens the choose-report dialog on the tab used last. A chosen report becomes the current
        /// one and its settings dialog opens at once.
        /// </summary>
        public void OpenReport()
        {
            var viewData = new ViewDataOpenReportDto(ReportList) { ActiveReportListTab = _lastReportListTab };
            if (ViewSvc.OpenDialogWithParm(ExportKeys.LoadReport, viewData, ParentForm) != DialogResult.OK)
            {
                return;
            }

            if (viewData.SelectedRecord == null)
            {
                return;
            }

            _lastReportListTab = viewData.ActiveReportListTab;
            CurrentReport = viewData.SelectedRecord;

            OpenSettings();
        }

        /// <summary>
        /// Opens the settings and search dialog of the current report. Without a current report the
        /// choose-report dialog opens instead.
        /// </summary>
        public void OpenSettings()
        {
            if (CurrentReport == null)
            {
                OpenReport();
                return;
            }

            var viewData = new ViewDataReportSettingsDto(CurrentReport);
            ViewSvc.OpenDialogWithParm(ExportKeys.ReportSearch, viewData, ParentForm);
        }

        /// <summary>
        /// Builds the current report for the criteria key of a search and shows it. The search
        /// dialog is closed afterwards when the request asks for it.
        /// </summary>
        public void RunReportForCriteriaKey(string criteriaKey, bool isAutoClose)
        {
            if (CurrentReport == null)
            {
                return;
            }

            if (!RunReport(CurrentReport, criteriaKey))
            {
                return;
            }

            if (isAutoClose)
            {
                ViewSvc.CloseDialog(ExportKeys.ReportSearch, DialogResult.OK);
            }
        }

        /// <summary>
        /// Builds the last run report again, with its settings read anew, for the same criteria.
        /// </summary>
        public void ReloadReport()
        {
            if (_lastRun == null)
            {
                return;
            }

            CurrentReport = _lastRun.LastReport;
            RunReport(_lastRun.LastReport, _lastRun.LastCriteriaKey);
        }

        public void PrintActiveReport()
        {
            if (_lastRun == null)
            {
                return;
            }

            var result = _reportFactory.PrintActiveReport(_lastRun);
            if (result.IsError)
            {
                ExceptionSvc.HandleErrorResult(result);
            }
        }

        /// <summary>
        /// Shows the data source settings (statement, parameters) of the active report.
        /// </summary>
        public void ReportSpy()
        {
            var viewData = new ViewDataTDto<ReportSpyDto>(_reportFactory.GetReportSpyData());
            ViewSvc.OpenDialogWithParm(ExportKeys.ReportSpy, viewData, ParentForm);
        }

        public void OpenUserReports()
        {
            ViewSvc.OpenDialog(ExportKeys.UserReportList, ParentForm);
        }

        public void RefreshReportList()
        {
            try
            {
                ReportList = DataSvc.GetCollection<ReportDto>();
            }
            catch (Exception ex)
            {
                ExceptionSvc.HandleErrorResult(new DbError("Unable to retrieve the report list.", ex));
            }
        }

        /// <summary>
        /// Clears the print receipt flag on all postings once the user confirms.
        /// </summary>
        public void ClearAllReceiptFlags()
        {
            if (!InputSvc.ClearAllReceipts())
            {
                return;
            }

            using (new CursorWait())
            {
                var result = DataSvc.Command(new ClearReceiptFlagsCommand());
                if (result.IsError)
                {
                    ExceptionSvc.HandleErrorResult(result);
                }
            }
        }

        /// <summary>
        /// Clears the general flag on all membership records once the user confirms.
        /// </summary>
        public void ClearAllGeneralFlags()
        {
            if (!InputSvc.ClearAllGeneralFlags())
            {
                return;
            }

            using (new CursorWait())
            {
                try
                {
                    DataSvc.GetRawDataSet("sp_SYS_ClearGeneralFlags", new[] { "pvCurrentUserId" },
                        new object[] { DataSvc.CurrentUserId });
                }
                catch (Exception ex)
                {
                    ExceptionSvc.HandleErrorResult(new DbError("Clear failed.", ex));
                }
            }
        }

        /// <summary>
        /// Edits the page and detail margins of the shown report, or resets them to the report's
        /// own, and shows the report again with them.
        /// </summary>
        public void OpenMarginSettings()
        {
            var report = GetActiveReport();
            if (report == null)
            {
                return;
            }

            var margins = _reportFactory.GetActiveMarginSettings();
            if (margins == null)
            {
                return;
            }

            var viewData = new ViewDataMarginSettingsDto(margins);
            if (ViewSvc.OpenDialogWithParm(ExportKeys.MarginSettingsView, viewData, ParentForm) != DialogResult.OK)
            {
                return;
            }

            var result = viewData.IsReset
                ? _reportFactory.ResetMarginsToDefault(viewData.Value, report)
                : _reportFactory.SetActiveMarginSettings(viewData.Value, report);
            if (result.IsError)
            {
                ExceptionSvc.HandleErrorResult(result);
                return;
            }

            _reportViewer.RefreshReport();
        }

        /// <summary>
        /// Switches the border of the detail section of the shown report on or off.
        /// </summary>
        public void ToggleDetailBorders()
        {
            var report = GetActiveReport();
            if (report == null)
            {
                return;
            }

            _reportFactory.ToggleDetailBorder(report);
            _reportViewer.RefreshReport();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// A report that fails to build is reported and leaves the viewer as it was.
        /// </summary>
        private bool RunReport(ReportDto report, string criteriaKey)
        {
            InstanceReportSource reportSource;
            using (new CursorWait())
            {
                try
                {
                    reportSource = _reportFactory.CreateReport(report, criteriaKey);
                }
                catch (Exception ex)
                {
                    ExceptionSvc.HandleErrorResult(new AppError(ex));
                    return false;
                }
            }

            if (reportSource == null)
            {
                return false;
            }

            _reportViewer.ReportSource = reportSource;
            _reportViewer.RefreshReport();

            _lastRun = new LastRunReportDto
            {
                LastReport = report,
                LastCriteriaKey = criteriaKey,
                LastReportInstance = reportSource
            };
            IsReportLoaded = true;

            Messenger.Default.Send(new ReportLoadedStateMessage(true, HasSettings(report), report.ReportName));

            return true;
        }

        private Report GetActiveReport()
        {
            if (!IsReportLoaded)
            {
                return null;
            }

            return (_reportViewer.ReportSource as InstanceReportSource)?.ReportDocument as Report;
        }

        /// <summary>
        /// A report names its settings panel by export key; RptSetNone (or no key) means none.
        /// </summary>
        private static bool HasSettings(ReportDto report)
        {
            return !string.IsNullOrEmpty(report.SettingsExportKey) &&
                   report.SettingsExportKey != nameof(ExportKeys.RptSetNone);
        }

        #endregion
    }
}
