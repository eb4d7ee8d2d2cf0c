/*
 * Lets the user enter a hosted database connection profile: a name, a folder, an IP address, a
 * port, and optional hosting-server credentials. InitializeStart chooses create or edit mode from
 * its arguments, builds a WelcomeHostedViewModel, and wires the handlers. InitializeDataBindings
 * and InitializeValidation read SourceVm and the controls, so they rely on InitializeStart having
 * created the view model first. In create mode the Create button calls the view model's RunTool.
 * In edit mode the host dialog's Save button follows IsDirty, and SaveChanges calls ModifyProfile.
 * The mode flag that InitializeStart sets also governs how the show-password checkbox behaves.
 */
using prironor.Client.Common.ViewModels.Frame;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.Login;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Services;
using prironor.Shared.UserControls;
using System.Collections.Generic;
using System.ComponentModel;
using System;
using System.Windows.Forms;

namespace prironor.Client.Common.UserControls.Frame
{
    /// <summary>
    /// Panel for creating or editing a hosted database connection profile. It works in one of two
    /// modes, chosen by the arguments passed to InitializeStart.
    /// </summary>
    public class WelcomeHostedUserControl : MtUserControlBase
    {
        /// <summary>
        /// This field is null in create mode and holds the host dialog's bar in edit mode.
        /// InitializeDataBindings checks it for null to decide whether to bind the Save button.
        /// </summary>
        private SaveCloseUserControl _buttonBar;

        /// <summary>
        /// True in create mode, false in edit mode. This decides whether showing the password first
        /// requires erasing it.
        /// </summary>
        private bool _persistPasswordOnShow;

        private IContainer components;
        private MtButton btnCreate;
        private MtTextBoxControl tbServerPassword;
        private MtTextBoxControl tbServerUserName;
        private MtLabel lblHostFolderName;
        private MtLabel lblHostPortNumber;
        private MtTextBoxControl tbProfileName;
        private MtLabel lblProfileName;
        private MtLabel lblHostIpAddress;
        private MtLabelTitle lblHostHint;
        private MtTextBoxControl tbFolderName;
        private MtTextBoxControl tbIpAddress;
        private MtSpinControl scPortNumber;
        private MtToggle tgHostingServer;
        private MtLabelTitle lblHostingServer;
        private MtCheckbox cbxShowPassword;

        /// <summary>
        /// InitializeComponent must run before anything touches the control fields, because it
        /// creates every one of them.
        /// </summary>
        public WelcomeHostedUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
        }

        /// <summary>
        /// A new view model replaces this one on each InitializeStart. Before the first call it is
        /// null, and the bindings, rules and handlers that dereference it would fail.
        /// </summary>
        private WelcomeHostedViewModel SourceVm { get; set; }

        protected override IResult InitializeStart(params object[] args)
        {
            // Reset on every initialize so that the create mode shows the button. Edit mode hides
            // it again below.
            btnCreate.Visible = true;  // default

            // The argument count selects the mode. One argument (a close callback) means create a
            // new profile with the Create button. Two arguments (an existing profile and the host
            // dialog's button bar) mean edit, saved through that bar.
            if (args.Length == 1)
            {
                // The single argument must be the close callback. Anything else returns an
                // invalid-argument error named after this control, and the view model is left
                // unset.
                if (!CheckArgs(args, typeof(Action<int, string>))) return new AppErrorInvalidArg(GetType().Name);

                var closeDlg = (Action<int, string>)args[0];
                // The callback is handed to the view model and is not called here.
                SourceVm = new WelcomeHostedViewModel(VmSvcPkg, closeDlg);

                // Removing the handler before adding it means repeated InitializeStart calls
                // attach it only once. Without this, one click would call RunTool once for each
                // initialize.
                btnCreate.Click -= BtnCreateOnClick;
                btnCreate.Click += BtnCreateOnClick;
                _persistPasswordOnShow = true;
            }
            else
            {
                // Any argument count other than one reaches this branch and is checked against the
                // profile and button-bar pair.
                if (!CheckArgs(args, typeof(DatabaseProfileDto), typeof(SaveCloseUserControl))) return new AppErrorInvalidArg(GetType().Name);

                var profileDto = (DatabaseProfileDto)args[0];
                _buttonBar = (SaveCloseUserControl)args[1];
                // The edit-mode view model starts from the existing profile rather than from a
                // callback.
                SourceVm = new WelcomeHostedViewModel(VmSvcPkg, profileDto);

                btnCreate.Visible = false;
                _persistPasswordOnShow = false;
            }

            // The view model must exist and initialize before the handlers and bindings that read
            // SourceVm. An error is returned as is and leaves setup unfinished.
            var result = SourceVm.Initialize(this);
            if (result.IsError) return result;

            // SetupButtons runs after the view model initializes, because the handler it attaches
            // uses SourceVm and _persistPasswordOnShow.
            SetupButtons();
            SetupTooltips();

            return new Ok();
        }

