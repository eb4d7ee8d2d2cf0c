/*
 * Drives a password change for one user record, either as a setup step or as a change the user
 * starts. The constructor builds a fresh PasswordDto and wires its matched event to revalidate the
 * parent control. OnInitialize must run before SaveChanges, because it captures the stored hash
 * that VerifyCurrentPassword checks the typed current password against. SaveChanges hashes the
 * confirmed password into UserData, and only UserDriven mode writes it to the database here; in
 * other modes the changed UserData is left for the caller.
 */
using prironor.DataAccess.Services;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Database;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Login;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Notifications;
using prironor.Shared.Results;
using prironor.Shared.Services;
using System;

namespace prironor.Client.Common.ViewModels.Frame
{
    public class ChangePasswordViewModel : MtViewModelBase
    {
        private string _currentHashedPassword;
        private string _currentPassword = string.Empty;
        private readonly ChangePasswordMode _passwordMode;
        private bool _usePassword = true;

        /// <summary>
        /// A public field that CreatePasswordDto replaces with a new instance, so anything still
        /// holding the old reference keeps seeing the old object after CancelChanges.
        /// </summary>
        public PasswordDto PasswordData;

        public ChangePasswordViewModel(VmServicePkg svcPkg, UserSecDto userSecDto, ChangePasswordMode passwordMode) : base(svcPkg)
        {
            CreatePasswordDto();
            UserData = userSecDto;
            _passwordMode = passwordMode;
        }

        public UserSecDto UserData { get; }

        public string CurrentPassword
        {
            get => _currentPassword;
            set => SetValue(ref _currentPassword, value, false, nameof(CurrentPassword));
        }

        public bool UsePassword
        {
            get => _usePassword;

            set
            {
                SetValue(ref _usePassword, value, false, nameof(UsePassword));

                // Turning the password off stores empty strings, revalidates ParentControl and
                // marks the data dirty. Turning it on resets both fields to null and marks the
                // data clean, without revalidating.
                if (!value)
                {
                    PasswordData.Password = string.Empty;
                    PasswordData.ConfirmPassword = string.Empty;

                    ParentControl.ValidateChildren();
                    PasswordData.SetDirty();
                    return;
                }

                PasswordData.Password = null;
                PasswordData.ConfirmPassword = null;

                PasswordData.SetClean();
            }
        }

        protected override IResult OnInitialize(object[] args)
        {
            // Snapshot of the stored hash, taken before SaveChanges overwrites UserData.Userpass,
            // so verification always compares against the original value.
            _currentHashedPassword = UserData.Userpass;

            return new Ok();
        }

        public bool VerifyCurrentPassword()
        {
            // Setup mode has no existing password to confirm, so the check always passes.
            if (_passwordMode == ChangePasswordMode.Setup)
            {
                return true;
            }

            return PasswordHashingService.ValidatePassword(CurrentPassword, _currentHashedPassword);
        }

        public bool SaveChanges()
        {
            if (!VerifyCurrentPassword())
            {
                return false;
            }

            if (!PasswordData.IsPasswordsMatch)
            {
                return false;
            }

            // Reached only after IsPasswordsMatch, so hashing ConfirmPassword stands for the new
            // password the user entered.
            var iNewHashed = PasswordHashingService.CreateHash(PasswordData.ConfirmPassword.ConvertToSecureString());

            UserData.Userpass = iNewHashed;
            UserData.UpdatedDate = DateTime.Now;

            // Only UserDriven mode saves and shows the notice. UserData has already been changed
            // in memory at this point, even if the update then fails.
            if (_passwordMode == ChangePasswordMode.UserDriven)
            {
                var iResult = DataSvc.Update(UserData);
                if (iResult.IsError)
                {
                    ExceptionSvc.HandleErrorResult(iResult);
                    return false;
                }

                prironor.Mvvm.Messenging.Messenger.Default.Send(new NotificationOkMessage("The password has been changed. The new password will be required for the next login."));
            }

            return true;
        }

        public void CancelChanges()
        {
            CreatePasswordDto();
        }

        private void CreatePasswordDto()
        {
            PasswordData = new PasswordDto();
            // Removing the handler before adding it keeps it attached exactly once to this new
            // instance.
            PasswordData.OnPasswordHasValueAndMatched -= PasswordData_OnPasswordHasValueAndMatched;
            PasswordData.OnPasswordHasValueAndMatched += PasswordData_OnPasswordHasValueAndMatched;
        }

        private void PasswordData_OnPasswordHasValueAndMatched(object sender, EventArgs e)
        {
            ParentControl.ValidateChildren();
        }
    }
}
