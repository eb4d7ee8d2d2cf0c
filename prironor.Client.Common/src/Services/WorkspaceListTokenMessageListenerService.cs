/*
 * Connects one workspace list (its grid, user control and view model) to messages published on the
 * shared Messenger. Initialize must run before any message can arrive: it stores those parts and
 * the hosting form, then subscribes every handler. Menu actions are subscribed under the
 * MessageToken, so only senders using that token reach this instance. Workspace-list messages are
 * subscribed under the workspace type, so every listener initialized with the same type receives
 * them. Most handlers either open a named dialog through the view service, parented to the form,
 * or call straight into the view model or grid. Export is the exception: it runs through the grid
 * export service and reports back through two callbacks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using prironor.Enum;
using prironor.Mef;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.DTOs.Members;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Helpers;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Messages;
using prironor.Shared.Messages.Menu;

namespace prironor.Client.Common.Services
{
    /// <summary>
    /// NonShared makes MEF create a fresh instance for each import, so every workspace list gets
    /// its own listener with its own grid, view model and token.
    /// </summary>
    [Export(typeof(IWorkspaceTokenMessageListenerService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class WorkspaceListTokenMessageListenerService : MtServiceBase, IWorkspaceTokenMessageListenerService
    {

        #region Class Properties & Variables

        // Projects
        private readonly IViewService _viewSvc;
        private readonly IExceptionService _exceptionSvc;
        private readonly IGridExportService _exportSvc;

        // Form
        Form _parentForm;

        // Workspace List
        IMtGrid GvMain { get; set; }
        /// <summary>
        /// The workspace type serves two purposes: it is the token for the list-message
        /// subscriptions, and it is passed into the dialogs and the export service.
        /// </summary>
        WorkspaceTypeEnum WorkspaceType { get; set; }
        IMtUserControl WorkspaceUserCtrl { get; set; }
        IWorkspaceListViewModel SourceVm { get; set; }
        /// <summary>
        /// The token for menu-action subscriptions; it is set once in Initialize.
        /// </summary>
        MessageToken MsgToken { get; set; }

        #endregion

        #region Constructor And Initilaize

        /// <summary>
        /// MEF calls this constructor to supply the view, exception and grid export services.
        /// </summary>
        [ImportingConstructor]
        public WorkspaceListTokenMessageListenerService(IViewService viewSvc,
                                                        IExceptionService exceptionSvc,
                                                        IGridExportService gridExportSvc)

        {
            // Projects
            this._viewSvc = viewSvc;
            this._exceptionSvc = exceptionSvc;
            this._exportSvc = gridExportSvc;
        }


        /// <summary>
        /// Must be called once, before any message is sent; every handler below reads the values
        /// stored here.
        /// </summary>
        public void Initialize(WorkspaceTypeEnum workspaceType,
                               IMtUserControl workspaceUserControl,
                               IMtGrid mainGrid,
                               IWorkspaceListViewModel sourceVm,
                               MessageToken msgToken)
        {
            // Workspace List
            this.WorkspaceType = workspaceType;
            this.WorkspaceUserCtrl = workspaceUserControl;
            // FindForm returns null while the control is not yet on a form, and then the dialogs
            // below get a null parent.
            this._parentForm = this.WorkspaceUserCtrl.FindForm();
            this.GvMain = mainGrid;
            this.SourceVm = sourceVm;
            this.MsgToken = msgToken;

            // Register - Menu Actions
            Messenger.Default.Register<ActionEmailSendMessage>(this, MsgToken, ProcessActionEmailSendMessage);
            // Each registration binds a handler to this instance and to MsgToken, so a menu
            // message reaches only the list that owns the token.
            Messenger.Default.Register<ActionEmailViewQueue>(this, MsgToken, ProcessActionEmailViewQueueMessage);
            Messenger.Default.Register<ActionExportListMessage>(this, MsgToken, ProcessActionExportListMessage);
            
            Messenger.Default.Register<ActionSelectAllRecordsMessage>(this, MsgToken, ProcessActionSelectAllRecordsMessage);
            Messenger.Default.Register<ActionEmailBuildListMessage>(this, MsgToken, ProcessActionEmailBuildListMessage);
            Messenger.Default.Register<ActionEmailRemoveAddressMessage>(this, MsgToken, ProcessActionEmailRemoveAddressMessage);
            Messenger.Default.Register<ActionDeleteBulkPostingsMessage>(this, MsgToken, ProcessActionDeleteBulkPostingsMessage);
            Messenger.Default.Register<ActionOpenWebsiteMessage>(this, MsgToken, ProcessActionOpenWebsiteMessage);

            Messenger.Default.Register<ActionToggleFlagMessage>(this, MsgToken, ProcessActionToggleFlagMessage);
            Messenger.Default.Register<ActionMaintainViewsMessage>(this, MsgToken, ProcessActionMaintainViewsMessage);
            Messenger.Default.Register<ActionChoosePreviewsMessage>(this, MsgToken, ProcessChoosePreviewsMessage);
            Messenger.Default.Register<ActionRefreshWorkspaceListMessage>(this, MsgToken, ProcessActionRefreshWorkspaceListMessage);


            // Register - Workspace List Messages
            Messenger.Default.Register<WorkspaceListSearchRequestMessage>(this, WorkspaceType, ProcessWorkspaceListSearchMessage);
            // These subscriptions use the workspace type rather than the message token, so any
            // sender that knows the type can address every list of that type.
            Messenger.Default.Register<WorkspaceListLoadViewMessage>(this, WorkspaceType, ProcessWorkspaceListLoadViewMessage);
            Messenger.Default.Register<WorkspaceListFocusSearchBoxMessage>(this, WorkspaceType, ProcessWorkspaceListFocusSearchBoxMessage);
            Messenger.Default.Register<WorkspaceListRefreshRecordMessage>(this, WorkspaceType, ProcessWorkspaceListRefreshRecordMessage);
        }

        #endregion

        #region Process Action Message Methods


        private void ProcessActionEmailSendMessage(ActionEmailSendMessage msg)
        {

            // Sending is left entirely to the view model; the message carries nothing that is used
            // here.
            this.SourceVm.SendEmail();
        }


        private void ProcessActionEmailViewQueueMessage(ActionEmailViewQueue msg)
        {
            // The only thing the queue dialog receives is the workspace type.
            ViewDataTDto<WorkspaceTypeEnum> viewParm = new ViewDataTDto<WorkspaceTypeEnum>(this.WorkspaceType);
            this._viewSvc.OpenDialogWithParm("EmailQueueView", viewParm, this._parentForm);
        }


        /// <summary> Exports The Workspace List Using The Grid Export Service </summary>
        private void ProcessActionExportListMessage(ActionExportListMessage msg)
        {

            // Get Parameters from the details view
            ExportGridDto exportDto = new ExportGridDto();
            // The same exportDto is passed to ExportWorkspace once the dialog closes, so whatever
            // the dialog sets on it decides what gets exported.
            ViewDataTDto<ExportGridDto> viewParm = new ViewDataTDto<ExportGridDto>(exportDto);
            DialogResult result = this._viewSvc.OpenDialogWithParm("ExportGridView", viewParm, this._parentForm);

            // Process User Selection
            if (result == DialogResult.Cancel) { return; }
            // Any dialog result other than Cancel goes ahead with the export. The form's caption
            // becomes the application title, or null when there is no form.
            string applicationtitle = this._parentForm?.Text;

            try
            {
                // The progress bar is shown before the export starts; HandleExportCompleted hides
                // it again.
                this.WorkspaceUserCtrl.SetFormBusyProgressBar(true, "Initializing...", 0);

                // Initialize must come before ExportWorkspace so the service already holds the
                // completion and progress callbacks when the export starts.
                this._exportSvc.Initialize(this.WorkspaceType, applicationtitle, this.HandleExportCompleted, this.HandleExportProgressUpdate);
                this._exportSvc.ExportWorkspace(this.GvMain, this.SourceVm.ActiveView, exportDto);
            }
            catch (Exception exe)
            {
                // If setting up or starting the export throws, the busy state set above is cleared
                // here before the exception is passed to the exception service.
                this.WorkspaceUserCtrl.SetFormBusy(false, false);
                this._exceptionSvc.HandleException(exe);
            }
        }
        
        /// <summary> Callback Handler Method Used To Process Background Worker Completion Events - Used In Exporting </summary>
        private void HandleExportCompleted(bool isCancelled, string exportedFile)
        {
            // Draw Grid - Before Clearing FormLocked Flag
            this.GvMain.CreateViewColumns(this.SourceVm.ActiveView);
            // The progress bar is cleared for both cancelled and finished exports, before the
            // early returns below.
            this.WorkspaceUserCtrl.SetFormBusyProgressBar(false, "", 0);

            // A cancelled export stops here. So does a file that does not exist, which includes a
            // null path, since File.Exists returns false for it.
            if (isCancelled == true) { return; }
            if (!File.Exists(exportedFile)) { return; }
            // Disposing the Process object releases only the handle; the program that opened the
            // file keeps running.
            using (Process process = ProcessHelper.CreateFileOpenProcess(exportedFile))
            {
                process.Start();
            }
        }
        
        /// <summary> Callback Handler Method Used To Process Background Worker Progres Updates - Used In Exporting </summary>
        private void HandleExportProgressUpdate(int newPercentage, string text)
        {
            // Progress values are forwarded unchanged to the user control's progress display.
            this.WorkspaceUserCtrl.SetFormBusyProgressValues(newPercentage, text);
        }


        private void ProcessActionEmailBuildListMessage(ActionEmailBuildListMessage msg)
        {

            // Create Input Data For Dialog
            EmailListSettingsDto emailSettings = new EmailListSettingsDto();
            // The rows selected in the grid, or whom their e-mail goes to, are offered to the
            // mailing-list dialog.
            emailSettings.WorkspaceList = this.SourceVm.GetEmailListRecords();
            ViewDataTDto<EmailListSettingsDto> viewParm = new ViewDataTDto<EmailListSettingsDto>(emailSettings);
            // The dialog result is ignored; all further work happens inside the dialog.
            this._viewSvc.OpenDialogWithParm("BuildEmailListView", viewParm, this._parentForm);
        }


        private void ProcessActionEmailRemoveAddressMessage(ActionEmailRemoveAddressMessage msg)
        {
            // This dialog gets no parameters apart from its parent form.
            this._viewSvc.OpenDialog("RemoveEmailAddressView", this._parentForm);
        }


        private void ProcessActionSelectAllRecordsMessage(ActionSelectAllRecordsMessage msg)
        {
            // This changes only the grid selection, which bulk delete and toggle flag later read.
            this.GvMain.SelectAll();
        }


        private void ProcessActionDeleteBulkPostingsMessage(ActionDeleteBulkPostingsMessage msg)
        {

            // Create View Params
            List<WorkspaceListDto> workspaceDtos = new List<WorkspaceListDto>();
            // The selected rows are copied into a new list. With nothing selected, the dialog
            // receives an empty list.
            workspaceDtos.AddRange(this.GvMain.GetSelectedDtos<WorkspaceListDto>());
            // The workspace type travels with the rows so the dialog knows which kind of postings
            // it is handling.
            ViewDataTDto<List<WorkspaceListDto>> viewParm = new ViewDataTDto<List<WorkspaceListDto>>(workspaceDtos, this.WorkspaceType);


            // Open Dialog
            this._viewSvc.OpenDialogWithParm("DeletePostingsView", viewParm, this._parentForm);
        }


        private void ProcessActionOpenWebsiteMessage(ActionOpenWebsiteMessage msg)
        {
            // Opening the site is left to the view model.
            this.SourceVm.OpenWebsite();
        }


        private void ProcessActionToggleFlagMessage(ActionToggleFlagMessage msg)
        {

            // Create View Params
            List<WorkspaceListDto> workspaceDtos = new List<WorkspaceListDto>();
            // Built the same way as for bulk delete: the selected rows plus the workspace type.
            workspaceDtos.AddRange(this.GvMain.GetSelectedDtos<WorkspaceListDto>());
            ViewDataTDto<List<WorkspaceListDto>> viewParm = new ViewDataTDto<List<WorkspaceListDto>>(workspaceDtos, this.WorkspaceType);
            this._viewSvc.OpenDialogWithParm("ToggleFlagView", viewParm, this._parentForm);
        }


        private void ProcessActionMaintainViewsMessage(ActionMaintainViewsMessage msg)
        {
            int viewId = 0;
            // When there is no active view, viewId stays 0.
            if (this.SourceVm.ActiveView != null) { viewId = this.SourceVm.ActiveView.ViewId; }

            ViewDataViewMaintDto viewParms = new ViewDataViewMaintDto(this.WorkspaceType, viewId);
            this._viewSvc.OpenDialogWithParm("ViewListView", viewParms, this._parentForm);
        }


        private void ProcessChoosePreviewsMessage(ActionChoosePreviewsMessage msg)
        {
            // Like the email queue, this dialog receives only the workspace type.
            ViewDataTDto<WorkspaceTypeEnum> viewParm = new ViewDataTDto<WorkspaceTypeEnum>(this.WorkspaceType);
            this._viewSvc.OpenDialogWithParm("ChoosePreviewView", viewParm, this._parentForm);
        }


        #endregion


        #region Process Workspace List Message Methods

        private void ProcessWorkspaceListLoadViewMessage(WorkspaceListLoadViewMessage msg)
        {

            // Call Auto Query
            Log.Debug($"View {msg.ViewToLoad.ViewName} was selected...");
            // ViewToLoad must not be null, because the log line above dereferences it. The auto
            // query runs only when it was requested and QueryId is positive, so a QueryId of 0
            // skips it.
            if ((msg.ApplyAutoQuery == true) && (msg.ViewToLoad.QueryId > 0))
            {
                Log.Debug($"Applying auto query...");
                // The query is set before LoadContent, so it is already in place when the view's
                // content loads.
                this.SourceVm.SetViewQuery(msg.ViewToLoad.QueryId);
            }


            // Load Content
            this.SourceVm.LoadContent(msg.ViewToLoad, true);
        }


        private void ProcessWorkspaceListFocusSearchBoxMessage(WorkspaceListFocusSearchBoxMessage msg)
        {
            // Only the grid's search box takes focus; no data is reloaded.
            this.GvMain.SetFocusToSearchBox();
        }


        private void ProcessActionRefreshWorkspaceListMessage(ActionRefreshWorkspaceListMessage msg)
        {
            // This reloads with a null view and false, the same call the search handler makes
            // after changing the criteria key.
            this.SourceVm.LoadContent(null, false);
        }


        public void ProcessWorkspaceListSearchMessage(WorkspaceListSearchRequestMessage msg)
        {

            // Set Selected Criteria Key
            this.SourceVm.SetCriteriaKey(msg.SearchRequest.CriteriaKey);


            // Reload Workspace List
            this.SourceVm.LoadContent(null, false);


            // Perform Auto Close Of Search Dialog
            if (msg.SearchRequest.IsAutoClose == true)
            {
                // The search dialog closes, with OK as its result, only when the request asks for
                // auto-close; otherwise it stays open after the list reloads.
                this._viewSvc.CloseDialog("WorkspaceSearchView", DialogResult.OK);
            }
        }


        public void ProcessWorkspaceListRefreshRecordMessage(WorkspaceListRefreshRecordMessage msg)
        {

            // Set Workspace Record Props And Refresh
            IWorkspaceRefreshHelper refreshHelper = MefService.GetExportedValue<IWorkspaceRefreshHelper>();
            // The record gets the list's current criteria key and view id before the helper is
            // initialized, so the helper works against what the list currently shows.
            msg.WorkspaceRecord.CriteriaKey = this.SourceVm.CurrentCriteriaKey;
            // A view id of 0 stands for "no active view" when no view is selected.
            msg.WorkspaceRecord.ViewId = this.SourceVm.ActiveView?.ViewId ?? 0;
            refreshHelper.Initialize(msg.WorkspaceRecord, msg.WorkspaceRecordList, this.WorkspaceType);
            refreshHelper.RefreshWorkspaceRecord();
            // The row-refresh flag is cleared only after the refresh has run. After that, the grid
            // scrolls to the current row if the message asks for it.
            msg.WorkspaceRecord.IsWorkspaceListRowRefreshNeeded = false;

            // Make This The Current Record?
            if (msg.IsMakeCurrentRecord == true) { this.GvMain.EnsureCurrentRowVisible(); }
        }

        #endregion

    }
}
