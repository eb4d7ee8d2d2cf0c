/*
 * Shows a license entry strip where the user pastes a license block, then installs it or dismisses
 * the strip. InitializeStart gets the current LicenseDto from the MEF service and builds a
 * LicenseEntryViewModel from it. That view model supplies the title, notice, result text,
 * background colour and dismiss caption through bindings, and it receives the button clicks. The
 * bindings and the validation rule use SourceVm, so they rely on InitializeStart having created
 * it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using prironor.Enum;
using prironor.Client.Common.ViewModels.Frame;
using prironor.Mef;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Login;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Client.Common.UserControls.Frame
{
    public partial class LicenseEntryUserControl : MtUserControlBase
    {
        public LicenseEntryUserControl()
        {
            InitializeComponent();
        }

        #region ---------- Properties ----------------

        /// <summary>
        /// Assigned in InitializeStart and null before that, so bindings and click handlers must
        /// not run earlier.
        /// </summary>
        private LicenseEntryViewModel SourceVm { get; set; }

        #endregion

        #region ---------- Overrides to manage layout and bindings ----------------

        protected override IResult InitializeStart(object[] args)
        {
            // get the license from the mef service
            var license = MefService.GetExportedValue<LicenseDto>();

            SourceVm = new LicenseEntryViewModel(VmSvcPkg, license);

            // If the view model's setup reports an error, that result is returned at once and
            // docking, text box settings and accept/cancel buttons are left unset.
            var results = SourceVm.Initialize(this);
            if (results.IsError)
            {
                return results;
            }

            Dock = DockStyle.Top;

            // Lets Enter and Tab be typed into the multiline license box, so the accept button set
            // below does not catch Enter there.
            tbLicense.AcceptsReturn = true;
            tbLicense.AcceptsTab = true;

            SetAcceptButton(btnInstall);
            SetCancelButton(btnDismiss);

            return results;
        }

        protected override IResult InitializeDataBindings()
        {
            BindingService.Set(this, nameof(BackColor), SourceVm, () => SourceVm.BackgroundColor, DataSourceUpdateMode.OnPropertyChanged);
            BindingService.Set(lblLicenseNotice, nameof(lblLicenseNotice.Text), SourceVm, () => SourceVm.NoticeText, DataSourceUpdateMode.OnPropertyChanged);
            BindingService.Set(lblTitle, nameof(lblTitle.Text), SourceVm, () => SourceVm.TitleText, DataSourceUpdateMode.OnPropertyChanged);

            // OnPropertyChanged pushes each edit of the box into LicenseText, so the view model
            // already holds the pasted text when Install is clicked.
            BindingService.Set(tbLicense, nameof(tbLicense.Text), SourceVm, () => SourceVm.LicenseText, DataSourceUpdateMode.OnPropertyChanged);

            BindingService.Set(lblResult, nameof(lblResult.Visible), SourceVm, () => SourceVm.InstallResultTextVisible, DataSourceUpdateMode.OnPropertyChanged);
            BindingService.Set(lblResult, nameof(lblResult.Text), SourceVm, () => SourceVm.InstallResultText, DataSourceUpdateMode.OnPropertyChanged);

            BindingService.Set(btnDismiss, nameof(btnDismiss.Text), SourceVm, () => SourceVm.DismissButtonText, DataSourceUpdateMode.OnPropertyChanged);

            btnInstall.Click += BtnInstall_Click;
            btnDismiss.Click += (s, e) =>
            {
                SourceVm.Dismiss();
            };

            return new Ok();
        }

        protected override IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            var rule = new ValidationRule
            {
                TargetControl = tbLicense,
                ErrorMessage = "Please enter a value.",
                ValidationTest = () =>
                {
                    // Fails only while the control is active; an inactive control passes even with
                    // an empty box.
                    if (IsActive && string.IsNullOrEmpty(tbLicense.Text))
                    {
                        return false;
                    }
                    return true;
                },
            };
            rules.Add(rule);

            return new Ok();
        }
        #endregion

        #region ---------- Button Handlers ----------------
        private void BtnInstall_Click(object sender, EventArgs e)
        {
            // A Ctrl+click makes isControlKeyDown true and passes false to InstallLicense; a plain
            // click passes true.
            var isControlKeyDown = (ModifierKeys & Keys.Control) == Keys.Control;
            var autoDismissDuringTesting = !isControlKeyDown;

            SourceVm.InstallLicense(autoDismissDuringTesting);
        }
        #endregion

    }
}
