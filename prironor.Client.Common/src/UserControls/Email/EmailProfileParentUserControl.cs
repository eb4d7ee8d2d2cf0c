/*
 * Hosts the email profile list-maintenance screen. It builds an EmailProfileParentViewModel from
 * the service package, initializes it against this control, and hands it to the base control. Two
 * view-model events are relayed as messenger messages: a notification when a global profile is not
 * editable, and the changed profile DTOs.
 */
using System.ComponentModel.Composition;

using prironor.Client.Common.ViewModels.Email;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Email;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Messages;
using prironor.Shared.Notifications;

namespace prironor.Client.Common.UserControls.Email
{
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class EmailProfileParentUserControl : MtListMaintParentUserControl
    {
        #region Private Properties

        private IListMaintParentViewModel<EmailProfileDto> SourceVm { get; set; }

        #endregion

        #region Constructor

        public EmailProfileParentUserControl()
        {
            InitializeComponent();

            SetTransparentBackground();

            // Only one grid row can be selected at a time.
            gvList.MultiSelect = false;
        }

        #endregion

        #region Base Overrides

        protected override IResult InitializeStart(object[] args)
        {
            SourceVm = new EmailProfileParentViewModel(VmSvcPkg);
            var result = SourceVm.Initialize(this);
            // An error from Initialize returns straight away, before the view model is set or any
            // handler is attached.
            if (result.IsError)
            {
                return result;
            }

            SetSourceViewModel(SourceVm);

            // display notification if attempting to edit or delete an unauthorized global profile
            if (SourceVm is EmailProfileParentViewModel vm)
            {
                vm.OnGlobalProfileNotEditable += (b,e) => {
                    Messenger.Default.Send(
                        new NotificationOkMessage("A global email profile cannot be edited or deleted by anyone but an administrator or the user who created it.")
                    );
                };
                vm.OnChangesMade += (sender, dtos) => {
                    Messenger.Default.Send(new EmailProfilesChangedMessage(dtos));
                };
            }

            WindowTitle = "Email Profiles";
            SetupButtons();

            gvList.SetSort<EmailProfileDto>();

            // Reaching here means result holds the non-error value from Initialize.
            return result;
        }

        private void SetupButtons()
        {
            var maintBtnsData = new Shared.DTOs.Settings.ListMaintButtonBarSettingsDto()
            {
                AllowAdd = true,
                AllowEdit = true,
                AllowDelete = true
            };
            SetVisibleButtons(maintBtnsData);
        }

        #endregion
    }
}
