/*
 * Lets the user pick one flag from a list and hands the choice to a ToggleFlagViewModel built from
 * the workspace list and workspace type passed in. InitializeStart unpacks a
 * ViewDataTDto<List<WorkspaceListDto>> and the button bar, reads the workspace type from the DTO's
 * own Args, creates and initializes the view model, then hooks its edit-mode event to the bar.
 * InitializeDataBindings binds the flag list and selection and drives the Save button from
 * IsDirty. SaveChanges validates first, and CancelChanges defers to the view model.
 */
using prironor.Client.Common.ViewModels.Workspace;
using prironor.Shared.Base;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Services;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using prironor.Enum;

namespace prironor.Client.Common.UserControls.Workspace
{
    [Export]
    public partial class ToggleFlagUserControl : MtUserControlBase
    {
        private Shared.UserControls.SaveCloseUserControl _buttonBar;
        private WorkspaceTypeEnum _workspaceType;

        public ToggleFlagUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
        }

        private ToggleFlagViewModel SourceVm { get; set; }

        protected override IResult InitializeStart(object[] args)
        {
            if (!CheckArgs(args, new[] { typeof(ViewDataTDto<List<WorkspaceListDto>>), typeof(Shared.UserControls.SaveCloseUserControl) }))
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }
            var args0 = ((ViewDataTDto<List<WorkspaceListDto>>) args[0]);
            _buttonBar = (Shared.UserControls.SaveCloseUserControl) args[1];

            // The workspace type travels inside the DTO's Args, not as a top-level argument; its
            // first entry must be a WorkspaceTypeEnum.
            if (!CheckArgs(args0.Args, new[] { typeof(WorkspaceTypeEnum) }))
            {
                return new AppErrorInvalidArg(Name, nameof(WorkspaceTypeEnum));
            }
            _workspaceType = (WorkspaceTypeEnum) args0.Args[0];
            SourceVm = new ToggleFlagViewModel(VmSvcPkg, args0.Value, _workspaceType);
            var result = SourceVm.Initialize(this);
            // If view-model initialization fails, the error is returned and SetupButtons is
            // skipped, so the edit-mode handler is never attached.
            if (result.IsError)
            {
                return result;
            }

            SetupButtons();

            return new Ok();
        }      
        
        protected override IResult InitializeDataBindings()
        {
            BindingService.Set(ddFlag, "DataSource", SourceVm, (() => SourceVm.FlagList));
            ddFlag.DisplayMember = "DisplayValueProperty";
            BindingService.Set(ddFlag, "SelectedValue",
                SourceVm, (() => SourceVm.SelectedFlag));

            BindingService.SetOneWay(_buttonBar.SaveButton, "Enabled", SourceVm, (() => SourceVm.IsDirty));

            return new Ok();
        }

        public override bool SaveChanges()
        {
            if (!ValidateChildren())
            {
                return false;
            }
            return SourceVm.SaveChanges();
        }

        public override void CancelChanges()
        {
            SourceVm.CancelChanges();
        }

        /// <summary>
        /// Each call adds another handler, and it is called once per InitializeStart; the handler
        /// passes the dirty flag so the bar can change its cancel button text.
        /// </summary>
        private void SetupButtons()
        {
            SourceVm.OnEditModeChanged += (sender, isDirty) => { _buttonBar.SetListMaintCancelText(isDirty); };
        }

    }
}
