namespace prironor.Client.Common.UserControls.Frame
{
    using prironor.Client.Common.ViewModels.Frame;
    using prironor.Enum;
    using prironor.Shared.Base;
    using prironor.Shared.DTOs.Login;
    using prironor.Shared.DTOs.ViewData;
    using prironor.Shared.Interfaces.Exceptions;
    using prironor.Shared.Results;
    using prironor.Shared.Services;
    using System.Collections.Generic;
    using System.Windows.Forms;

    /// <summary>
    /// ChangePasswordUserControl
    /// </summary>
    public partial class ChangePasswordUserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ChangePasswordUserControl"/> class.
        /// </summary>
        public ChangePasswordUserControl()
        {
            this.InitializeComponent();
            this.SetTransparentBackground();
        }

        #region Private Properties

        /// <summary>
        /// Gets or sets the Source ViewModel
        /// </summary>
        private ChangePasswordViewModel SourceVm { get; set; }

        #endregion

        #region MtUserControlBase Override Methods

        /// <summary>
        /// Required developer override to manually create columns.
        /// </summary>
        /// <param name="args">Parameters sent in when the control was created</param>
        /// <returns>IResult</returns>
        protected override IResult InitializeStart(object[] args)
        {
            // The casts below read args by position: args[0] must be the Save/Close bar and
            // args[1] the user data. On a mismatch the error is returned before any view model
            // exists, and _buttonBar stays unset.
            if (!this.CheckArgs(args, new System.Type[] { typeof(prironor.Shared.UserControls.SaveCloseUserControl), typeof(ViewDataTDto<UserSecDto>) }))
            {
                return new AppErrorInvalidArg(this.GetType().Name, "Invalid parameter.");
            }
            this._buttonBar = (prironor.Shared.UserControls.SaveCloseUserControl)args[0];
            ViewDataTDto<UserSecDto> viewData = (ViewDataTDto<UserSecDto>)args[1];

            // instantiate ViewModel
            this.SourceVm = new ChangePasswordViewModel(this.VmSvcPkg, viewData.Value, ChangePasswordMode.Update);

            // initialize the viewmodel
            IResult result = this.SourceVm.Initialize(this);

            // setup buttons based on methodology
            this.SetupButtons();

            // Buttons are set up even when view model initialization fails, and that result is
            // passed back unchanged.
            return result;
        }

        /// <summary>
        /// Required developer override.  Setup all Data Bindings in this method.
        /// </summary>
        /// <returns>IResult</returns>
        protected override IResult InitializeDataBindings()
        {
            // setup the binding between the control and viewmodel (ex: lblDescription, "Text", SourceVm, () => SourceVm.Description)
            BindingService.SetOneWay(this._buttonBar.SaveButton, "Enabled", this.SourceVm.PasswordData, () => this.SourceVm.PasswordData.IsDirty);

            // Current Password Binding
            BindingService.Set(this.tbCurrentPassword, "Text", this.SourceVm, () => this.SourceVm.CurrentPassword, DataSourceUpdateMode.OnPropertyChanged, true);

            // Use Password Binding
            BindingService.Set(this.tgUsePassword, "Value", this.SourceVm, () => this.SourceVm.UsePassword, DataSourceUpdateMode.OnPropertyChanged, true);

            // New Password Binding
            BindingService.SetOneWay(this.tbPassword, "Enabled", this.SourceVm, () => this.SourceVm.UsePassword);
            // Both new-password boxes write into PasswordData on every change. That object also
            // drives the Save button through IsDirty and the match icon through
            // IsPasswordHasValueAndMatched. Their Enabled state follows UsePassword one way only.
            BindingService.Set(this.tbPassword, "Text", this.SourceVm.PasswordData, () => this.SourceVm.PasswordData.Password, DataSourceUpdateMode.OnPropertyChanged, true);

            BindingService.SetOneWay(this.tbConfirmPassword, "Enabled", this.SourceVm, () => this.SourceVm.UsePassword);
            BindingService.Set(this.tbConfirmPassword, "Text", this.SourceVm.PasswordData, () => this.SourceVm.PasswordData.ConfirmPassword, DataSourceUpdateMode.OnPropertyChanged, true);

            // Password Change Indicator
            BindingService.SetOneWay(this.imgNewPasswordMatch, "Visible", this.SourceVm.PasswordData, () => this.SourceVm.PasswordData.IsPasswordHasValueAndMatched);

            return new Ok();
        }

        /// <summary>
        /// Developer overridden SaveChanges method.
        /// <returns>bool</returns>
        /// </summary>
        public override bool SaveChanges()
        {
            // Nothing reaches the view model unless every child validates. A failed check and a
            // failed view model save both return false.
            if (this.ValidateChildren())
            {
                bool saved = this.SourceVm.SaveChanges();
                if (!saved)
                {
                    return false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Developer overridden CancelChanges method.
        /// </summary>
        public override void CancelChanges()
        {
            this.SourceVm.CancelChanges();
        }

        /// <summary>
        /// send initial validation rules from here, one at a time. send FALSE to cancel
        /// </summary>
        /// <returns>IResult</returns>
        protected override IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            // create validation rule
            ValidationRule rule = new ValidationRule
            {
                TargetControl = this.tbCurrentPassword,
                ErrorMessage = "The current password is not valid.",
                ValidationTest = () =>
                {
                    // This rule has no UsePassword check, so the current password must verify even
                    // when passwords are being turned off.
                    if (!this.SourceVm.VerifyCurrentPassword())
                    {
                        return false;
                    }
                    return true;
                },
            };

            // add rule
            rules.Add(rule);

            rule = new ValidationRule
            {
                TargetControl = this.tbPassword,
                ErrorMessage = "Passwords do not match.",
                ValidationTest = () =>
                {
                    // With passwords turned off, whatever is typed in the new fields is not
                    // compared.
                    if (!this.SourceVm.UsePassword)
                    {
                        return true;
                    }
                    // Both boxes empty passes. If only one holds text, for example "abc" with an
                    // empty confirm box, the match test below decides.
                    if (!this.SourceVm.PasswordData.IsPasswordHasData && !this.SourceVm.PasswordData.IsConfirmPasswordHasData)
                    {
                        return true;
                    }
                    // A mismatch is reported on tbPassword even when the confirm box holds the
                    // differing value.
                    if (!this.SourceVm.PasswordData.IsPasswordsMatch)
                    {
                        return false;
                    }
                    return true;
                },
            };

            // add rule
            rules.Add(rule);

            // Rules are added in order: the current password check first, then the match check.
            return new Ok();
        }

        /// <summary>
        /// Control will call this method to set the cursor into this MtUserControl (ex: tbTranNbr.Select();)
        /// </summary>
        public override void SetInitialCursorPosition()
        {
            // Focus starts on the current password, the field the first rule checks.
            this.tbCurrentPassword.Focus();
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Set all the button attributes and events
        /// </summary>
        private void SetupButtons()
        {
            // new password match indicator
            this.imgNewPasswordMatch.Image = Resources.Images.IconSuccess16;
        }

        #endregion
    }
}
