/*
 * Hosts the report viewer and turns messenger traffic from ribbon buttons, workspace list searches
 * and saved preferences into calls on a ReportsViewModel or directly on the viewer. The
 * constructor only registers handlers. The view model is built later in InitializeStart and is
 * given this control's viewer, so both drive the same control. The viewer's own toolbar buttons
 * are then hidden, since most of those actions arrive here as messages. Most instance handlers do
 * nothing while no report is loaded. The static handlers only call reset functions on
 * LabelFunctions and ReportFunctions, so they never touch the view model.
 */
using System;
using System.Windows.Forms;
using prironor.Client.Reports.ViewModels;
using prironor.Client.Reports.Services;
using prironor.Client.Common.Ribbon.Reports;
using prironor.Enum;
using prironor.Mef;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Messages;
using prironor.Shared.Messages.Menu;
using prironor.Mvvm.Messenging;

namespace prironor.Client.Reports.UserControls
{
    public partial class ReportsUserControl : MtUserControlBase
    {
        /// <summary>
        /// Handlers are registered as soon as the control is created, but SourceVm is only set in
        /// InitializeStart, so the instance handlers assume initialization has finished before such
        /// messages are sent.
        /// </summary>
        public ReportsUserControl()
        {
            InitializeComponent();

            // The same search handler is registered once per report workspace token, so a list
            // search from the member, group, activity or posting report workspace runs its
            // criteria here.
            Messenger.Default.Register<WorkspaceListSearchRequestMessage>(this, 
                WorkspaceTypeEnum.MemberReports, ProcessWorkspaceListSearchRequestMessage);

            Messenger.Default.Register<WorkspaceListSearchRequestMessage>(this,
                WorkspaceTypeEnum.GroupReports, ProcessWorkspaceListSearchRequestMessage);

            Messenger.Default.Register<WorkspaceListSearchRequestMessage>(this,
                WorkspaceTypeEnum.ActivityReports, ProcessWorkspaceListSearchRequestMessage);

            Messenger.Default.Register<WorkspaceListSearchRequestMessage>(this,
                WorkspaceTypeEnum.PostingReports, ProcessWorkspaceListSearchRequestMessage);

            // Preview, print and detail-border messages are registered under the ReportViewerMenu
            // token, so only messages sent with that token reach these handlers.
            Messenger.Default.Register<ActionPrintPreviewMessage>(this, MessageToken.ReportViewerMenu, ProcessActionPrintPreviewMessage);

            Messenger.Default.Register<ActionPrintRecordMessage>(this, MessageToken.ReportViewerMenu, ProcessActionPrintRecordMessage);

            Messenger.Default.Register<ActionSearchInReportMessage>(this, ProcessActionSearchInReportMessage);
            Messenger.Default.Register<ActionOpenReportMessage>(this, ProcessActionOpenReportMessage);
            Messenger.Default.Register<ActionOpenReportSettingsMessage>(this, ProcessActionOpenReportSettingsMessage);
            Messenger.Default.Register<ActionRefreshReportMessage>(this, ProcessActionRefreshReportMessage);
            Messenger.Default.Register<ActionReloadReportMessage>(this, ProcessActionReloadReportMessage);

            Messenger.Default.Register<ActionOpenUdfReportListMessage>(this, ProcessActionOpenUdfReportListMessage);

            Messenger.Default.Register<ActionClearReceiptsMessage>(this, ProcessActionClearReceiptsMessage);
            Messenger.Default.Register<ActionClearFlagMessage>(this, ProcessActionClearFlagMessage);

            Messenger.Default.Register<ActionOpenReportMarginSettingsMessage>(this, ProcessActionOpenReportMarginSettingsMessage);
            Messenger.Default.Register<ActionShowDetailBordersMessage>(this, MessageToken.ReportViewerMenu, ProcessActionShowDetailBordersMessage);

            // Tab selection is handled only when it is sent with the Reports workspace token.
            Messenger.Default.Register<WorkspaceRibbonTabSelectedMessage>(this, WorkspaceTypeEnum.Reports, ProcessWorkspaceRibbonTabSelectedMessage);

            // For saved preferences the token is the preference id cast to int, so each handler
            // runs only for its own preferences. The three alternate-name preferences share one
            // handler.
            Messenger.Default.Register<PreferenceSavedMessage>(this, (int)UserPreferenceIdEnum.AltNameOnLabels, ProcessAltNamePrefChange);
            Messenger.Default.Register<PreferenceSavedMessage>(this, (int)UserPreferenceIdEnum.AltNameOnCards, ProcessAltNamePrefChange);
            Messenger.Default.Register<PreferenceSavedMessage>(this, (int)UserPreferenceIdEnum.AltNameOnGeneral, ProcessAltNamePrefChange);

            Messenger.Default.Register<PreferenceSavedMessage>(this, (int)UserPreferenceIdEnum.ExtraLabelInfoType, ProcessExtraLabelInfoPrefChange);
            Messenger.Default.Register<PreferenceSavedMessage>(this, (int)UserPreferenceIdEnum.ExtraLabelInfoText, ProcessExtraLabelInfoPrefChange);

            // This id comes from the Preference enum rather than UserPreferenceIdEnum, but it is
            // used as a token in the same way.
            Messenger.Default.Register<PreferenceSavedMessage>(this, (int)Preference.ReportDefaultLogo, ProcessLogoPrefChange);

            Messenger.Default.Register<ReportColumnsExceedWidthMessage>(this, ProcessReportColumnsExceedWidthMessage);
            Messenger.Default.Register<ReportListChangedMessage>(this, ProcessReportListChangedMessage);
            Messenger.Default.Register<UserReportModifiedMessage>(this, ProcessUserReportModifiedMessage);
        }

