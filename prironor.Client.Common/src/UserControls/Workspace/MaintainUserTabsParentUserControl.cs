/*
 * List panel of user tabs ("Pages") for one workspace type. InitializeStart takes the workspace
 * type and an input service, builds the parent view model for that type, and registers it with the
 * base list control. It then locks the grid's column order and sorting, and limits the button bar
 * to Edit and Move. ResetTabs asks the user to confirm and then passes the reset to the view
 * model.
 */
using prironor.Client.Common.ViewModels.Workspace;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Settings;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;

namespace prironor.Client.Common.UserControls.Workspace
{
    public partial class MaintainUserTabsParentUserControl : MtListMaintParentUserControl
    {
        private WorkspaceTypeEnum _workspaceType;
        /// <summary>
        /// Stays unset until InitializeStart accepts its arguments; ResetTabs needs it for the
        /// confirmation prompt.
        /// </summary>
        private IInputService _inputSvc;

        //// constructors

        public MaintainUserTabsParentUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
        }

        //// Properties

        private IListMaintParentViewModel<UserTabDto> SourceVm { get; set; }

        //// Methods

        protected override IResult InitializeStart(object[] args)
        {
            if (!CheckArgs(args, new[] { typeof(WorkspaceTypeEnum), typeof(IInputService) }))
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");

            _workspaceType = (WorkspaceTypeEnum)args[0];
            _inputSvc = (IInputService)args[1];

            SourceVm = new MaintainUserTabsParentViewModel(VmSvcPkg, _workspaceType);

            var result = SourceVm.Initialize(this);
            if (result.IsError)
                return result;

            SetSourceViewModel(SourceVm);
            // This title is also passed to the reset confirmation prompt in ResetTabs.
            WindowTitle = "Pages";
            this.SetupGrid();
            this.SetupButtons();

            return result;
        }

        public void ResetTabs()
        {
            // The reset runs only when the prompt returns true. The cast works because
            // InitializeStart always creates the concrete parent view model.
            if (_inputSvc.ResetListToDefaults(WindowTitle))
                ((MaintainUserTabsParentViewModel)SourceVm).ResetTabs();
        }

        /// <summary>
        /// Rows keep the view model's order; users can reorder them only with the Move button.
        /// </summary>
        private void SetupGrid()
        {
            this.gvList.AllowColumnReorder = false;
            this.gvList.EnableSorting = false;
        }

        private void SetupButtons()
        {
            // Tabs cannot be added, deleted or copied here, only edited and moved.
            var buttonSettings = new ListMaintButtonBarSettingsDto
            {
                AllowAdd = false,
                AllowEdit = true,
                AllowDelete = false,
                AllowCopy = false,
                AllowMove = true
            };
            this.SetVisibleButtons(buttonSettings);
        }
    }
}
