/*
 * Edits one user record inside the users list-maintenance screen. Each time RecordToEdit changes,
 * new records get default flags, existing ones get masked password text, and the group dropdown is
 * set from the record's group id. Picking a group writes its id and name back into the record.
 * SaveChanges refuses duplicate names, fills an empty password with a hash of the empty string,
 * and then writes the record. Password changes and viewing the group's rules go through separate
 * dialogs.
 */
using System;
using System.ComponentModel;
using System.Linq;
using AgileObjects.AgileMapper;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Login;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.Settings;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Notifications;
using prironor.Shared.Results;
using prironor.Enum;
using prironor.DataAccess.Services;
using prironor.Shared.Helpers;
using prironor.Shared.Messages;
using prironor.Shared.Services;
using prironor.Mvvm.Messenging;

namespace prironor.Client.Common.ViewModels.Frame
{
    public class UsersChildViewModel : MtListMaintChildViewModel<UserSecDto>
    {
        private BindingList<SecurityGroupDto> _securityGroupList;
        private SecurityGroupDto _selectedSecurityGroup;
        /// <summary>
        /// False only while an admin is editing their own record; see RecordToEditChanged.
        /// </summary>
        private bool _isNormalUser = true;
        private string _passwordMaskDisplayText = string.Empty;

        public UsersChildViewModel(VmServicePkg svcPkg) : base(svcPkg)
        {
        }

        public bool IsNormalUser { get => _isNormalUser; set => SetValue(ref _isNormalUser, value); }
        public BindingList<SecurityGroupDto> SecurityGroupList { get => _securityGroupList; set => SetValue(ref _securityGroupList, value); }
        public SecurityGroupDto SelectedSecurityGroup {
            get => _selectedSecurityGroup;
            set
            {
                // Runs on every assignment. A non-null group copies its id and name into the
                // record; a null one leaves the record's group unchanged.
                SetValue(ref _selectedSecurityGroup, value);
                if (RecordToEdit != null && value != null)
                {
                    RecordToEdit.SecGroupId = value.SecurityGroupId;
                    RecordToEdit.SecurityGroupName = value.GroupName;
                }
                RaisePropertyChanged("IsSecurityGroupDisplayEnabled");
            }
        }
        /// <summary>
        /// With no record loaded, the comparison is null and counts as false; any group id above
        /// zero enables the display.
        /// </summary>
        public bool IsSecurityGroupDisplayEnabled => RecordToEdit?.SecGroupId > 0;
        public string PasswordMaskDisplayText { get => _passwordMaskDisplayText; set => SetValue(ref _passwordMaskDisplayText, value); }

        protected override IResult OnInitialize(object[] args)
        {
            OnRecordToEditChanged += (b, e) =>
            {
                RecordToEditChanged();
            };
            SetupLists();
            SetListSelections();
            return new Ok();
        }
        public override bool SaveChanges()
        {
            if (!IsSaveAllowed) return false;

            // Duplicates are not allowed here: a clash blocks the save with a notice instead of
            // asking the user.
            if (!CheckForDuplicate(false)) return false;

            // An active user cannot stay hidden.
            if (RecordToEdit.IsActive && RecordToEdit.IsHidden) RecordToEdit.IsHidden = false;

            // A user saved without a password gets the hash of an empty string, so the stored
            // value is never empty.
            if (string.IsNullOrEmpty(RecordToEdit.Userpass))
                RecordToEdit.Userpass = PasswordHashingService.CreateHash(SecureStringService.ConvertToSecureString(string.Empty));

            RecordToEdit.UpdatedDate = DateTime.Now;

            var result = DataSvc.Update(RecordToEdit);
            if (result.IsError)
            {
                ExceptionSvc.HandleErrorResult(result);
                return false;
            }

            // After a save, the password is shown only as masked text.
            PasswordMaskDisplayText = "(Encrypted)";
            IsEditMode = false;
            NotifySaveComplete();
            return true;
        }
        protected override IResult SetupLists()
        {
            try
            {
                SecurityGroupList = DataSvc.GetCollection<SecurityGroupDto>();
            }
            catch (Exception e)
            {
                return new DbError(e);
            }
            return new Ok();
        }
        protected override void SetListSelections()
        {
            // The record's group id is looked up in the group list to set the dropdown, and the
            // setter then writes the id and name back into the record.
            if (RecordToEdit != null)
                SelectedSecurityGroup = DropDownSvc.GetSystemListRecordOrDefault(RecordToEdit.SecGroupId, SecurityGroupList);
        }
        public void ChangePassword()
        {
            var parms = new ViewDataTDto<UserSecDto>(RecordToEdit, ChangePasswordMode.Normal);
            ViewSvc.OpenDialogWithParm("ChangePasswordView", parms, ParentForm);
        }
        public void ShowSecurityGroup()
        {
            if (SelectedSecurityGroup == null) return;

            // Passes the record's group id to the display dialog.
            var parms = new ViewDataTDto<int>(RecordToEdit.SecGroupId);
            ViewSvc.OpenDialogWithParm("SecurityGroupDisplayView", parms, ParentForm);
        }
        private void RecordToEditChanged()
        {
            Reset();

            if (RecordToEdit == null) return;

            // Id 0 marks a record not yet saved. It starts active, visible, logged out and with an
            // empty password box.
            if (RecordToEdit.UserSecId == 0)
            {
                RecordToEdit.UpdatedDate = DateTime.Now;
                RecordToEdit.IsLoggedIn = false;
                RecordToEdit.IsActive = true;
                RecordToEdit.IsHidden = false;
                RecordToEdit.CreatedDate = DateTime.Now;
                IsNormalUser = true;
                PasswordMaskDisplayText = string.Empty;
            }
            else
            {
                if (DataSvc.CurrentUserIsAdmin && (RecordToEdit.UserSecId == DataSvc.CurrentUserId))
                    IsNormalUser = false;       // Admin user can't change their own record
                else
                    IsNormalUser = true;

                PasswordMaskDisplayText = "(Encrypted)";

            }

            SetListSelections();
            // Marked clean last, so the defaults and selections set above do not count as user
            // edits.
            RecordToEdit.SetClean();
        }
        protected virtual bool CheckForDuplicate(bool isDupeAllowed = true)
        {
            // A record with the same display value but a different data value is a duplicate; the
            // edited record never matches itself because its data value is equal.
            var dupe = RecordList.FirstOrDefault(p => (p.DisplayValueProperty == RecordToEdit.DisplayValueProperty) && (p.DataValueProperty != RecordToEdit.DataValueProperty));
            if (dupe != null)
            {
                // When duplicates are allowed, the user decides whether to save anyway.
                if (isDupeAllowed)
                    return InputSvc.SaveDuplicate();

                Messenger.Default.Send(new NotificationSaveFailureRecordAlreadyExists("record"));
                return false;
            }
            return true;
        }

    }
}
