/*
 * Sets up a list-maintenance screen for member to-do items. InitializeStart takes a
 * MemberDataContainer as its first argument and builds a MemberToDoParentViewModel from it. It
 * initializes that view model against this control. Only if that succeeds does it bind the view
 * model, set the window title, configure the add, edit, delete and copy buttons, and enable
 * sorting on the grid.
 */
using prironor.Client.Members.Services;
using prironor.Client.Members.ViewModels;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Members;
using prironor.Shared.DTOs.Settings;
using prironor.Shared.Extensions;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using System.ComponentModel;

namespace prironor.Client.Members.UserControls
{
    public class MemberToDoParentUserControl : MtListMaintParentUserControl
    {
        public MemberToDoParentUserControl()
        {
            InitializeComponent();
        }

        #region "view model"

        private IListMaintParentViewModel<MemberToDoDto> SourceVm { get; set; }

        #endregion

        #region "methods"

        /// <summary>
        /// Returns an invalid-argument error when the arguments fail the check for a
        /// MemberDataContainer, or the view model's error if its initialization fails; otherwise
        /// returns the view model's Initialize result.
        /// </summary>
        protected override IResult InitializeStart(params object[] args)
        {
            if (!CheckArgs(args, typeof(MemberDataContainer)))
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");

            var container = (MemberDataContainer)args[0];

            SourceVm = new MemberToDoParentViewModel(VmSvcPkg, container);
            var result = SourceVm.Initialize(this);
            // Returning here leaves the control unbound, with no title, buttons or sort set.
            if (result.IsError)
                return result;

            SetSourceViewModel(SourceVm, true);

            WindowTitle = MenuTextEnum.MemberItems.Text;

            SetupButtons();

            gvList.SetSort<MemberToDoDto>();

            return result;
        }

        private void SetupButtons()
        {
            // Copying is gated by the same security key as adding.
            var settings = new ListMaintButtonBarSettingsDto
            {
                AllowAdd = true,
                AllowEdit = true,
                AllowDelete = true,
                AllowCopy = true,
                AddSecurityKeyword = SecurityKey.MemberToDoAdd,
                EditSecurityKeyword = SecurityKey.MemberToDoEdit,
                DeleteSecurityKeyword = SecurityKey.MemberToDoDelete,
                CopySecurityKeyword = SecurityKey.MemberToDoAdd
            };

            SetVisibleButtons(settings);
        }

        #endregion

        #region "component"

        /// <summary>
        /// Releases the designer components only on explicit disposal, then lets the base class
        /// dispose its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private IContainer components = null;

        /// <summary>
        /// The container created here is what Dispose later releases.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        }

        #endregion 
    }
}
