/*
 * Sets up a list-maintenance screen for the persons linked to a member as friends or family.
 * InitializeStart takes a MemberDataContainer, builds a MemberFriendFamilyParentViewModel from it
 * and VmSvcPkg, and initializes that view model with this control before binding it. Only after
 * that succeeds are the window title, button bar and PersonDto grid sort applied. The add, edit,
 * delete and copy buttons are each enabled and tied to a security key.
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

namespace prironor.Client.Members.UserControls
{
    public class MemberFriendFamilyParentUserControl : MtListMaintParentUserControl
    {
        public MemberFriendFamilyParentUserControl()
        {
            InitializeComponent();
        }

        // INITIALIZE
        protected override IResult InitializeStart(params object[] args)
        {
            // When CheckArgs rejects args, this returns an invalid-argument error naming this
            // control, so the cast of args[0] below runs only on accepted input.
            if (!CheckArgs(args, typeof(MemberDataContainer)))
                return new AppErrorInvalidArg(GetType().Name);
            var container = (MemberDataContainer)args[0];
            SourceVm = new MemberFriendFamilyParentViewModel(VmSvcPkg, container);
            var result = SourceVm.Initialize(this);
            // On failure the error is returned before SetSourceViewModel, so no view model is
            // bound, the title stays unset and the buttons stay unconfigured.
            if (result.IsError)
                return result;
            SetSourceViewModel(SourceVm);
            WindowTitle = MenuTextEnum.MemberPersons.Text;
            SetupButtons();
            gvList.SetSort<PersonDto>();
            // Hands back the view model's own successful result rather than a new one.
            return result;
        }

        // FIELDS
        private System.ComponentModel.IContainer components;
        private IListMaintParentViewModel<PersonDto> SourceVm { get; set; }

        // METHODS
        private void SetupButtons()
        {
            const bool allowCopy = true;
            // Copy reuses the Add security key rather than having a key of its own.
            var settings = new ListMaintButtonBarSettingsDto
            {
                AllowAdd = true,
                AddSecurityKeyword = SecurityKey.MemberFriendFamilyParentAddAllowed,
                AllowEdit = true,
                EditSecurityKeyword = SecurityKey.MemberFriendFamilyParentEditAllowed,
                AllowDelete = true,
                DeleteSecurityKeyword = SecurityKey.MemberFriendFamilyParentDeleteAllowed,
                AllowCopy = allowCopy,
                CopySecurityKeyword = SecurityKey.MemberFriendFamilyParentAddAllowed,
            };
            SetVisibleButtons(settings);
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on explicit disposal, then always defers to the
            // base control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        }
    }
}