        public override void SetInitialCursorPosition()
        {
            // The profile name is the first field in tab order.
            tbProfileName.Focus();
        }

        /// <summary>
        /// Every binding dereferences SourceVm and SourceVm.HostingSettings, so this must run after
        /// InitializeStart has succeeded.
        /// </summary>
        protected override IResult InitializeDataBindings()
        {
            // The hint text comes from the view model's InfoText, not from the text set in
            // InitializeComponent.
            BindingService.SetOneWay(lblHostHint, "Text", SourceVm, () => SourceVm.InfoText);

            BindingService.Set(tbProfileName, "Text", SourceVm.HostingSettings, () => SourceVm.HostingSettings.ProfileName);
            BindingService.Set(tbFolderName, "Text", SourceVm.HostingSettings, () => SourceVm.HostingSettings.DatabaseFolderName);
            BindingService.Set(tbIpAddress, "Text", SourceVm.HostingSettings, () => SourceVm.HostingSettings.IpAddress);
            // The spin control's Value, not its Text, is bound to PortNumber.
            BindingService.Set(scPortNumber, "Value", SourceVm.HostingSettings, () => SourceVm.HostingSettings.PortNumber);

            // IsHostingServer drives both the toggle and the Enabled state of the two credential
            // boxes below.
            BindingService.Set(tgHostingServer, "Value", SourceVm, () => SourceVm.IsHostingServer);
            // Enabled follows the toggle one way only. The control never writes Enabled back to
            // the view model.
            BindingService.SetOneWay(tbServerUserName, "Enabled", SourceVm, () => SourceVm.IsHostingServer);
            // Text is bound whether or not the box is enabled, so a value entered earlier stays in
            // HostingSettings after the toggle is turned off.
            BindingService.Set(tbServerUserName, "Text", SourceVm.HostingSettings, () => SourceVm.HostingSettings.ServerUserName);
            BindingService.SetOneWay(tbServerPassword, "Enabled", SourceVm, () => SourceVm.IsHostingServer);
            BindingService.Set(tbServerPassword, "Text", SourceVm.HostingSettings, () => SourceVm.HostingSettings.ServerPassword);

            // tell calling dialog that there are changes so the settings get saved when appropriate
            if (_buttonBar != null)
            {
                // _buttonBar is set only in edit mode. There the host's Save button is enabled
                // exactly while the settings have unsaved changes.
                BindingService.SetOneWay(_buttonBar.SaveButton, "Enabled", SourceVm.HostingSettings, () => SourceVm.HostingSettings.IsDirty);
            }

            return new Ok();
        }

        /// <summary>
        /// Six rules are appended to the caller's list, one for each input. Each test reads the
        /// control's current value when it runs, not the view model.
        /// </summary>
        protected override IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            ValidationRule rule = new ValidationRule
            {
                TargetControl = tbProfileName,
                ErrorMessage = "Please enter a value.",
                ValidationTest = () =>
                {
                    // Only null or empty text fails. A value made only of spaces passes this
                    // check.
                    if (string.IsNullOrEmpty(tbProfileName.Text))
                        return false;
                    else
                        return true;
                }
            };
            rules.Add(rule);

            rule = new ValidationRule
            {
                TargetControl = tbFolderName,
                ErrorMessage = "Please enter a value.",
                ValidationTest = () =>
                {
                    // The folder name uses the same check as the profile name: only null or empty
                    // text fails.
                    if (string.IsNullOrEmpty(tbFolderName.Text))
                        return false;
                    else
                        return true;
                }
            };
            rules.Add(rule);

