/*
 * Lets a user's password be set from a user maintenance screen, with a confirm box and a YES/NO
 * toggle for whether a password is used at all. InitializeStart takes the caller's save/close bar
 * and the user's view data and builds a ChangePasswordViewModel in user-maintenance mode. The data
 * bindings then connect the controls to that view model, and the bindings and validation both read
 * the SourceVm created there. SaveChanges and CancelChanges hand the work to the view model.
 */
using prironor.Client.Common.ViewModels.Frame;
using prironor.Enum;
using prironor.Resources;
using prironor.Shared.Base;
using prironor.Shared.DTOs;
using prironor.Shared.DTOs.Login;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Helpers;
using prironor.Shared.Interfaces;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.UserControls;
using System.Drawing;
using System.Windows.Forms;
using prironor.Shared.Services;

namespace prironor.Client.Common.UserControls.Frame
{
    public partial class NewPasswordUserControl : MtUserControlBase
    {
        /// <summary>
        /// Save/close bar supplied by the caller; its SaveButton is enabled only while the view
        /// model's password data is dirty.
        /// </summary>
        private SaveCloseUserControl _buttonBar;

        public NewPasswordUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
        }

        private ChangePasswordViewModel SourceVm { get; set; }

        #region Procedures
        protected override IResult InitializeStart(object[] args)
        {
            // The casts below read args[0] as the button bar and args[1] as the user view data, so
            // the arguments must arrive in that order.
            if (!CheckArgs(args, new[] { typeof(SaveCloseUserControl), typeof(ViewDataTDto<UserSecDto>) }))
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            _buttonBar = (SaveCloseUserControl)args[0];
            var userViewData = (ViewDataTDto<UserSecDto>)args[1];

            SourceVm = new ChangePasswordViewModel(VmSvcPkg, userViewData.Value, ChangePasswordMode.UserMaintenance);
            // The view model's Initialize result is returned only after SetupButtons runs, so the
            // icon is set even when initialization reports an error.
            var res = SourceVm.Initialize(this);

            SetupButtons();

            return res;
        }

        protected override IResult InitializeDataBindings()
        {
            // Uses _buttonBar and SourceVm, so InitializeStart must have run first.
            BindingService.SetOneWay(_buttonBar.SaveButton, "Enabled", SourceVm.PasswordData, () => SourceVm.PasswordData.IsDirty);
            BindingService.Set(tbUserName, "Text", SourceVm.UserData, () => SourceVm.UserData.UserName, DataSourceUpdateMode.OnPropertyChanged);
            BindingService.Set(tgUsePassword, "Value", SourceVm, () => SourceVm.UsePassword, DataSourceUpdateMode.OnPropertyChanged);
            // Both password boxes are enabled only while UsePassword is true, and the toggle above
            // updates that property on each change.
            BindingService.SetOneWay(tbPassword, "Enabled", SourceVm, () => SourceVm.UsePassword);
            BindingService.Set(tbPassword, "Text", SourceVm.PasswordData, () => SourceVm.PasswordData.Password, DataSourceUpdateMode.OnPropertyChanged);
            BindingService.SetOneWay(tbConfirmPassword, "Enabled", SourceVm, () => SourceVm.UsePassword);
            BindingService.Set(tbConfirmPassword, "Text", SourceVm.PasswordData, () => SourceVm.PasswordData.ConfirmPassword, DataSourceUpdateMode.OnPropertyChanged);

            // The match icon shows only when the password has a value and both entries agree.
            BindingService.SetOneWay(imgNewPasswordMatch, "Visible", SourceVm.PasswordData, () => SourceVm.PasswordData.IsPasswordHasValueAndMatched);

            return new Ok();
        }

        public override bool SaveChanges()
        {
            // Returns false without asking the view model to save if any child control fails
            // validation.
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
        #endregion

        #region Validation
        protected override IResult InitializeValidation(ref System.Collections.Generic.List<ValidationRule> rules)
        {
            var vr = new ValidationRule
            {
                TargetControl = tbConfirmPassword,
                ErrorMessage = "Passwords do not match.",
                ValidationTest = () =>
                {
                    // The rule is checked only when either box holds data, so two empty boxes
                    // pass.
                    if (SourceVm.PasswordData.IsPasswordHasData || SourceVm.PasswordData.IsConfirmPasswordHasData)
                    {
                        if (!SourceVm.PasswordData.IsPasswordsMatch)
                        {
                            return false;
                        }
                    }

                    return true;
                }
            };

            rules.Add(vr);
            return new Ok();
        }
        #endregion

        public override void SetInitialCursorPosition()
        {
            tbPassword.Focus();
        }

        private void SetupButtons()
        {
            // Puts the success icon on the match indicator in place of the image the designer
            // loaded.
            imgNewPasswordMatch.Image = Images.IconSuccess16;
        }
    }
}
