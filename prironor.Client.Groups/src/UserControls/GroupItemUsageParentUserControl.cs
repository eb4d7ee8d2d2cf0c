/*
 * A Windows Forms list-maintenance control for group item usage records (GroupItemUsageDto).
 * Initialization expects a GroupDataContainer as its first argument. It builds a
 * GroupItemUsageParentViewModel from that container and the inherited VmSvcPkg, then initializes
 * the view model with this control. If that succeeds, it registers the view model as the control's
 * source, sets the window title, configures the button bar and enables grid sorting. An invalid
 * argument or a failed view-model initialization is returned at once, and none of the later setup
 * runs.
 */
using System.ComponentModel;
using System.Windows.Forms;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Group;
using prironor.Shared.DTOs.Settings;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Client.Groups.Services;
using prironor.Client.Groups.ViewModels;
using prironor.Shared.Results;


namespace prironor.Client.Groups.UserControls
{
    public class GroupItemUsageParentUserControl : MtListMaintParentUserControl
    {
        #region Constructor

        public GroupItemUsageParentUserControl():base()
        {
            InitializeComponent();
        }

        #endregion Constructor



        #region Properties

        private IListMaintParentViewModel<GroupItemUsageDto> SourceVm { get; set; }

        #endregion Properties


        #region Initialization

        protected override IResult InitializeStart(params object[] args)
        {
            if (!CheckArgs(args, typeof(GroupDataContainer)))
            {
                // Returned when CheckArgs rejects the arguments, before any cast of args[0].
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }
            
            var gdInfo = (GroupDataContainer)args[0];
            SourceVm = new GroupItemUsageParentViewModel(VmSvcPkg, gdInfo);

            IResult result = SourceVm.Initialize(this);
            if (result.IsError)
            {
                // SourceVm is already assigned at this point, but it is never passed to
                // SetSourceViewModel.
                return result;
            }

            SetSourceViewModel(SourceVm, true);
            WindowTitle = MenuTextEnum.GroupItems.Text;
            SetupButtons();
            gvList.SetSort<GroupItemUsageDto>();

            return result;
        }

        /// <summary>
        /// Add, edit and delete each have their own security key, while copy reuses the add-items
        /// key.
        /// </summary>
        private void SetupButtons()
        {
            var buttonBarSettings = new ListMaintButtonBarSettingsDto
            {
                AllowAdd = true,
                AllowEdit = true,
                AllowDelete = true,
                AllowCopy = true,

                AddSecurityKeyword = SecurityKey.ADD_GROUP_ITEMS,
                EditSecurityKeyword = SecurityKey.CHG_GROUP_ITEMS,
                DeleteSecurityKeyword = SecurityKey.DEL_GROUP_ITEMS,

                CopySecurityKeyword = SecurityKey.ADD_GROUP_ITEMS
            };

            SetVisibleButtons(buttonBarSettings);
        }

        #endregion Initialization


        #region Dispose

        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit dispose, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Dispose

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.None;
        }

        #endregion
    }
}