            rule = new ValidationRule
            {
                TargetControl = tbIpAddress,
                ErrorMessage = "Please enter a value.",
                ValidationTest = () =>
                {
                    // Only emptiness is checked here. Text in any format is accepted as the
                    // address.
                    if (string.IsNullOrEmpty(tbIpAddress.Text))
                        return false;
                    else
                        return true;
                }
            };
            rules.Add(rule);

            rule = new ValidationRule
            {
                TargetControl = scPortNumber,
                ErrorMessage = "Please enter a value.",
                ValidationTest = () =>
                {
                    // A port of 0 counts as not entered. The spin control allows 0 to 9999, so
                    // valid ports are 1 to 9999.
                    if (scPortNumber.Value == 0)
                        return false;
                    else
                        return true;
                }
            };
            rules.Add(rule);

            rule = new ValidationRule
            {
                TargetControl = tbServerUserName,
                ErrorMessage = "Please enter a value.",
                ValidationTest = () =>
                {
                    // The user name is required only while the hosting-server toggle is on. When
                    // it is off the box is disabled by binding and may stay empty.
                    if (tgHostingServer.Value && string.IsNullOrEmpty(tbServerUserName.Text))
                        return false;
                    else
                        return true;
                }
            };
            rules.Add(rule);

            rule = new ValidationRule
            {
                TargetControl = tbServerPassword,
                ErrorMessage = "Please enter a value.",
                ValidationTest = () =>
                {
                    // Same rule as the user name: the password is required only when the hosting
                    // server is used.
                    if (tgHostingServer.Value && string.IsNullOrEmpty(tbServerPassword.Text))
                        return false;
                    else
                        return true;
                }
            };
            rules.Add(rule);

