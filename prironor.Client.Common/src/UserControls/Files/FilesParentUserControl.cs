/*
 * List side of the Files tab. InitializeStart takes only a workspace data container and rejects
 * any workspace type other than member, group or activity. It then builds a FilesParentViewModel
 * with the blob service and hands it to the base class. SetupButtons maps the workspace type to
 * add, edit and delete security keys for the button bar and wires the Open File button. That
 * button's Enabled is bound in InitializeDataBindings. Because SourceVm is typed as the interface,
 * members specific to FilesParentViewModel are reached through a type test.
 */
using prironor.Client.Common.ViewModels.Files;
using prironor.Enum;
using prironor.Mef;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Settings;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;
using System.ComponentModel.Composition;

namespace prironor.Client.Common.UserControls.Files
{
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class FilesParentUserControl : MtListMaintParentUserControl
    {

        #region Fields

        /// <summary>
        /// Copied from the data container in InitializeStart and read later by SetupButtons, so it
        /// must be set before SetupButtons runs.
        /// </summary>
        private WorkspaceTypeEnum _workspaceType;

        #endregion

        #region Constructors

        public FilesParentUserControl()
        {
            InitializeComponent();
            
            SetTransparentBackground();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Assigned only in InitializeStart. Before that it is null.
        /// </summary>
        private IListMaintParentViewModel<FileRelDto> SourceVm { get; set; }

        #endregion

        #region Methods Overridden

        /// <summary>
        /// The only argument accepted is the workspace data container. Only member, group and
        /// activity records are accepted (the record windows' Files tabs), because SetupButtons
        /// has security keys for just these three.
        /// </summary>
        protected override IResult InitializeStart(object[] args)
        {
            if (!CheckArgs(args, typeof(IWorkspaceDataContainer)))
                return new AppErrorInvalidArg(this.GetType().Name, "Invalid parameter.");

            var dataContainer = (IWorkspaceDataContainer)args[0];
            var blobService = MefService.GetExportedValue<IBlobService>();
            
            // Read before the view model is created, so an unsupported workspace returns early
            // without building anything.
            _workspaceType = dataContainer.WorkspaceType;

            // This check has to stay in step with the switch in SetupButtons. A workspace let
            // through here without a case there would keep SecurityKey.NONE for add, edit and
            // delete.
            if ((_workspaceType != WorkspaceTypeEnum.Member)
                && (_workspaceType != WorkspaceTypeEnum.Group)
                && (_workspaceType != WorkspaceTypeEnum.Activity))
            {
                return new AppErrorInvalidArg(this.GetType().Name, "Unsupported workspace.");
            }

            // Always a FilesParentViewModel, which is why the type tests in InitializeDataBindings
            // and the Open File handler succeed once this line has run.
            SourceVm = new FilesParentViewModel(this.VmSvcPkg, dataContainer, blobService);
            var result = SourceVm.Initialize(this);

            if (result.IsError)
            {
                return result;
            }

            // Reached only after Initialize succeeds. An error result leaves the base class
            // without a source view model.
            SetSourceViewModel(SourceVm);
            WindowTitle = MenuTextEnum.Files.Text;

            SetupButtons();

            // The grid sort is applied last, after the view model and buttons are in place.
            gvList.SetSort<FileRelDto>();
            return result;
        }

        protected override IResult InitializeDataBindings()
        {
            // If InitializeStart has not reached the assignment, SourceVm is null, the test fails,
            // and Ok is returned with no binding.
            if (SourceVm is FilesParentViewModel vm)
            {
                // The property name is passed as a string literal rather than through nameof.
                BindingService.Set(btnOpenFile, "Enabled",
                    vm, () => vm.IsOpenFileEnabled);
            }
            return new Ok();
        }

        #endregion

        #region Methods Private

        private void SetupButtons()
        {

            // NONE is the fallback for any workspace the switch does not cover. InitializeStart
            // returns before this point for every workspace other than the three cases.
            SecurityKey addSecurityKey = SecurityKey.NONE;
            SecurityKey editSecurityKey = SecurityKey.NONE;
            SecurityKey deleteSecurityKey = SecurityKey.NONE;
            // For example, an Activity workspace gets ADD_ACT_FILE, CHG_ACT_FILE and DEL_ACT_FILE.
            switch (_workspaceType)
            {
                case WorkspaceTypeEnum.Member:
                {
                    addSecurityKey = SecurityKey.ADD_MEM_FILE;
                    editSecurityKey = SecurityKey.CHG_MEM_FILE;
                    deleteSecurityKey = SecurityKey.DEL_MEM_FILE;
                    break;
                }
                case WorkspaceTypeEnum.Group:
                {
                    addSecurityKey = SecurityKey.ADD_GROUP_FILE;
                    editSecurityKey = SecurityKey.CHG_GROUP_FILE;
                    deleteSecurityKey = SecurityKey.DEL_GROUP_FILE;
                    break;
                }
                case WorkspaceTypeEnum.Activity:
                {
                    addSecurityKey = SecurityKey.ADD_ACT_FILE;
                    editSecurityKey = SecurityKey.CHG_ACT_FILE;
                    deleteSecurityKey = SecurityKey.DEL_ACT_FILE;
                    break;
                }
            }

            // All three actions are always shown. Access depends only on the security keys chosen
            // above.
            var buttonBarSettings = new ListMaintButtonBarSettingsDto()
            {
                AllowAdd = true,
                AllowEdit = true,
                AllowDelete = true,
                AddSecurityKeyword = addSecurityKey,
                EditSecurityKeyword = editSecurityKey,
                DeleteSecurityKeyword = deleteSecurityKey,
            };

            this.SetVisibleButtons(buttonBarSettings);
            // Opening goes through the view model's OpenSelectedFile. Whether the button is
            // clickable is governed by the IsOpenFileEnabled binding.
            btnOpenFile.ClickSecure += (b, e) =>
            {
                if (SourceVm is FilesParentViewModel vm)
                {
                    vm.OpenSelectedFile();
                }
            };
        }

        #endregion

    }
}