        /// <summary>
        /// Stays null until InitializeStart runs, and every instance handler dereferences it.
        /// </summary>
        private ReportsViewModel SourceVm { get; set; }

        /// <summary>
        /// Resolves the report factory through MEF and builds the view model around this control's
        /// viewer. An error from Initialize is returned unchanged, which leaves the viewer buttons
        /// at their designer defaults.
        /// </summary>
        protected override IResult InitializeStart(params object[] args)
        {
            var reportFactory = MefService.GetExportedValue<IReportFactory>();
            SourceVm = new ReportsViewModel(VmSvcPkg, reportFactory, reportViewer);
            var initialized = SourceVm.Initialize(this);
            if (initialized.IsError)
            {
                return initialized;
            }

            // SetupButtons reads the preview preference from SourceVm, so it must run after a
            // successful Initialize.
            SetupButtons();

            return new prironor.Shared.Results.Ok();
        }

        public void ReportSpy()
        {
            SourceVm.ReportSpy();
        }

        private void SetupButtons()
        {
            // Print, preview, search and refresh have message handlers below, so the viewer's own
            // buttons for these are hidden along with history, document map and page setup.
            reportViewer.ShowPrintButton = false;
            reportViewer.ShowPrintPreviewButton = false;
            reportViewer.ShowSearchButton = false;
            reportViewer.ShowRefreshButton = false;
            reportViewer.ShowHistoryButtons = false;
            reportViewer.ShowDocumentMapButton = false;
            reportViewer.ShowPageSetupButton = false;
            reportViewer.ShowProgress = true;

            // Export stays at the viewer's default and is hidden only when the ReportsExport
            // security check fails.
            if (!SecuritySvc.CheckAllowed(prironor.Enum.SecurityKey.ReportsExport, false)) {
                reportViewer.ShowExportButton = false;
            }

            // The viewer starts in print preview or interactive mode according to the stored
            // preference.
            TogglePreviewMode(SourceVm.GetPreviewPreference());
        }

        private void ProcessWorkspaceListSearchRequestMessage(WorkspaceListSearchRequestMessage msg)
        {
            // The report is run from the request's criteria key, and the request's auto-close flag
            // is passed through.
            SourceVm.RunReportForCriteriaKey(msg.SearchRequest.CriteriaKey, msg.SearchRequest.IsAutoClose);
        }

        private void ProcessActionSearchInReportMessage(ActionSearchInReportMessage msg)
        {
            // Searching an empty viewer is skipped. The same guard protects print, refresh and
            // reload.
            if (!SourceVm.IsReportLoaded)
            {
                return;
            }

            reportViewer.ToggleReportContentSearch();
        }

        private void ProcessActionOpenReportMessage(ActionOpenReportMessage msg)
        {
            SourceVm.OpenReport();
        }

        private void ProcessActionOpenUdfReportListMessage(ActionOpenUdfReportListMessage msg)
        {
            SourceVm.OpenUserReports();
        }

        private void ProcessActionClearReceiptsMessage(ActionClearReceiptsMessage msg)
        {
            SourceVm.ClearAllReceiptFlags();
        }