            return new Ok();
        }

        /// <summary>
        /// Used in edit mode, when the host dialog saves. It reports whether the profile was
        /// modified.
        /// </summary>
        public override bool SaveChanges()
        {
            // The result of ModifyProfile is passed straight back to the host dialog.
            return SourceVm.ModifyProfile();
        }

        private void BtnCreateOnClick(object sender, EventArgs e)
        {
            // Create mode only, because the handler is attached only when a close callback is
            // given.
            SourceVm.RunTool();
        }

        private void SetupButtons()
        {
            // CheckStateChanged fires on both checking and unchecking, so this one handler
            // switches the masking in both directions.
            cbxShowPassword.CheckStateChanged += TgShowPassword_ValueChanged;
        }

        private void SetupTooltips()
        {
            // This tooltip is set in code rather than in InitializeComponent.
            tgHostingServer.ToolTipText = "Indicates the database resides on a dedicated hosting server, typically at Example Hosting Ltd";
        }

        /// <summary>
        /// Each branch ends by focusing the password box, so the user can type there at once.
        /// </summary>
        private void TgShowPassword_ValueChanged(object sender, EventArgs e)
        {
            if (cbxShowPassword.Checked)
            {
                // In edit mode the stored password is never revealed. The user must first confirm
                // that it will be erased, and only then does the box switch to plain text. In
                // create mode the box switches straight away, since any text there was just typed.
                if (!_persistPasswordOnShow)
                {
                    // The dialog must return true (OK) to go on. Any other answer reverts the
                    // checkbox.
                    if (!InputSvc.OkCancel("For security reasons, the existing password will be erased.", true))
                    {
                        // Setting Checked back to false raises this handler again. That run takes
                        // the else branch and re-masks the box, so the early return leaves the box
                        // masked.
                        cbxShowPassword.Checked = false;
                        return;
                    }

                    // The password is cleared only after the user agrees. Cancelling keeps both
                    // the stored value and the masking.
                    SourceVm.ClearPassword();
                }

                // With the mask off, the box shows its text. In edit mode that text has just been
                // cleared.
                tbServerPassword.UseSystemPasswordChar = false;
                tbServerPassword.Focus();
            }
            else
            {
                // This branch also runs when the cancel path above unchecks the box, so masking is
                // restored there too.
                tbServerPassword.UseSystemPasswordChar = true;
                tbServerPassword.Focus();
            }
        }

        /// <summary>
        /// The components container is disposed only when disposing is true, and the base class
        /// then disposes the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out all the controls. BeginInit and EndInit bracket the property setup,
        /// and layout stays suspended until the end. Tab order runs from profile name (0) through
        /// folder, IP, port, toggle, user name, password and show-password, to Create (8). The
        /// Create button, the credential boxes and the checkbox have CausesValidation false, so
        /// moving focus to them does not raise validation on the control being left.
        /// </summary>
        private void InitializeComponent()
        {
            btnCreate = new MtButton();
            tbServerPassword = new MtTextBoxControl();
            tbServerUserName = new MtTextBoxControl();
            lblHostFolderName = new MtLabel();
            lblHostPortNumber = new MtLabel();
            tbProfileName = new MtTextBoxControl();
            lblProfileName = new MtLabel();
            lblHostIpAddress = new MtLabel();
            lblHostHint = new MtLabelTitle();
            tbFolderName = new MtTextBoxControl();
            tbIpAddress = new MtTextBoxControl();
            scPortNumber = new MtSpinControl();
            tgHostingServer = new MtToggle();
            lblHostingServer = new MtLabelTitle();
            cbxShowPassword = new MtCheckbox();
            ((ISupportInitialize)btnCreate).BeginInit();
            ((ISupportInitialize)tbServerPassword).BeginInit();
            ((ISupportInitialize)tbServerUserName).BeginInit();
            ((ISupportInitialize)lblHostFolderName).BeginInit();
            ((ISupportInitialize)lblHostPortNumber).BeginInit();
            ((ISupportInitialize)tbProfileName).BeginInit();
            ((ISupportInitialize)lblProfileName).BeginInit();
            ((ISupportInitialize)lblHostIpAddress).BeginInit();
            ((ISupportInitialize)lblHostHint).BeginInit();
            ((ISupportInitialize)tbFolderName).BeginInit();
            ((ISupportInitialize)tbIpAddress).BeginInit();
            ((ISupportInitialize)scPortNumber).BeginInit();
            ((ISupportInitialize)tgHostingServer).BeginInit();
            ((ISupportInitialize)lblHostingServer).BeginInit();
            ((ISupportInitialize)cbxShowPassword).BeginInit();
            SuspendLayout();
            // 
            // btnCreate
            // 
            btnCreate.CausesValidation = false;
            btnCreate.Disabled = false;
            btnCreate.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            btnCreate.Hidden = false;
            btnCreate.Location = new System.Drawing.Point(448, 147);
            btnCreate.Name = "btnCreate";
            btnCreate.SecurityKeyword = prironor.Enum.SecurityKey.None;
            btnCreate.Size = new System.Drawing.Size(110, 24);
            btnCreate.TabIndex = 8;
            btnCreate.Text = "Create Profile";
            btnCreate.ThemeName = "ControlDefault";
            btnCreate.ToolTipText = "";
            // 
            // tbServerPassword
            // 
            tbServerPassword.CausesValidation = false;
            tbServerPassword.Disabled = false;
            tbServerPassword.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            tbServerPassword.IsReadOnlyMt = false;
            tbServerPassword.Location = new System.Drawing.Point(324, 95);
            tbServerPassword.MaxLength = 100;
            tbServerPassword.Name = "tbServerPassword";
            tbServerPassword.NullText = "Server Password";
            tbServerPassword.ShowNullText = true;
            tbServerPassword.Size = new System.Drawing.Size(234, 20);
            tbServerPassword.TabIndex = 6;
            tbServerPassword.ToolTipText = null;
            tbServerPassword.UseSystemPasswordChar = true;
            // 
            // tbServerUserName
            // 
            tbServerUserName.CausesValidation = false;
            tbServerUserName.Disabled = false;
            tbServerUserName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            tbServerUserName.IsReadOnlyMt = false;
            tbServerUserName.Location = new System.Drawing.Point(324, 69);
            tbServerUserName.MaxLength = 100;
            tbServerUserName.Name = "tbServerUserName";
            tbServerUserName.NullText = "Server User Name";
            tbServerUserName.ShowNullText = true;
            tbServerUserName.Size = new System.Drawing.Size(234, 20);
            tbServerUserName.TabIndex = 5;
            tbServerUserName.ToolTipText = null;
            // 
            // lblHostFolderName
            // 
            lblHostFolderName.AutoSize = false;
            lblHostFolderName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            lblHostFolderName.Location = new System.Drawing.Point(3, 69);
            lblHostFolderName.Name = "lblHostFolderName";
            lblHostFolderName.Size = new System.Drawing.Size(100, 20);
            lblHostFolderName.TabIndex = 55;
            lblHostFolderName.Text = "Folder Name";
            lblHostFolderName.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            lblHostFolderName.ThemeName = "ControlDefault";
            lblHostFolderName.ToolTipText = null;
            // 
            // lblHostPortNumber
            // 
            lblHostPortNumber.AutoSize = false;
            lblHostPortNumber.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            lblHostPortNumber.Location = new System.Drawing.Point(3, 121);
            lblHostPortNumber.Name = "lblHostPortNumber";
            lblHostPortNumber.Size = new System.Drawing.Size(100, 20);
            lblHostPortNumber.TabIndex = 53;
            lblHostPortNumber.Text = "Port Number";
            lblHostPortNumber.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            lblHostPortNumber.ThemeName = "ControlDefault";
            lblHostPortNumber.ToolTipText = null;
            // 
            // tbProfileName
            // 
            tbProfileName.Disabled = false;
            tbProfileName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            tbProfileName.IsReadOnlyMt = false;
            tbProfileName.Location = new System.Drawing.Point(109, 43);
            tbProfileName.MaxLength = 100;
            tbProfileName.Name = "tbProfileName";
            tbProfileName.ShowNullText = true;
            tbProfileName.Size = new System.Drawing.Size(183, 20);
            tbProfileName.TabIndex = 0;
            tbProfileName.ToolTipText = null;
            // 
            // lblProfileName
            // 
            lblProfileName.AutoSize = false;
            lblProfileName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            lblProfileName.Location = new System.Drawing.Point(3, 43);
            lblProfileName.Name = "lblProfileName";
            lblProfileName.Size = new System.Drawing.Size(100, 20);
            lblProfileName.TabIndex = 54;
            lblProfileName.Text = "Profile Name";
            lblProfileName.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            lblProfileName.ThemeName = "ControlDefault";
            lblProfileName.ToolTipText = null;
            // 
            // lblHostIpAddress
            // 
            lblHostIpAddress.AutoSize = false;
            lblHostIpAddress.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            lblHostIpAddress.Location = new System.Drawing.Point(3, 95);
            lblHostIpAddress.Name = "lblHostIpAddress";
            lblHostIpAddress.Size = new System.Drawing.Size(100, 20);
            lblHostIpAddress.TabIndex = 52;
            lblHostIpAddress.Text = "IP Address";
            lblHostIpAddress.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            lblHostIpAddress.ThemeName = "ControlDefault";
            lblHostIpAddress.ToolTipText = null;
            // 
            // lblHostHint
            // 
            lblHostHint.AutoSize = false;
            lblHostHint.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblHostHint.Location = new System.Drawing.Point(3, 3);
            lblHostHint.Name = "lblHostHint";
            lblHostHint.Size = new System.Drawing.Size(564, 20);
            lblHostHint.TabIndex = 51;
            lblHostHint.Text = "Choose this option if you need to connect to a hosted database on another server." +
        " ";
            lblHostHint.ThemeName = "ControlDefault";
            lblHostHint.ToolTipText = null;
            // 
            // tbFolderName
            // 
            tbFolderName.Disabled = false;
            tbFolderName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            tbFolderName.IsReadOnlyMt = false;
            tbFolderName.Location = new System.Drawing.Point(109, 69);
            tbFolderName.MaxLength = 100;
            tbFolderName.Name = "tbFolderName";
            tbFolderName.ShowNullText = true;
            tbFolderName.Size = new System.Drawing.Size(183, 20);
            tbFolderName.TabIndex = 1;
            tbFolderName.ToolTipText = null;
            // 
            // tbIpAddress
            // 
            tbIpAddress.Disabled = false;
            tbIpAddress.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            tbIpAddress.IsReadOnlyMt = false;
            tbIpAddress.Location = new System.Drawing.Point(109, 95);
            tbIpAddress.MaxLength = 100;
            tbIpAddress.Name = "tbIpAddress";
            tbIpAddress.ShowNullText = true;
            tbIpAddress.Size = new System.Drawing.Size(183, 20);
            tbIpAddress.TabIndex = 2;
            tbIpAddress.ToolTipText = null;
            // 
            // scPortNumber
            // 
            scPortNumber.AutoSize = false;
            scPortNumber.Disabled = false;
            scPortNumber.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            scPortNumber.Location = new System.Drawing.Point(109, 121);
            scPortNumber.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            scPortNumber.Name = "scPortNumber";
            scPortNumber.ShowUpDownButtons = false;
            scPortNumber.Size = new System.Drawing.Size(61, 20);
            scPortNumber.TabIndex = 3;
            scPortNumber.TextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            scPortNumber.ToolTipText = null;
            // 
            // tgHostingServer
            // 
            tgHostingServer.AllowAnimation = false;
            tgHostingServer.Disabled = false;
            tgHostingServer.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            tgHostingServer.Location = new System.Drawing.Point(508, 43);
            tgHostingServer.Name = "tgHostingServer";
            tgHostingServer.OffText = "NO";
            tgHostingServer.OnText = "YES";
            tgHostingServer.Size = new System.Drawing.Size(50, 20);
            tgHostingServer.SwitchElasticity = 0.2D;
            tgHostingServer.TabIndex = 4;
            tgHostingServer.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.Click;
            tgHostingServer.ToolTipText = null;
            tgHostingServer.Value = false;
            // 
            // lblHostingServer
            // 
            lblHostingServer.AutoSize = false;
            lblHostingServer.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblHostingServer.Location = new System.Drawing.Point(384, 43);
            lblHostingServer.Name = "lblHostingServer";
            lblHostingServer.Size = new System.Drawing.Size(118, 18);
            lblHostingServer.TabIndex = 61;
            lblHostingServer.Text = "Use Hosting Server";
            lblHostingServer.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            lblHostingServer.ThemeName = "ControlDefault";
            lblHostingServer.ToolTipText = null;
            // 
            // cbxShowPassword
            // 
            cbxShowPassword.AutoSize = false;
            cbxShowPassword.CausesValidation = false;
            cbxShowPassword.CheckAlignment = System.Drawing.ContentAlignment.MiddleRight;
            cbxShowPassword.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            cbxShowPassword.Location = new System.Drawing.Point(458, 119);
            cbxShowPassword.Name = "cbxShowPassword";
            cbxShowPassword.Size = new System.Drawing.Size(100, 20);
            cbxShowPassword.TabIndex = 7;
            cbxShowPassword.Text = "Show Password";
            cbxShowPassword.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            cbxShowPassword.ThemeName = "ControlDefault";
            cbxShowPassword.ToolTipText = null;
            // 
            // WelcomeHostedUserControl
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            Controls.Add(cbxShowPassword);
            Controls.Add(lblHostingServer);
            Controls.Add(tgHostingServer);
            Controls.Add(scPortNumber);
            Controls.Add(btnCreate);
            Controls.Add(tbServerPassword);
            Controls.Add(tbServerUserName);
            Controls.Add(lblHostFolderName);
            Controls.Add(lblHostPortNumber);
            Controls.Add(tbProfileName);
            Controls.Add(lblProfileName);
            Controls.Add(lblHostIpAddress);
            Controls.Add(lblHostHint);
            Controls.Add(tbFolderName);
            Controls.Add(tbIpAddress);
            Name = "WelcomeHostedUserControl";
            Size = new System.Drawing.Size(578, 176);
            ((ISupportInitialize)btnCreate).EndInit();
            ((ISupportInitialize)tbServerPassword).EndInit();
            ((ISupportInitialize)tbServerUserName).EndInit();
            ((ISupportInitialize)lblHostFolderName).EndInit();
            ((ISupportInitialize)lblHostPortNumber).EndInit();
            ((ISupportInitialize)tbProfileName).EndInit();
            ((ISupportInitialize)lblProfileName).EndInit();
            ((ISupportInitialize)lblHostIpAddress).EndInit();
            ((ISupportInitialize)lblHostHint).EndInit();
            ((ISupportInitialize)tbFolderName).EndInit();
            ((ISupportInitialize)tbIpAddress).EndInit();
            ((ISupportInitialize)scPortNumber).EndInit();
            ((ISupportInitialize)tgHostingServer).EndInit();
            ((ISupportInitialize)lblHostingServer).EndInit();
            ((ISupportInitialize)cbxShowPassword).EndInit();
            ResumeLayout(false);
        }
    }
}
