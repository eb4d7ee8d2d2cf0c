/*
 * Lists the saved views of a workspace so one can be maintained or applied. InitializeStart
 * expects the view data, initializes the parent view model and sets the title and buttons.
 * LoadSelectedView writes the selected view into that same view data object, sends a load message
 * keyed by the workspace type, and closes the host form.
 */
using prironor.Client.Common.ViewModels.Workspace;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Settings;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Messages;
using prironor.Shared.Results;
using prironor.Mvvm.Messenging;

namespace prironor.Client.Common.UserControls.Workspace
{
    public partial class ViewListParentUserControl : MtListMaintParentUserControl
    {
        private ViewDataViewMaintDto _viewData;
        #region Constructor and Initialization

        public ViewListParentUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
        }

        private IListMaintParentViewModel<ViewDto> SourceVm { get; set; }

        protected override IResult InitializeStart(object[] args)
        {
            if (CheckArgs(args, new[] { typeof(ViewDataViewMaintDto) }) == false)
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");

            }

            _viewData = (ViewDataViewMaintDto)args[0];
            SourceVm = new ViewListParentViewModel(VmSvcPkg, _viewData);
            var initializeResult = SourceVm.Initialize(this);
            if (initializeResult.IsError) { return initializeResult; }

            SetSourceViewModel(SourceVm);
            WindowTitle = MenuTextEnum.Views.Text;

            SetupButtons();

            return initializeResult;
        }

        #endregion

        public ViewDto GetSelectedView() => SourceVm.SelectedRecord;

        public void LoadSelectedView(bool runQuery)
        {
            var view = GetSelectedView();
            // With no selection nothing is sent and the form stays open.
            if (view == null) { return; }

            _viewData.ViewToApply = view;
            // A query run is requested but the view has no auto query: the request is logged and
            // downgraded, so runQuery true with QueryId 0 sends the message with false.
            if (runQuery && view.QueryId == 0)
            {
                Log.Info($"There is no Auto Query associated with the \"{view.ViewName}\" view to run.");
                runQuery = false;
            }
            // The workspace type is passed as the send token together with the view and the final
            // run flag.
            Messenger.Default.Send(new WorkspaceListLoadViewMessage(_viewData.ViewToApply, runQuery), _viewData.WorkspaceType);
            ParentForm?.Close();
        }

        private void SetupButtons()
        {
            // Add, edit, copy and delete are enabled; move is not set here.
            var buttonSettings = new ListMaintButtonBarSettingsDto
            {
	            AllowAdd = true,
	            AllowEdit = true,
	            AllowCopy = true,
	            AllowDelete = true
            };
            SetVisibleButtons(buttonSettings);
        }
    }
}
