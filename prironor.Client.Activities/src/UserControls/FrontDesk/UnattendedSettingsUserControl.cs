/*
 * Edits the unattended front desk settings: operating mode, scan terminator, two toggles, the
 * attendee messages and an exit password with its confirmation. InitializeStart reads the settings
 * DTO and the caller's save/close bar from its arguments and wraps the DTO in a view model.
 * InitializeDataBindings then binds each editor to the view model's Settings and enables the bar's
 * Save button only while those settings are dirty. Saving checks that the two passwords match
 * before handing off to the view model, and cancelling goes straight to it.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using prironor.Client.Activities.ViewModels.FrontDesk;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.Activities.FrontDesk;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Services;
using prironor.Shared.UserControls;

namespace prironor.Client.Activities.UserControls.FrontDesk
{
    /// <summary>
    /// Options of the unattended front desk: operating mode, scan handling, the messages shown to
    /// attendees and the password that ends unattended mode.
    /// </summary>
    public class UnattendedSettingsUserControl : MtUserControlBase
    {
        /// <summary>
        /// The caller supplies this save/close bar, and it is kept so the Save button's Enabled can
        /// be bound to the settings' dirty flag.
        /// </summary>
        private SaveCloseUserControl _buttonBar;

        public UnattendedSettingsUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
        }

        private UnattendedSettingsViewModel SourceVm { get; set; }

        protected override IResult InitializeStart(object[] args)
        {
            // The settings view data must come first and the save/close bar second, and the casts
            // below depend on this check passing.
            if (!CheckArgs(args, typeof(ViewDataTDto<UnattendedModeSettingsDto>), typeof(SaveCloseUserControl)))
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");

            var viewData = (ViewDataTDto<UnattendedModeSettingsDto>)args[0];
            _buttonBar = (SaveCloseUserControl)args[1];

            SourceVm = new UnattendedSettingsViewModel(VmSvcPkg, viewData.Value);
            return SourceVm.Initialize(this);
        }

        protected override IResult InitializeDataBindings()
        {
            // This uses SourceVm and _buttonBar, so InitializeStart must have set both first.
            var dto = SourceVm.Settings;

            // Display and value members are set before DataSource so the list shows with them from
            // the start; the selected value is then bound to the DTO's id.
            ddOperatingMode.DisplayMember = nameof(UnattendedOperatingModeDto.DisplayValueProperty);
            ddOperatingMode.ValueMember = nameof(UnattendedOperatingModeDto.DataValueProperty);
            ddOperatingMode.DataSource = SourceVm.OperatingModeList;
            // OnPropertyChanged pushes each edit into the DTO at once rather than on validation,
            // which keeps IsDirty, and with it the Save button, current while the user types.
            BindingService.Set(ddOperatingMode, "SelectedValue", dto, () => dto.OperatingModeId, DataSourceUpdateMode.OnPropertyChanged, true);
            ddTerminatorKey.DisplayMember = nameof(UnattendedTerminatorKeyDto.DisplayValueProperty);
            ddTerminatorKey.ValueMember = nameof(UnattendedTerminatorKeyDto.DataValueProperty);
            ddTerminatorKey.DataSource = SourceVm.TerminatorKeyList;
            BindingService.Set(ddTerminatorKey, "SelectedValue", dto, () => dto.TerminatorKeyId, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(tgStopOnError, "Value", dto, () => dto.IsStopOnErrorOrNotFound, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(tgLogNotFound, "Value", dto, () => dto.IsLogNotFound, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(tbWelcome, "Text", dto, () => dto.WelcomeMessage, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(tbWaiting, "Text", dto, () => dto.WaitingMessage, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(tgActivitySelection, "Value", dto, () => dto.IsActivitySelectionAllowed, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(tbActivitySelection, "Text", dto, () => dto.ActivitySelectionMessage, DataSourceUpdateMode.OnPropertyChanged, true);
            // The prompt text box is enabled only while activity selection is allowed.
            BindingService.SetOneWay(tbActivitySelection, "Enabled", dto, () => dto.IsActivitySelectionAllowed);
            BindingService.Set(tbPassword, "Text", dto, () => dto.Password, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(tbConfirmPassword, "Text", dto, () => dto.ConfirmPassword, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.SetOneWay(_buttonBar.SaveButton, "Enabled", dto, () => dto.IsDirty);
            return new Ok();
        }

        protected override IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            // The mismatch message is attached to the confirmation box, and IsPasswordValid is
            // read again each time the rule runs.
            rules.Add(new ValidationRule
            {
                TargetControl = tbConfirmPassword,
                ErrorMessage = "The password and its confirmation do not match.",
                ValidationTest = () => SourceVm.IsPasswordValid
            });
            return new Ok();
        }

        public override bool SaveChanges()
        {
            // The && short-circuits, so the view model saves only after ValidateChildren succeeds;
            // a failed validation returns false with nothing saved.
            return ValidateChildren() && SourceVm.SaveChanges();
        }

        public override void CancelChanges()
        {
            SourceVm.CancelChanges();
        }

        #region Component Designer generated code

        private IContainer components;
        private MtLabel lblOperatingMode;
        private MtComboBox ddOperatingMode;
        private MtLabel lblTerminatorKey;
        private MtComboBox ddTerminatorKey;
        private MtLabel lblStopOnError;
        private MtToggle tgStopOnError;
        private MtLabel lblLogNotFound;
        private MtToggle tgLogNotFound;
        private MtLabel lblWelcome;
        private MtTextBoxControl tbWelcome;
        private MtLabel lblWaiting;
        private MtTextBoxControl tbWaiting;
        private MtLabel lblActivitySelection;
        private MtToggle tgActivitySelection;
        private MtLabel lblActivitySelectionText;
        private MtTextBoxControl tbActivitySelection;
        private MtLabel lblPassword;
        private MtTextBoxControl tbPassword;
        private MtLabel lblConfirmPassword;
        private MtTextBoxControl tbConfirmPassword;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            lblOperatingMode = new MtLabel();
            ddOperatingMode = new MtComboBox();
            lblTerminatorKey = new MtLabel();
            ddTerminatorKey = new MtComboBox();
            lblStopOnError = new MtLabel();
            tgStopOnError = new MtToggle();
            lblLogNotFound = new MtLabel();
            tgLogNotFound = new MtToggle();
            lblWelcome = new MtLabel();
            tbWelcome = new MtTextBoxControl();
            lblWaiting = new MtLabel();
            tbWaiting = new MtTextBoxControl();
            lblActivitySelection = new MtLabel();
            tgActivitySelection = new MtToggle();
            lblActivitySelectionText = new MtLabel();
            tbActivitySelection = new MtTextBoxControl();
            lblPassword = new MtLabel();
            tbPassword = new MtTextBoxControl();
            lblConfirmPassword = new MtLabel();
            tbConfirmPassword = new MtTextBoxControl();
            SuspendLayout();
            SetRow(lblOperatingMode, ddOperatingMode, "ddOperatingMode", "Operating Mode", 8, 0, 200);
            SetRow(lblTerminatorKey, ddTerminatorKey, "ddTerminatorKey", "Scan Ends With", 34, 1, 200);
            SetRow(lblStopOnError, tgStopOnError, "tgStopOnError", "Stop on Error", 60, 2, 50);
            SetRow(lblLogNotFound, tgLogNotFound, "tgLogNotFound", "Log Not Found", 86, 3, 50);
            SetRow(lblWelcome, tbWelcome, "tbWelcome", "Welcome Message", 112, 4, 340);
            SetRow(lblWaiting, tbWaiting, "tbWaiting", "Waiting Message", 138, 5, 340);
            SetRow(lblActivitySelection, tgActivitySelection, "tgActivitySelection", "Choose Activity", 164, 6, 50);
            SetRow(lblActivitySelectionText, tbActivitySelection, "tbActivitySelection", "Activity Prompt", 190, 7, 340);
            SetRow(lblPassword, tbPassword, "tbPassword", "Exit Password", 216, 8, 200);
            SetRow(lblConfirmPassword, tbConfirmPassword, "tbConfirmPassword", "Confirm Password", 242, 9, 200);
            tbPassword.UseSystemPasswordChar = true;
            tbConfirmPassword.UseSystemPasswordChar = true;
            foreach (var toggle in new[] { tgStopOnError, tgLogNotFound, tgActivitySelection })
            {
                toggle.OffText = "NO";
                toggle.OnText = "YES";
            }
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.None;
            Controls.AddRange(new Control[]
            {
                lblOperatingMode, ddOperatingMode, lblTerminatorKey, ddTerminatorKey, lblStopOnError, tgStopOnError,
                lblLogNotFound, tgLogNotFound, lblWelcome, tbWelcome, lblWaiting, tbWaiting, lblActivitySelection,
                tgActivitySelection, lblActivitySelectionText, tbActivitySelection, lblPassword, tbPassword,
                lblConfirmPassword, tbConfirmPassword
            });
            Name = "UnattendedSettingsUserControl";
            Size = new Size(535, 355);
            ResumeLayout(false);
        }

        /// <summary>
        /// Lays out one row: the label sits at x=4, 130 wide and right-aligned, and the editor at
        /// x=140 with the given width, both 20 high at the given top. Callers space rows 26 apart
        /// (8, 34, 60 and so on). The label's name drops the editor's two-letter prefix, so
        /// "ddOperatingMode" gives "lblOperatingMode", and valueName must have at least two
        /// characters.
        /// </summary>
        private static void SetRow(MtLabel label, Control value, string valueName, string text, int top, int tabIndex, int width)
        {
            label.AutoSize = false;
            label.Location = new Point(4, top);
            label.Name = "lbl" + valueName.Substring(2);
            label.Size = new Size(130, 20);
            label.Text = text;
            label.TextAlignment = ContentAlignment.MiddleRight;
            value.Location = new Point(140, top);
            value.Name = valueName;
            value.Size = new Size(width, 20);
            value.TabIndex = tabIndex;
        }

        #endregion
    }
}
