/*
 * List view of a group's memberships. InitializeStart takes a GroupDataContainer and fetches the
 * remote record service through MEF. It then builds the parent view model and registers it with
 * the base control, sets the window title, configures the add/edit/delete buttons and the grid's
 * context menu, and sorts the grid. An "Open Member" menu item is added only for users allowed to
 * view members, and the menu opens only when exactly one row is selected.
 */
using System.Windows.Forms;
using prironor.Client.Groups.Services;
using prironor.Client.Groups.ViewModels;
using prironor.Enum;
using prironor.Mef;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Group;
using prironor.Shared.DTOs.Settings;
using prironor.Shared.Extensions;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using Telerik.WinControls.UI;

namespace prironor.Client.Groups.UserControls
{
    public partial class GroupMembershipParentUserControl : MtListMaintParentUserControl
    {
        public GroupMembershipParentUserControl()
        {
            InitializeComponent();
        }

        #region Private Properties

        private IListMaintParentViewModel<GroupMembershipDto> SourceVm { get; set; }

        #endregion

        #region MtListMaintParentUserControl

        protected override IResult InitializeStart(params object[] args)
        {
            // args[0] must be a GroupDataContainer, and the cast below relies on this check.
            if (!CheckArgs(args, new[] { typeof(GroupDataContainer)}))
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            var data = (GroupDataContainer)args[0];
            var remoteRecordSvc = MefService.GetExportedValue<IRemoteRecordService>();

            SourceVm = new GroupMembershipParentViewModel(VmSvcPkg, data, remoteRecordSvc);

            var result = SourceVm.Initialize(this);
            // On failure, setup stops before the view model is registered or any buttons or menu
            // are set up.
            if (result.IsError) 
            {
                return result;
            }

            SetSourceViewModel(SourceVm, true);
            WindowTitle = MenuTextEnum.GroupMembership.Text;

            SetupButtons();
            SetupContextMenu();

            gvList.SetSort<GroupMembershipDto>();

            return result;
        }

        private void SetupButtons()
        {
            // Copy is disabled. Add, edit and delete each use their own security key.
            var buttonSettings = new ListMaintButtonBarSettingsDto
            {
                AllowAdd = true,
                AllowEdit = true,
                AllowDelete = true,
                AllowCopy = false,
                AddSecurityKeyword = SecurityKey.GroupMembershipAddEdit,
                EditSecurityKeyword = SecurityKey.CHG_GROUP_MEMBERS,
                DeleteSecurityKeyword = SecurityKey.GroupMembershipDelete
            };

            SetVisibleButtons(buttonSettings);
        }

        private void SetupContextMenu()
        {
            // Without MemberView permission, neither the menu item nor the DropDownOpening handler
            // is attached.
            if (!SecuritySvc.CheckAllowed(SecurityKey.MemberView, false))
            {
                return;
            }

            var item = new RadMenuItem("Open Member") { IsChecked = false };
            // The cast is valid because SourceVm is always created as a
            // GroupMembershipParentViewModel in InitializeStart.
            item.Click += (e, s) =>
            {
                if (gvList.IsOneRowSelected)
                {
                    ((GroupMembershipParentViewModel)SourceVm).OpenSelectedMember();
                }
            };
            gvList.GetContextMenu().Items.Add(item);

            gvList.ActivateContextMenu();
            gvList.GetContextMenu().DropDownOpening += DropDownOpening;
        }

        private void DropDownOpening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancelling the opening keeps the menu hidden when zero or several rows are selected,
            // so "Open Member" always acts on one row.
            if (!gvList.IsOneRowSelected)
            {
                e.Cancel = true;
            }
        }

        #endregion MtListMaintParentUserControl
    }
}
