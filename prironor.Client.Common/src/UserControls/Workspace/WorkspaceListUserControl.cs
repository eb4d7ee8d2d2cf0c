/*
 * Hosts a list grid and an optional preview strip for one workspace type, both driven by a list
 * viewmodel that is looked up by export key through MEF. InitializeStart reads three positional
 * args and decides on previews from the product version. It then loads the viewmodel, initializes
 * the previews and then the viewmodel with the grid, and registers messenger handlers under the
 * given token. Action messages sent with that token are forwarded to the viewmodel or the view
 * service, and grid selection changes go to the viewmodel and, when allowed, the previews. On
 * dispose the control and both listener services are unregistered from the messenger.
 */
using System;
using System.Windows.Forms;
using prironor.Enum;
using prironor.Mef;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Messages;
using prironor.Shared.Messages.Menu;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Client.Common.UserControls.Workspace
{
    public partial class WorkspaceListUserControl : MtUserControlBase
    {
        /// <summary>
        /// Starts true and is cleared only by CheckProVersion; it controls preview loading,
        /// forwarding selection to the previews, and the reload-previews registration.
        /// </summary>
        private bool _allowPreviews = true;

        // handles the listening between workspace datasets
        private IMessageListenerService _workspaceMessageListenerService;

        // handles services that determine whether workspace action tokens should process the message
        private IWorkspaceTokenMessageListenerService _workspaceTokenMessageListenerService;

        public WorkspaceListUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();

            // setup some event handler overrides
            gvMain.CellDoubleClick += (sender, eventArgs) =>
            {
                // The token is MsgToken with the ExternalRequest value appended, so a double-click
                // is sent on a channel distinct from the plain MsgToken the control registers on.
                var t = $"{MsgToken}{MessageToken.ExternalRequest}";
                Messenger.Default.Send(new ActionExternalButtonClickRequest(), t);
            };

            gvMain.MultiSelect = true;
            gvMain.EnableSearching();
            gvMain.EnableAlternatingRowColor = false;

            // Removing before adding keeps the handler attached exactly once.
            gvMain.SelectionChanged -= GvMain_SelectionChanged;
            gvMain.SelectionChanged += GvMain_SelectionChanged;
            Disposed -= WorkspaceListUserControl_Disposed;
            Disposed += WorkspaceListUserControl_Disposed;
        }

        /// <summary>
        /// Assigned only in InitializeStart; bindings, message handlers and the selection handler
        /// all use it without a null check, so they assume initialization got past the lookup.
        /// </summary>
        private IWorkspaceListViewModel SourceVm { get; set; }

        private string VmExportKey { get; set; }

        protected WorkspaceTypeEnum WorkspaceType { get; private set; }

        protected MessageToken MsgToken { get; private set; }

        /// <summary>Gets or sets whether to suspend processing of the RadGridView SelectionChanged event.</summary>
        protected bool IsRowSelectionSuspended { get; set; }

        protected override IResult InitializeStart(object[] args)
        {
            // The args are read by position below, so they must be an export key string, a
            // workspace type and a message token, in that order.
            if (!CheckArgs(args, new[] {typeof(string), typeof(WorkspaceTypeEnum), typeof(MessageToken)}))
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            VmExportKey = args[0].ToString();
            WorkspaceType = (WorkspaceTypeEnum)args[1];
            MsgToken = (MessageToken)args[2];

            // Must run before LoadPreviews and SetupMessageListeners, because it may clear
            // _allowPreviews and both of those read it.
            CheckProVersion();

            // get the exported viewmodel
            SourceVm = MefService.GetExportedValueOrDefault<IWorkspaceListViewModel>(VmExportKey);
            if (SourceVm == null)
            {
                return new AppError("Unable to initialize workspace list viewmodel");
            }

            // Previews load before the viewmodel is initialized; an error from either returns
            // before any messenger registration takes place.
            var result = LoadPreviews();
            if (result.IsError)
            {
                return result;
            }

            // initialize the viewmodel
            result = SourceVm.Initialize(this, new object[] {gvMain});
            if (result.IsError)
            {
                return result;
            }

            SetupMessageListeners();

            return result;
        }

        protected override IResult InitializeDataBindings()
        {
            // Grid data and totals text update on property change, while the view name label is
            // bound one-way.
            BindingService.Set(gvMain, nameof(MtGrid.DataSource), SourceVm, () => SourceVm.MainListData,
                               DataSourceUpdateMode.OnPropertyChanged);

            BindingService.Set(lblGridTotals, nameof(MtLabel.Text), SourceVm, () => SourceVm.GridTotalsText,
                               DataSourceUpdateMode.OnPropertyChanged);

            BindingService.SetOneWay(lblViewName, nameof(MtLabel.Text), SourceVm, () => SourceVm.ActiveViewName);

            return new Ok();
        }

        protected override IResult InitializeEnd()
        {
            // Gives the grid focus once bindings are in place.
            gvMain.Select();

            return new Ok();
        }

        protected virtual void ProcessSearchMessage(ActionSearchListMessage msg)
        {
            // open the workspace search view
            var vd = new ViewDataOpenSearchDto((int) WorkspaceType, 0, 0);
            // The workspace type is passed as its int value, and the dialog is opened with the
            // parent form as its owner.
            ViewSvc.OpenDialogWithParm("WorkspaceSearchView", vd, ParentForm);
        }

        protected virtual void ProcessAddMessage(ActionAddRecordMessage msg)
        {
            SourceVm.AddRecord();
        }

        protected virtual void ProcessEditMessage(ActionEditRecordMessage msg)
        {
            SourceVm.EditSelectedRecord();
        }

        protected virtual void ProcessCopyMessage(ActionCopyRecordMessage msg)
        {
            SourceVm.CopySelectedRecord();
        }

        protected virtual void ProcessDeleteMessage(ActionDeleteRecordMessage msg)
        {
            // The count is read before deletion, so the log reflects the selection at the time of
            // the request.
            Log.Debug($"Deleting {SourceVm.SelectedRecords.Count} record(s).");

            try
            {
                // Suspension stops selection changes raised during deletion from reaching the
                // viewmodel and previews. Afterwards a single direct call, with null event args,
                // pushes the final selection once.
                IsRowSelectionSuspended = true;
                SourceVm.DeleteSelectedRecords();
                IsRowSelectionSuspended = false;
                // The flag has to be cleared before this call, or the handler would return
                // immediately.
                GvMain_SelectionChanged(this, null);
            }
            finally
            {
                // This is to make sure we re-enable in the event of an unhandled exception
                IsRowSelectionSuspended = false;
            }
        }

        protected void ProcessReloadPreviewsMessage(ReloadPreviewsMessage msg)
        {
            // The result is ignored here, so a reload error is dropped, while Ok or Cancel still
            // update the collapse state of the panels.
            LoadPreviews();
        }

        private void GvMain_SelectionChanged(object sender, EventArgs e)
        {
            if (IsRowSelectionSuspended)
            {
                return;
            }

            // The viewmodel always receives the selection, but the previews receive it only when
            // they are allowed, since otherwise they were never initialized.
            SourceVm.OnListSelectionChanged(gvMain.SelectedRows);
            if (_allowPreviews)
            {
                ucPreviews.OnListSelectionChanged(gvMain.SelectedRows);
            }
        }

        private IResult LoadPreviews()
        {
            IResult result;

            // When previews are disabled, a Cancel result is created so the switch below collapses
            // the preview panels.
            if (_allowPreviews)
            {
                Log.Debug($"{this} LoadPreviews...");
                result = ucPreviews.Initialize(WorkspaceType);
            }
            else
            {
                result = new Cancel();
            }

            // AppError and DbError are returned as they are. Cancel collapses both preview
            // containers and Ok expands them. Any other result is returned only if IsError, and
            // otherwise leaves the collapse state unchanged. Cancel ends in a new Ok, so disabled
            // previews do not fail InitializeStart.
            switch (result)
            {
                case AppError _:
                case DbError _:
                    return result;

                case Cancel _:
                    spcPreviewContainer.Collapsed = true;
                    spPreviewPanel.Collapsed = true;
                    break;

                case Ok _:
                    spcPreviewContainer.Collapsed = false;
                    spPreviewPanel.Collapsed = false;
                    break;

                default:
                    if (result.IsError)
                    {
                        return result;
                    }

                    break;
            }

            return new Ok();
        }

        private void InitializeWorkspaceMessageListener()
        {
            Log.Debug($"{this} InitializeWorkspaceMessageListener...");

            // Only Membership, Group and Activity map to a listener export. For any other type the
            // field keeps its current value, and the null-conditional call below skips Initialize
            // when that value is null.
            switch (WorkspaceType)
            {
                case WorkspaceTypeEnum.Membership:
                    _workspaceMessageListenerService = MefService.GetExportedValue<IMessageListenerService>("MembershipListView");
                    break;

                case WorkspaceTypeEnum.Group:
                    _workspaceMessageListenerService = MefService.GetExportedValue<IMessageListenerService>("GroupListView");
                    break;

                case WorkspaceTypeEnum.Activity:
                    _workspaceMessageListenerService = MefService.GetExportedValue<IMessageListenerService>("ActivityListView");
                    break;
            }

            _workspaceMessageListenerService?.Initialize(ParentForm, gvMain);
        }

        private void InitializeWorkspaceTokenMessageListener()
        {
            Log.Debug($"{this} InitializeWorkspaceTokenMessageListener...");

            // Unlike the workspace listener, this service is fetched for every workspace type and
            // used without a null check.
            _workspaceTokenMessageListenerService = MefService.GetExportedValue<IWorkspaceTokenMessageListenerService>();
            _workspaceTokenMessageListenerService.Initialize(WorkspaceType, this, gvMain, SourceVm, MsgToken);
        }

        private void SetupMessageListeners()
        {
            Log.Debug($"{this} SetupMessageListeners...");

            // register as listener for messages from the parent form

            Messenger.Default.Register<ActionSearchListMessage>(this, MsgToken, ProcessSearchMessage);
            // Every handler is registered under MsgToken, so only messages sent with this
            // control's token reach it; Unregister(this) in the Disposed handler removes all of
            // them.
            Messenger.Default.Register<ActionAddRecordMessage>(this, MsgToken, ProcessAddMessage);
            Messenger.Default.Register<ActionEditRecordMessage>(this, MsgToken, ProcessEditMessage);
            Messenger.Default.Register<ActionCopyRecordMessage>(this, MsgToken, ProcessCopyMessage);
            Messenger.Default.Register<ActionDeleteRecordMessage>(this, MsgToken, ProcessDeleteMessage);

            if (_allowPreviews)
            {
                Messenger.Default.Register<ReloadPreviewsMessage>(this, MsgToken, ProcessReloadPreviewsMessage);
            }

            // The listener services are set up after the control's own registrations, and they
            // receive the grid, viewmodel and token.
            InitializeWorkspaceMessageListener();
            InitializeWorkspaceTokenMessageListener();
        }

        private void CheckProVersion()
        {
            // disable features only available in the Professional version
            if (!ApplicationService.IsProfessionalVersion)
            {
                // Only the label is hidden; its one-way binding to ActiveViewName is still created
                // in InitializeDataBindings.
                lblViewName.Hide();
                _allowPreviews = false;
            }
        }

        #region Event handling -----------------------------------------------------------------------------------------

        /// <summary>
        /// Both listener services are unregistered from the messenger and dropped on dispose. The
        /// control's own registrations from SetupMessageListeners are removed here as well.
        /// </summary>
        private void WorkspaceListUserControl_Disposed(object sender, EventArgs e)
        {
            // unregister our message listeners
            Messenger.Default.Unregister(this);
            // Each field is cleared after it is unregistered, so the disposed control keeps no
            // reference to either service.
            Messenger.Default.Unregister(_workspaceTokenMessageListenerService);
            _workspaceTokenMessageListenerService = null;

            Messenger.Default.Unregister(_workspaceMessageListenerService);
            _workspaceMessageListenerService = null;
        }

        #endregion
    }
}