        private void ProcessActionClearFlagMessage(ActionClearFlagMessage msg)
        {
            SourceVm.ClearAllGeneralFlags();
        }

        private void ProcessActionOpenReportSettingsMessage(ActionOpenReportSettingsMessage msg)
        {
            SourceVm.OpenSettings();
        }

        private void ProcessActionPrintPreviewMessage(ActionPrintPreviewMessage msg)
        {
            // The view mode changes first and the choice is then stored, so the next SetupButtons
            // starts in the same mode.
            TogglePreviewMode(msg.IsPreviewOn);

            SourceVm.UpdateLastPreviewPreference(msg.IsPreviewOn);
        }

        private void ProcessActionPrintRecordMessage(ActionPrintRecordMessage msg)
        {
            if (!SourceVm.IsReportLoaded)
            {
                return;
            }

            SourceVm.PrintActiveReport();
        }

        private void TogglePreviewMode(bool isPreviewOn)
        {
            // A value of true gives PrintPreview and false gives Interactive.
            reportViewer.ViewMode = isPreviewOn ? Telerik.ReportViewer.WinForms.ViewMode.PrintPreview : Telerik.ReportViewer.WinForms.ViewMode.Interactive;
        }

        private void ProcessActionRefreshReportMessage(ActionRefreshReportMessage msg)
        {
            if (!SourceVm.IsReportLoaded)
            {
                return;
            }

            // Refresh calls the viewer directly, whereas reload goes through the view model.
            reportViewer.RefreshReport();
        }

        private void ProcessActionReloadReportMessage(ActionReloadReportMessage msg)
        {
            if (!SourceVm.IsReportLoaded)
            {
                return;
            }

            SourceVm.ReloadReport();
        }

        private void ProcessWorkspaceRibbonTabSelectedMessage(WorkspaceRibbonTabSelectedMessage msg)
        {
            // Once a report is loaded, returning to the Reports tab leaves it on screen and sends
            // nothing.
            if (SourceVm.IsReportLoaded)
            {
                return;
            }

            //send request to open report list if root always opens the desired report at this time
            //otherwise just wait until a report is executed
            if (SourceVm.OpenReportListImmediately)
            {
                // This simulates a click on the report-list settings button through its external
                // request token. When the flag is false, nothing happens until a report is run.
                Messenger.Default.Send(new ActionExternalButtonClickRequest(), ButtonRptReportListSettings.ExternalRequestToken);
            }
        }

        /// <summary>
        /// The saved preference is passed on so the alternate-name settings can be reset from it.
        /// </summary>
        private static void ProcessAltNamePrefChange(PreferenceSavedMessage msg)
        {
            LabelFunctions.ResetAltNameSettings(msg.UserPreference);
        }

        private static void ProcessExtraLabelInfoPrefChange(PreferenceSavedMessage msg)
        {
            LabelFunctions.ResetExtraLabelInfoSettings(msg.UserPreference);
        }

        private static void ProcessLogoPrefChange(PreferenceSavedMessage msg)
        {
            ReportFunctions.ResetCommonValues();
        }

        /// <summary>
        /// Settings for the changed report are reset by its id first, and the common values are
        /// reset after them.
        /// </summary>
        private static void ProcessUserReportModifiedMessage(UserReportModifiedMessage msg)
        {
            ReportFunctions.ResetReportSpecifics(msg.UdfReportData.ReportId);
            ReportFunctions.ResetCommonValues();
        }

        private static void ProcessReportColumnsExceedWidthMessage(ReportColumnsExceedWidthMessage msg)
        {
            // Only a warning notification is sent, and the report itself is left unchanged.
            Messenger.Default.Send(new prironor.Shared.Notifications.NotificationWarningMessage(
                    "The total with of fields on this report exceeded the report width, so some fields were shortened to fit.\nPlease edit the report definition if it does not display or print correctly."));
        }

        private void ProcessReportListChangedMessage(ReportListChangedMessage msg)
        {
            // The view model reloads its report list whenever the list-changed message arrives.
            SourceVm.RefreshReportList();
        }

        private void ProcessActionOpenReportMarginSettingsMessage(ActionOpenReportMarginSettingsMessage msg)
        {
            SourceVm.OpenMarginSettings();
        }

        private void ProcessActionShowDetailBordersMessage(ActionShowDetailBordersMessage msg)
        {
            SourceVm.ToggleDetailBorders();
        }
    }
}
