/*
 * Runs the login panel by building a LoginViewModel from a LoginDto argument and a LicenseDto
 * taken from the MEF container, then binding the designer's controls to it. InitializeStart
 * creates SourceVm, and every other method here reads it, so they only work once InitializeStart
 * has succeeded. Clicks on the log in, cancel, edit-profile and forgot-password controls are all
 * forwarded to view model methods. Two validation rules check that a user name has been typed and
 * a database profile has been picked.
 */
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.Login;
using prironor.Shared.Interfaces.Exceptions;
using System;

using System.Windows.Forms;
using System.Collections.Generic;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Client.Common.ViewModels.Frame;
using prironor.Shared.Services;
using prironor.Shared.Results;
using prironor.Mef;
using prironor.Resources;

namespace prironor.Client.Common.UserControls.Frame
{
    public partial class LoginUserControl : MtUserControlBase
    {
        public LoginUserControl()
        {
            InitializeComponent();

            SetTransparentBackground();
        }

        /// <summary>
        /// Stays null until InitializeStart gets past its argument check.
        /// </summary>
        LoginViewModel SourceVm { get; set; }

        protected override IResult InitializeStart(params object[] args)
        {
            // If CheckArgs does not accept args as a LoginDto, an error result is returned and no
            // view model is built.
            if (!CheckArgs(args, typeof(LoginDto)))
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            LoginDto loginDto = (LoginDto)args[0];
            LicenseDto licenseDto = MefService.GetExportedValue<LicenseDto>();

            SourceVm = new LoginViewModel(VmSvcPkg, licenseDto, loginDto);

            // On failure this returns early, so SourceVm is already set but the profile event,
            // accept and cancel buttons, button handlers and tooltips are never set up.
            IResult result = SourceVm.Initialize(this);
            if (result.IsError) { return result; }

            SourceVm.OnProfileModified += SourceVm_OnProfileModified;

            this.SetAcceptButton(btnLogin);
            this.SetCancelButton(btnCancel);

            SetupButtons();
            SetupTooltips();

            return result;
        }

        protected override IResult InitializeEnd()
        {
            // AutoLoginOrShowLast always runs first. Only when it returns false and a user name is
            // already filled in does focus move to the password box.
            if (!SourceVm.AutoLoginOrShowLast() &&
                !string.IsNullOrEmpty(tbUserName.Text))
            {
                tbPassword.Select();
            }

            return new Ok();
        }

        protected override IResult InitializeDataBindings()
        {
            BindingService.SetOneWay(lblForgotPassword, "Visible", SourceVm, () => SourceVm.IsForgotPasswordLinkVisible);

            BindingService.SetOneWay(lblVersionInfo, "Text", SourceVm, () => SourceVm.VersionText);
            BindingService.SetOneWay(lblCustomVersion, "Text", SourceVm, () => SourceVm.CustomVersionText);

            // Pushes every keystroke into the view model, so Login reads the current text even
            // while the box still has focus.
            BindingService.Set(tbUserName, "Text", SourceVm, () => SourceVm.UserName, updateMode: DataSourceUpdateMode.OnPropertyChanged, allowFormatting: true);

            BindingService.Set(tbPassword, "Text", SourceVm, () => SourceVm.Password, updateMode: DataSourceUpdateMode.OnPropertyChanged, allowFormatting: true);

            BindingService.SetOneWay(pbLogo, "Image", SourceVm, () => SourceVm.Logo);
            BindingService.SetOneWay(lblStatusText, "Text", SourceVm, () => SourceVm.StatusText);

            BindingService.Set(ddDatabase, "DataSource", SourceVm, () => SourceVm.DatabaseProfileList, updateMode: DataSourceUpdateMode.OnPropertyChanged, allowFormatting: true);
            // Each profile shows its ProfileDropdown text, and the chosen item is written back to
            // SelectedDatabaseProfile.
            ddDatabase.DisplayMember = nameof(DatabaseProfileDto.ProfileDropdown);
            BindingService.Set(ddDatabase, "SelectedValue", SourceVm, () => SourceVm.SelectedDatabaseProfile, updateMode: DataSourceUpdateMode.OnPropertyChanged, allowFormatting: true);
            // Replaces the designer's "Database" placeholder.
            ddDatabase.NullText = "Choose...";

            BindingService.SetOneWay(btnEditProfile, "Visible", SourceVm, () => SourceVm.IsModifyProfileVisible);

            btnLogin.Click += (b, e) => SourceVm.Login();
            btnCancel.Click += (b, e) => SourceVm.Cancel();

            return new Ok();
        }

        protected override IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            // Fails only on null or empty text, so a user name made only of spaces passes.
            ValidationRule rule = new ValidationRule()
            {
                TargetControl = tbUserName,
                ErrorMessage = "Please enter a value.",
                ValidationTest = () => { return !string.IsNullOrEmpty(tbUserName.Text); }
            };
            rules.Add(rule);

            // Fails whenever nothing is selected, which includes right after
            // SourceVm_OnProfileModified clears the selection.
            rule = new ValidationRule()
            {
                TargetControl = ddDatabase,
                ErrorMessage = "Please select a value.",
                ValidationTest = () => { return ddDatabase.SelectedItem != null; }
            };
            rules.Add(rule);

            return new Ok();
        }

        void SetupButtons()
        {
            // Replaces the image loaded from resources in the designer.
            btnEditProfile.Image = Images.MenuEdit20;
            btnEditProfile.ToolTipText = "Modify remote database profile...";
            btnEditProfile.Click += (b, e) => SourceVm.ModifyDatabaseProfile();

            lblForgotPassword.Click += (b, e) => SourceVm.SendForgotPasswordEmail();
        }

        /// <summary>
        /// After a profile has been edited, clears both the text and the selection (index -1), so
        /// the user has to pick a profile again before validation passes.
        /// </summary>
        private void SourceVm_OnProfileModified(object sender, EventArgs e)
        {
            ddDatabase.Text = null;
            ddDatabase.SelectedIndex = -1;
        }

        private void SetupTooltips()
        {
            tbUserName.ToolTipText = "Your user name for logging in to the selected database.\nThe default administrator user name is \"mtadmin\".\nSee Help for for more information about the mtadmin user.";
            tbPassword.ToolTipText = "The password, if applicable, for the specified username.\nThe default password for the \"mtadmin\" user is \"password\" and should be changed as soon as possible after installation.";
            ddDatabase.ToolTipText = "The database to log in to.\nThe user name and password must exist and be active on the database in order to log in.";

            // Read from SourceVm, so this relies on SetupTooltips running after the view model
            // exists, as InitializeStart does.
            lblVersionInfo.ToolTipText = SourceVm.FullVersionToolTipText;
            lblForgotPassword.ToolTipText = "Reset password.";
        }
    }
}
