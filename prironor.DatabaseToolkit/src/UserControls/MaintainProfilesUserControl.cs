/*
 * Builds the screen for browsing, adding, editing and deleting database profiles, with a
 * hosted-server section for folder, IP address, port and server sign-in fields. Setup is split
 * across the Initialize overrides. InitializeStart creates MaintainProfilesViewModel and wires the
 * handlers. InitializeDataBindings ties control properties to view-model flags and to the
 * HostingSettings object. InitializeValidation registers required-field rules, and InitializeEnd
 * clears the profile selection. The binding and validation stages dereference _actualSourceVm, so
 * they depend on InitializeStart having already run successfully. Buttons only forward to
 * view-model methods; the Show Password checkbox is the one place where the control changes the
 * view itself.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using prironor.DatabaseToolkit.ViewModels;
using prironor.Enum;
using prironor.Mef;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;
using Telerik.WinControls.UI;
using System.ComponentModel;
using System.ComponentModel.Composition;
using prironor.Shared.DTOs.Login;

namespace prironor.DatabaseToolkit.UserControls
{
    /// <summary>
    /// Exported through MEF so the toolkit host can compose this screen.
    /// </summary>
    [Export]
    // ReSharper disable once InconsistentNaming
    public class MaintainProfilesUserControl : ToolkitUserControlBase
    {
        /// <summary>
        /// Null until the first successful InitializeStart. Every binding, validation rule and
        /// button handler in this class reads it, so none of them can run before that call.
        /// </summary>
        private MaintainProfilesViewModel _actualSourceVm;

        /// <summary>
        /// Container that owns the tooltip created in InitializeComponent. Dispose releases it when
        /// disposing is true.
        /// </summary>
        private IContainer components;
        private ToolTip toolTip1;
        private prironor.Shared.CustomControls.MtLabelTitle lblTitle;
        private prironor.Shared.CustomControls.MtLabelTitle lblInfo;
        private prironor.Shared.CustomControls.MtLabel lblDatabaseName;
        private prironor.Shared.CustomControls.MtComboBox ddDatabaseProfile;
        private prironor.Shared.CustomControls.MtSeparatorHorz mtSeparatorHorz1;
        private prironor.Shared.CustomControls.MtLabelTitle lblUseHosting;
        private prironor.Shared.CustomControls.MtToggle tgHostingServer;
        private prironor.Shared.CustomControls.MtSpinControl scPortNumber;
        private prironor.Shared.CustomControls.MtTextBoxControl tbServerPassword;
        private prironor.Shared.CustomControls.MtTextBoxControl tbServerUserName;
        private prironor.Shared.CustomControls.MtLabel lblHostFolderName;
        private prironor.Shared.CustomControls.MtLabel lblHostPortNumber;
        private prironor.Shared.CustomControls.MtTextBoxControl tbProfileName;
        private prironor.Shared.CustomControls.MtLabel lblProfileName;
        private prironor.Shared.CustomControls.MtLabel lblHostIpAddress;
        private prironor.Shared.CustomControls.MtTextBoxControl tbFolderName;
        private prironor.Shared.CustomControls.MtTextBoxControl tbIpAddress;
        private prironor.Shared.CustomControls.MtImageButtonField btnAdd;
        private prironor.Shared.CustomControls.MtImageButtonField btnEdit;
        private prironor.Shared.CustomControls.MtImageButtonField btnDelete;
        private RadPanel pnlHostedFields;
        private prironor.Shared.CustomControls.MtButton btnSave;
        private prironor.Shared.CustomControls.MtButton btnCancel;
        private prironor.Shared.CustomControls.MtImageButton pbResultImage;
        private prironor.Shared.CustomControls.MtLabelTitle lblResultMessage;
        private prironor.Shared.CustomControls.MtCheckbox cbxShowPassword;

        #region -- constructors & destructors ---------

        /// <summary>
        /// Passes the tool type to the base class, which identifies this screen as the
        /// profile-maintenance tool.
        /// </summary>
        public MaintainProfilesUserControl() : base(ToolkitToolType.MaintainDatabaseProfile)
        {
            // Must run first because it creates every control, including pnlHostedFields, which
            // the next lines touch.
            InitializeComponent();
            SetTransparentBackground();
            // The hosted-fields panel is used only for grouping and enabling its fields, so its
            // border is hidden.
            pnlHostedFields.PanelElement.PanelBorder.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
        }

        /// <summary>
        /// Disposes designer-created components such as the tooltip before the base class cleans
        /// up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region -- properties -------------

        /// <summary>
        /// Tracks whether one-time setup has finished for this instance, which decides between full
        /// setup and reset.
        /// </summary>
        private bool IsInitComplete { get; set; }

        #endregion

        #region -- initialization methods ----------

        /// <summary>
        /// The args parameter is not read here; only IsInitComplete decides which path runs.
        /// </summary>
        protected override IResult InitializeStart(params object[] args)
        {
            // The first call builds the view model, initializes it and wires the button handlers;
            // later calls only reset the tool, so handlers are never attached twice.
            if (!IsInitComplete)
            {
                // The directory service is resolved from the MEF container and handed to the view
                // model with the base class's service package and login data.
                var dirService = MefService.GetExportedValue<IDirectoryService>();
                _actualSourceVm = new MaintainProfilesViewModel(VmSvcPkg, LoginData, dirService);
                // SourceVm holds the base interface; _actualSourceVm keeps the concrete type for
                // the profile-specific members bound and called below.
                SourceVm = _actualSourceVm;

                // The control passes itself to the view model. If this returns an error, the
                // method returns that result unchanged to its caller.
                var result = SourceVm.Initialize(this);
                // On failure IsInitComplete stays false, so the next call retries the full setup
                // instead of resetting a view model that never initialized.
                if (result.IsError)
                    return result;

                // Set before SetupButtons so that a repeat call takes the reset path even if
                // button setup is in progress.
                IsInitComplete = true;

                SetupButtons();
            }
            else
            {
                // Only reset is needed here because the view model, its bindings and its handlers
                // already exist from the first call.
                SourceVm.ResetTool();
            }

            // Both paths end in success unless the first-time Initialize failed above.
            return new Ok();
        }

        /// <summary>
        /// Every Enabled binding uses SetOneWay. Edited values, the toggle, the checkbox and the
        /// result display use Set.
        /// </summary>
        protected override IResult InitializeDataBindings()
        {
            // The rest of the screen is driven by view-model flags; bindings here only mirror
            // them, and the validation rules read the same flags and control states.
            BindingService.SetOneWay(ddDatabaseProfile, 
                nameof(ddDatabaseProfile.Enabled),
                _actualSourceVm, 
                () => _actualSourceVm.IsProfileListEnabled);

            // The profile list object comes from the view model, so the combo box shows whatever
            // the view model puts into DatabaseProfileList.
            BindingService.Set(ddDatabaseProfile, 
                nameof(ddDatabaseProfile.DataSource),
                _actualSourceVm, 
                () => _actualSourceVm.DatabaseProfileList);

            // DisplayMember is set after DataSource is bound so the list shows the profile name
            // rather than the item's ToString.
            ddDatabaseProfile.DisplayMember = nameof(DatabaseProfileDto.ProfileName);

            // Bound after DataSource and DisplayMember so the selection is matched against the
            // loaded profile list.
            BindingService.Set(ddDatabaseProfile,
                nameof(ddDatabaseProfile.SelectedValue),
                _actualSourceVm,
                () => _actualSourceVm.SelectedDatabaseProfile);

            // This text appears whenever nothing is selected, which InitializeEnd forces at
            // start-up.
            ddDatabaseProfile.NullText = "Choose...";

            BindingService.SetOneWay(tbProfileName,
                nameof(tbProfileName.Enabled),
                _actualSourceVm,
                () => _actualSourceVm.IsCommonFieldsEnabled);

            // Field bindings target HostingSettings rather than the view model itself, so they
            // follow that object's change notifications.
            BindingService.Set(tbProfileName,
                nameof(tbProfileName.Text),
                _actualSourceVm.HostingSettings,
                () => _actualSourceVm.HostingSettings.ProfileName);

            // Disabling the panel also disables every control placed in it by the designer:
            // folder, IP, port, toggle, user name, password and Show Password. One flag therefore
            // locks the whole hosted section.
            BindingService.SetOneWay(pnlHostedFields,
                nameof(pnlHostedFields.Enabled),
                _actualSourceVm,
                () => _actualSourceVm.IsHostingFieldsEnabled);

            BindingService.Set(tbFolderName,
                nameof(tbFolderName.Text),
                _actualSourceVm.HostingSettings,
                () => _actualSourceVm.HostingSettings.DatabaseFolderName);

            BindingService.Set(tbIpAddress,
                nameof(tbIpAddress.Text),
                _actualSourceVm.HostingSettings,
                () => _actualSourceVm.HostingSettings.IpAddress);

            BindingService.Set(scPortNumber,
                nameof(scPortNumber.Value),
                _actualSourceVm.HostingSettings,
                () => _actualSourceVm.HostingSettings.PortNumber);

            // The toggle writes IsHostingServer. The three SetOneWay bindings below read the same
            // flag, so switching the toggle enables or disables the user name, password and Show
            // Password controls together.
            BindingService.Set(tgHostingServer,
                nameof(tgHostingServer.Value),
                _actualSourceVm,
                () => _actualSourceVm.IsHostingServer);

            BindingService.SetOneWay(tbServerUserName,
                nameof(tbServerUserName.Enabled),
                _actualSourceVm,
                () => _actualSourceVm.IsHostingServer);

            BindingService.Set(tbServerUserName,
                nameof(tbServerUserName.Text),
                _actualSourceVm.HostingSettings,
                () => _actualSourceVm.HostingSettings.ServerUserName);

            BindingService.SetOneWay(tbServerPassword,
                nameof(tbServerPassword.Enabled),
                _actualSourceVm,
                () => _actualSourceVm.IsHostingServer);

            BindingService.Set(tbServerPassword,
                nameof(tbServerPassword.Text),
                _actualSourceVm.HostingSettings,
                () => _actualSourceVm.HostingSettings.ServerPassword);

            // Show Password is enabled only while the hosting-server toggle is on, matching the
            // user name and password boxes.
            BindingService.SetOneWay(cbxShowPassword,
                nameof(cbxShowPassword.Enabled),
                _actualSourceVm,
                () => _actualSourceVm.IsHostingServer);

            BindingService.Set(cbxShowPassword,
                nameof(cbxShowPassword.Checked),
                _actualSourceVm,
                () => _actualSourceVm.ShowPassword);

            BindingService.SetOneWay(btnEdit,
                nameof(btnEdit.Enabled),
                _actualSourceVm,
                () => _actualSourceVm.IsEditDeleteButtonEnabled);

            BindingService.SetOneWay(btnDelete,
                nameof(btnDelete.Enabled),
                _actualSourceVm,
                () => _actualSourceVm.IsEditDeleteButtonEnabled);

            BindingService.SetOneWay(btnSave,
                nameof(btnSave.Enabled),
                _actualSourceVm,
                () => _actualSourceVm.IsSaveAllowed);

            BindingService.SetOneWay(btnCancel,
                nameof(btnCancel.Enabled),
                _actualSourceVm,
                () => _actualSourceVm.IsCancelButtonEnabled);

            // The result area binds through SourceVm, the base interface, rather than the concrete
            // view model, because these members belong to that interface.
            BindingService.Set(lblResultMessage,
                nameof(lblResultMessage.Visible),
                SourceVm,
                () => SourceVm.IsResultsVisible);

            BindingService.Set(pbResultImage,
                nameof(pbResultImage.Visible),
                SourceVm,
                () => SourceVm.IsResultsVisible);

            BindingService.Set(lblResultMessage,
                nameof(lblResultMessage.Text),
                SourceVm,
                () => SourceVm.ResultMessage);

            BindingService.Set(pbResultImage,
                nameof(pbResultImage.Image),
                SourceVm,
                () => SourceVm.ResultImage);

            return new Ok();
        }

        /// <summary>
        /// Each rule's ValidationTest returns false to report ErrorMessage on its TargetControl.
        /// Most conditions read live control state such as Enabled, Text and Value. The
        /// hosted-field rules read the view model's IsHostingFieldsEnabled instead of the panel's
        /// Enabled property.
        /// </summary>
        protected override IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            var rule = new ValidationRule()
            {
                TargetControl = tbProfileName,
                ErrorMessage = "Please enter a value.",
                ValidationTest = () =>
                {
                    // The profile name is required only while the profile list is disabled, i.e.
                    // while a profile is being added or edited; while browsing the list an empty
                    // name passes.
                    if (!ddDatabaseProfile.Enabled && string.IsNullOrEmpty(tbProfileName.Text))
                        return false;

                    return true;
                }
            };
            rules.Add(rule);

            rule = new ValidationRule()
            {
                TargetControl = tbFolderName,
                ErrorMessage = "Please enter a value.",
                ValidationTest = () =>
                {
                    // With hosted fields enabled, an empty folder name fails; with them disabled,
                    // any text passes, including an empty string.
                    if (_actualSourceVm.IsHostingFieldsEnabled && string.IsNullOrEmpty(tbFolderName.Text))
                        return false;

                    return true;
                }
            };
            rules.Add(rule);

            rule = new ValidationRule()
            {
                TargetControl = tbIpAddress,
                ErrorMessage = "Please enter a value.",
                ValidationTest = () =>
                {
                    // Same rule as the folder name: an empty IP address fails only while the
                    // hosted fields are enabled. The content is not checked as an address, so any
                    // non-empty text passes.
                    if (_actualSourceVm.IsHostingFieldsEnabled && string.IsNullOrEmpty(tbIpAddress.Text))
                        return false;

                    return true;
                }
            };
            rules.Add(rule);

            // Worked example with hosted fields enabled: a Value of 0 fails and 1433 passes. With
            // hosted fields disabled, 0 passes.
            rule = new ValidationRule()
            {
                TargetControl = scPortNumber,
                ErrorMessage = "Please enter a value.",
                ValidationTest = () =>
                {
                    // Zero counts as "no value" for the port, so a port of 0 can never be saved
                    // while the hosted fields are enabled. The spin control caps the value at
                    // 9999.
                    if (_actualSourceVm.IsHostingFieldsEnabled && scPortNumber.Value == 0)
                        return false;

                    return true;
                }
            };
            rules.Add(rule);

            // Worked example with hosted fields enabled and the toggle on: an empty user name
            // fails. With the toggle off, the same empty name passes.
            rule = new ValidationRule()
            {
                TargetControl = tbServerUserName,
                ErrorMessage = "Please enter a value.",
                ValidationTest = () =>
                {
                    // Server sign-in fields are required only when the hosted fields are enabled
                    // and the hosting-server toggle is on; with the toggle off they may stay
                    // empty.
                    if (_actualSourceVm.IsHostingFieldsEnabled && tgHostingServer.Value && string.IsNullOrEmpty(tbServerUserName.Text))
                        return false;

                    return true;
                }
            };
            rules.Add(rule);

            // Uses the same three conditions as the user-name rule, checked against the password
            // box's text.
            rule = new ValidationRule()
            {
                TargetControl = tbServerPassword,
                ErrorMessage = "Please enter a value.",
                ValidationTest = () =>
                {
                    if (_actualSourceVm.IsHostingFieldsEnabled && tgHostingServer.Value && string.IsNullOrEmpty(tbServerPassword.Text))
                        return false;

                    return true;
                }
            };
            rules.Add(rule);

            return new Ok();
        }

        /// <summary>
        /// Returns the interface reference, which is null until InitializeStart has created the
        /// view model.
        /// </summary>
        public override IToolkitViewModel GetToolViewModel()
        {
            return SourceVm;
        }

        protected override IResult InitializeEnd()
        {
            // Starting with no selection leaves the combo box showing its "Choose..." null text
            // instead of the first profile.
            ddDatabaseProfile.SelectedIndex = -1;

            return new Ok();
        }

        #endregion

        #region -- support methods ------------

        /// <summary>
        /// Called only on the first successful InitializeStart. The lambdas read the
        /// _actualSourceVm field when they run, so they always use the view model held at that
        /// moment.
        /// </summary>
        private void SetupButtons()
        {
            // Each time the profile list gets focus the view model resets the current profile, so
            // switching profiles starts from a fresh state.
            ddDatabaseProfile.GotFocus += (e, p) =>
            {
                _actualSourceVm.ResetProfile();
            };

            // These images replace the ones the designer loaded from resources for the add, edit
            // and delete buttons.
            btnAdd.Image = prironor.Resources.Images.MenuAdd20;

            // Each handler forwards straight to the view model. Mode changes and the enabling or
            // disabling of buttons follow from the view-model flags bound earlier.
            btnAdd.ClickSecure += (e, p) =>
            {
                _actualSourceVm.AddProfile();
            };

            btnAdd.ToolTipText = "Add";

            btnEdit.Image = prironor.Resources.Images.MenuEdit20;

            btnEdit.ClickSecure += (e, p) =>
            {
                _actualSourceVm.EditProfile();
            };

            btnEdit.ToolTipText = "Edit";

            btnDelete.Image = prironor.Resources.Images.MenuDelete20;

            btnDelete.ClickSecure += (e, p) =>
            {
                _actualSourceVm.DeleteProfile();
            };

            btnDelete.ToolTipText = "Delete";

            // Save and Cancel are enabled through IsSaveAllowed and IsCancelButtonEnabled, so
            // these handlers run only while those flags allow it.
            btnSave.ClickSecure += (e, p) =>
            {
                _actualSourceVm.SaveChanges();
            };

            btnCancel.ClickSecure += (e, p) =>
            {
                _actualSourceVm.CancelChanges();
            };

            cbxShowPassword.CheckStateChanging += CbxShowPassword_CheckStateChanging;
            // Changing lets the reveal be vetoed before it happens; Changed applies the masking
            // only after the new state is final.
            cbxShowPassword.CheckStateChanged += CbxShowPassword_CheckStateChanged;
        }

        #endregion

        #region -- event methods ---------

        /// <summary>
        /// Runs before the checkbox state changes, which is why cancelling here can stop the
        /// change.
        /// </summary>
        private void CbxShowPassword_CheckStateChanging(object sender, CheckStateChangingEventArgs args)
        {
            // Only when revealing a non-empty password in Edit mode is the user asked first; a new
            // or empty password is shown without a prompt. Unchecking never prompts.
            if (args.NewValue == CheckState.Checked && !string.IsNullOrEmpty(tbServerPassword.Text) && _actualSourceVm.CurrentMode == MaintainProfilesViewModel.Mode.Edit)
            {
                // The boolean result is true when the user confirms; any other answer takes the
                // cancel branch below.
                var result = InputSvc.OkCancel("For security reasons, the existing password will be erased.", true);

                if (!result)
                {
                    // Cancelling the CheckStateChanging event keeps the box unchecked, so
                    // CheckStateChanged does not run and the password stays masked and intact.
                    args.Cancel = true;
                    return;
                }

                // The stored password is cleared before the box becomes checked, so the masking is
                // lifted only after the text is gone and the old value is never displayed.
                _actualSourceVm.ClearServerPassword();
            }
        }

        /// <summary>
        /// Runs only after a change that was not cancelled, and reads the checkbox's final Checked
        /// state.
        /// </summary>
        private void CbxShowPassword_CheckStateChanged(object sender, System.EventArgs e)
        {
            // The form stays busy while the mask changes; the finally block always clears it, even
            // if setting PasswordChar throws.
            SetFormBusy(true);

            try
            {
                tbServerPassword.PasswordChar = cbxShowPassword.Checked ? '\u0000' : '*';
            }
            finally
            {
                SetFormBusy(false);
            }
        }

        #endregion

        #region -- designer ---------

        /// <summary>
        /// Designer-generated layout. The hosted fields sit inside pnlHostedFields, so their
        /// positions are relative to the panel, and the tab indexes restart inside it. Most
        /// controls set CausesValidation to false, and the port spinner is capped at 9999 with its
        /// up-down buttons hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaintainProfilesUserControl));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pnlHostedFields = new Telerik.WinControls.UI.RadPanel();
            this.cbxShowPassword = new prironor.Shared.CustomControls.MtCheckbox();
            this.tbFolderName = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tbIpAddress = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.lblHostIpAddress = new prironor.Shared.CustomControls.MtLabel();
            this.lblHostPortNumber = new prironor.Shared.CustomControls.MtLabel();
            this.lblUseHosting = new prironor.Shared.CustomControls.MtLabelTitle();
            this.tgHostingServer = new prironor.Shared.CustomControls.MtToggle();
            this.lblHostFolderName = new prironor.Shared.CustomControls.MtLabel();
            this.tbServerPassword = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.scPortNumber = new prironor.Shared.CustomControls.MtSpinControl();
            this.tbServerUserName = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.pbResultImage = new prironor.Shared.CustomControls.MtImageButton();
            this.lblResultMessage = new prironor.Shared.CustomControls.MtLabelTitle();
            this.btnCancel = new prironor.Shared.CustomControls.MtButton();
            this.btnSave = new prironor.Shared.CustomControls.MtButton();
            this.btnDelete = new prironor.Shared.CustomControls.MtImageButtonField();
            this.btnEdit = new prironor.Shared.CustomControls.MtImageButtonField();
            this.btnAdd = new prironor.Shared.CustomControls.MtImageButtonField();
            this.tbProfileName = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.lblProfileName = new prironor.Shared.CustomControls.MtLabel();
            this.mtSeparatorHorz1 = new prironor.Shared.CustomControls.MtSeparatorHorz();
            this.lblDatabaseName = new prironor.Shared.CustomControls.MtLabel();
            this.ddDatabaseProfile = new prironor.Shared.CustomControls.MtComboBox();
            this.lblInfo = new prironor.Shared.CustomControls.MtLabelTitle();
            this.lblTitle = new prironor.Shared.CustomControls.MtLabelTitle();
            ((System.ComponentModel.ISupportInitialize)(this.pnlHostedFields)).BeginInit();
            this.pnlHostedFields.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbxShowPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFolderName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbIpAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHostIpAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHostPortNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUseHosting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgHostingServer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHostFolderName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbServerPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scPortNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbServerUserName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbResultImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblResultMessage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDelete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbProfileName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblProfileName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDatabaseName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddDatabaseProfile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTitle)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlHostedFields
            // 
            this.pnlHostedFields.CausesValidation = false;
            this.pnlHostedFields.Controls.Add(this.cbxShowPassword);
            this.pnlHostedFields.Controls.Add(this.tbFolderName);
            this.pnlHostedFields.Controls.Add(this.tbIpAddress);
            this.pnlHostedFields.Controls.Add(this.lblHostIpAddress);
            this.pnlHostedFields.Controls.Add(this.lblHostPortNumber);
            this.pnlHostedFields.Controls.Add(this.lblUseHosting);
            this.pnlHostedFields.Controls.Add(this.tgHostingServer);
            this.pnlHostedFields.Controls.Add(this.lblHostFolderName);
            this.pnlHostedFields.Controls.Add(this.tbServerPassword);
            this.pnlHostedFields.Controls.Add(this.scPortNumber);
            this.pnlHostedFields.Controls.Add(this.tbServerUserName);
            this.pnlHostedFields.Location = new System.Drawing.Point(23, 175);
            this.pnlHostedFields.Name = "pnlHostedFields";
            this.pnlHostedFields.Size = new System.Drawing.Size(595, 110);
            this.pnlHostedFields.TabIndex = 101;
            // 
            // cbxShowPassword
            // 
            this.cbxShowPassword.AutoSize = false;
            this.cbxShowPassword.CausesValidation = false;
            this.cbxShowPassword.CheckAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.cbxShowPassword.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.cbxShowPassword.Location = new System.Drawing.Point(477, 81);
            this.cbxShowPassword.Name = "cbxShowPassword";
            this.cbxShowPassword.Size = new System.Drawing.Size(100, 20);
            this.cbxShowPassword.TabIndex = 6;
            this.cbxShowPassword.Text = "Show Password";
            this.cbxShowPassword.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.cbxShowPassword.ThemeName = "ControlDefault";
            this.cbxShowPassword.ToolTipText = null;
            // 
            // tbFolderName
            // 
            this.tbFolderName.CausesValidation = false;
            this.tbFolderName.Disabled = false;
            this.tbFolderName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbFolderName.IsReadOnlyMt = false;
            this.tbFolderName.Location = new System.Drawing.Point(96, 3);
            this.tbFolderName.MaxLength = 100;
            this.tbFolderName.Name = "tbFolderName";
            this.tbFolderName.ShowNullText = true;
            this.tbFolderName.Size = new System.Drawing.Size(183, 20);
            this.tbFolderName.TabIndex = 0;
            this.tbFolderName.ToolTipText = null;
            // 
            // tbIpAddress
            // 
            this.tbIpAddress.CausesValidation = false;
            this.tbIpAddress.Disabled = false;
            this.tbIpAddress.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbIpAddress.IsReadOnlyMt = false;
            this.tbIpAddress.Location = new System.Drawing.Point(96, 29);
            this.tbIpAddress.MaxLength = 100;
            this.tbIpAddress.Name = "tbIpAddress";
            this.tbIpAddress.ShowNullText = true;
            this.tbIpAddress.Size = new System.Drawing.Size(183, 20);
            this.tbIpAddress.TabIndex = 1;
            this.tbIpAddress.ToolTipText = null;
            // 
            // lblHostIpAddress
            // 
            this.lblHostIpAddress.AutoSize = false;
            this.lblHostIpAddress.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblHostIpAddress.Location = new System.Drawing.Point(3, 29);
            this.lblHostIpAddress.Name = "lblHostIpAddress";
            this.lblHostIpAddress.Size = new System.Drawing.Size(87, 20);
            this.lblHostIpAddress.TabIndex = 92;
            this.lblHostIpAddress.Text = "IP Address";
            this.lblHostIpAddress.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblHostIpAddress.ThemeName = "ControlDefault";
            this.lblHostIpAddress.ToolTipText = null;
            // 
            // lblHostPortNumber
            // 
            this.lblHostPortNumber.AutoSize = false;
            this.lblHostPortNumber.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblHostPortNumber.Location = new System.Drawing.Point(3, 55);
            this.lblHostPortNumber.Name = "lblHostPortNumber";
            this.lblHostPortNumber.Size = new System.Drawing.Size(87, 20);
            this.lblHostPortNumber.TabIndex = 93;
            this.lblHostPortNumber.Text = "Port Number";
            this.lblHostPortNumber.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblHostPortNumber.ThemeName = "ControlDefault";
            this.lblHostPortNumber.ToolTipText = null;
            // 
            // lblUseHosting
            // 
            this.lblUseHosting.AutoSize = false;
            this.lblUseHosting.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUseHosting.Location = new System.Drawing.Point(407, 3);
            this.lblUseHosting.Name = "lblUseHosting";
            this.lblUseHosting.Size = new System.Drawing.Size(114, 18);
            this.lblUseHosting.TabIndex = 97;
            this.lblUseHosting.Text = "Use Hosting Server";
            this.lblUseHosting.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblUseHosting.ThemeName = "ControlDefault";
            this.lblUseHosting.ToolTipText = null;
            // 
            // tgHostingServer
            // 
            this.tgHostingServer.AllowAnimation = false;
            this.tgHostingServer.CausesValidation = false;
            this.tgHostingServer.Disabled = false;
            this.tgHostingServer.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tgHostingServer.Location = new System.Drawing.Point(527, 3);
            this.tgHostingServer.Name = "tgHostingServer";
            this.tgHostingServer.OffText = "NO";
            this.tgHostingServer.OnText = "YES";
            this.tgHostingServer.Size = new System.Drawing.Size(50, 20);
            this.tgHostingServer.SwitchElasticity = 0.2D;
            this.tgHostingServer.TabIndex = 3;
            this.tgHostingServer.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.Click;
            this.tgHostingServer.ToolTipText = null;
            // 
            // lblHostFolderName
            // 
            this.lblHostFolderName.AutoSize = false;
            this.lblHostFolderName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblHostFolderName.Location = new System.Drawing.Point(3, 3);
            this.lblHostFolderName.Name = "lblHostFolderName";
            this.lblHostFolderName.Size = new System.Drawing.Size(87, 20);
            this.lblHostFolderName.TabIndex = 95;
            this.lblHostFolderName.Text = "Folder Name";
            this.lblHostFolderName.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblHostFolderName.ThemeName = "ControlDefault";
            this.lblHostFolderName.ToolTipText = null;
            // 
            // tbServerPassword
            // 
            this.tbServerPassword.CausesValidation = false;
            this.tbServerPassword.Disabled = false;
            this.tbServerPassword.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbServerPassword.IsReadOnlyMt = false;
            this.tbServerPassword.Location = new System.Drawing.Point(332, 55);
            this.tbServerPassword.MaxLength = 100;
            this.tbServerPassword.Name = "tbServerPassword";
            this.tbServerPassword.NullText = "Server Password";
            this.tbServerPassword.PasswordChar = '*';
            this.tbServerPassword.ShowNullText = true;
            this.tbServerPassword.Size = new System.Drawing.Size(245, 20);
            this.tbServerPassword.TabIndex = 5;
            this.tbServerPassword.ToolTipText = null;
            // 
            // scPortNumber
            // 
            this.scPortNumber.AutoSize = false;
            this.scPortNumber.CausesValidation = false;
            this.scPortNumber.Disabled = false;
            this.scPortNumber.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.scPortNumber.Location = new System.Drawing.Point(96, 55);
            this.scPortNumber.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.scPortNumber.Name = "scPortNumber";
            this.scPortNumber.ShowUpDownButtons = false;
            this.scPortNumber.Size = new System.Drawing.Size(61, 20);
            this.scPortNumber.TabIndex = 2;
            this.scPortNumber.TextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.scPortNumber.ToolTipText = null;
            // 
            // tbServerUserName
            // 
            this.tbServerUserName.CausesValidation = false;
            this.tbServerUserName.Disabled = false;
            this.tbServerUserName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbServerUserName.IsReadOnlyMt = false;
            this.tbServerUserName.Location = new System.Drawing.Point(332, 29);
            this.tbServerUserName.MaxLength = 100;
            this.tbServerUserName.Name = "tbServerUserName";
            this.tbServerUserName.NullText = "Server User Name";
            this.tbServerUserName.ShowNullText = true;
            this.tbServerUserName.Size = new System.Drawing.Size(245, 20);
            this.tbServerUserName.TabIndex = 4;
            this.tbServerUserName.ToolTipText = null;
            // 
            // pbResultImage
            // 
            this.pbResultImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pbResultImage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbResultImage.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.pbResultImage.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.pbResultImage.Image = ((System.Drawing.Image)(resources.GetObject("pbResultImage.Image")));
            this.pbResultImage.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.pbResultImage.Location = new System.Drawing.Point(9, 345);
            this.pbResultImage.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.pbResultImage.Name = "pbResultImage";
            this.pbResultImage.RootElement.EnableBorderHighlight = false;
            this.pbResultImage.RootElement.EnableFocusBorder = false;
            this.pbResultImage.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.pbResultImage.Size = new System.Drawing.Size(29, 29);
            this.pbResultImage.TabIndex = 105;
            this.pbResultImage.ThemeName = "ControlDefault";
            this.pbResultImage.ToolTipText = "";
            // 
            // lblResultMessage
            // 
            this.lblResultMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblResultMessage.AutoSize = false;
            this.lblResultMessage.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblResultMessage.ForeColor = System.Drawing.Color.Navy;
            this.lblResultMessage.Location = new System.Drawing.Point(46, 342);
            this.lblResultMessage.Name = "lblResultMessage";
            this.lblResultMessage.Size = new System.Drawing.Size(579, 35);
            this.lblResultMessage.TabIndex = 104;
            this.lblResultMessage.Text = "Result Message...";
            this.lblResultMessage.ThemeName = "ControlDefault";
            this.lblResultMessage.ToolTipText = null;
            // 
            // btnCancel
            // 
            this.btnCancel.CausesValidation = false;
            this.btnCancel.Disabled = false;
            this.btnCancel.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnCancel.Hidden = false;
            this.btnCancel.Location = new System.Drawing.Point(505, 298);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnCancel.Size = new System.Drawing.Size(110, 24);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeName = "ControlDefault";
            this.btnCancel.ToolTipText = "";
            // 
            // btnSave
            // 
            this.btnSave.CausesValidation = false;
            this.btnSave.Disabled = false;
            this.btnSave.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnSave.Hidden = false;
            this.btnSave.Location = new System.Drawing.Point(389, 298);
            this.btnSave.Name = "btnSave";
            this.btnSave.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnSave.Size = new System.Drawing.Size(110, 24);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "Save";
            this.btnSave.ThemeName = "ControlDefault";
            this.btnSave.ToolTipText = "";
            // 
            // btnDelete
            // 
            this.btnDelete.CausesValidation = false;
            this.btnDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDelete.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnDelete.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.Location = new System.Drawing.Point(389, 104);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnDelete.Size = new System.Drawing.Size(22, 22);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Text = "mtImageButtonField3";
            this.btnDelete.ThemeName = "ControlDefault";
            this.btnDelete.ToolTipText = "";
            // 
            // btnEdit
            // 
            this.btnEdit.CausesValidation = false;
            this.btnEdit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEdit.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnEdit.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnEdit.Image = ((System.Drawing.Image)(resources.GetObject("btnEdit.Image")));
            this.btnEdit.Location = new System.Drawing.Point(365, 104);
            this.btnEdit.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnEdit.Size = new System.Drawing.Size(22, 22);
            this.btnEdit.TabIndex = 2;
            this.btnEdit.Text = "mtImageButtonField2";
            this.btnEdit.ThemeName = "ControlDefault";
            this.btnEdit.ToolTipText = "";
            // 
            // btnAdd
            // 
            this.btnAdd.CausesValidation = false;
            this.btnAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAdd.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnAdd.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.Image")));
            this.btnAdd.Location = new System.Drawing.Point(341, 104);
            this.btnAdd.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnAdd.Size = new System.Drawing.Size(22, 22);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "mtImageButtonField1";
            this.btnAdd.ThemeName = "ControlDefault";
            this.btnAdd.ToolTipText = "";
            // 
            // tbProfileName
            // 
            this.tbProfileName.CausesValidation = false;
            this.tbProfileName.Disabled = false;
            this.tbProfileName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbProfileName.IsReadOnlyMt = false;
            this.tbProfileName.Location = new System.Drawing.Point(119, 152);
            this.tbProfileName.MaxLength = 100;
            this.tbProfileName.Name = "tbProfileName";
            this.tbProfileName.ShowNullText = true;
            this.tbProfileName.Size = new System.Drawing.Size(183, 20);
            this.tbProfileName.TabIndex = 4;
            this.tbProfileName.ToolTipText = null;
            // 
            // lblProfileName
            // 
            this.lblProfileName.AutoSize = false;
            this.lblProfileName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblProfileName.Location = new System.Drawing.Point(9, 152);
            this.lblProfileName.Name = "lblProfileName";
            this.lblProfileName.Size = new System.Drawing.Size(104, 20);
            this.lblProfileName.TabIndex = 94;
            this.lblProfileName.Text = "Profile Name";
            this.lblProfileName.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblProfileName.ThemeName = "ControlDefault";
            this.lblProfileName.ToolTipText = null;
            // 
            // mtSeparatorHorz1
            // 
            this.mtSeparatorHorz1.BackColor = System.Drawing.Color.Transparent;
            this.mtSeparatorHorz1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.mtSeparatorHorz1.CausesValidation = false;
            this.mtSeparatorHorz1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.mtSeparatorHorz1.Location = new System.Drawing.Point(13, 136);
            this.mtSeparatorHorz1.Margin = new System.Windows.Forms.Padding(0);
            this.mtSeparatorHorz1.Name = "mtSeparatorHorz1";
            this.mtSeparatorHorz1.Size = new System.Drawing.Size(611, 3);
            this.mtSeparatorHorz1.TabIndex = 38;
            // 
            // lblDatabaseName
            // 
            this.lblDatabaseName.AutoSize = false;
            this.lblDatabaseName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblDatabaseName.ForeColor = System.Drawing.Color.Black;
            this.lblDatabaseName.Location = new System.Drawing.Point(13, 106);
            this.lblDatabaseName.Name = "lblDatabaseName";
            this.lblDatabaseName.Size = new System.Drawing.Size(100, 20);
            this.lblDatabaseName.TabIndex = 37;
            this.lblDatabaseName.Text = "Database Profile";
            this.lblDatabaseName.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDatabaseName.ThemeName = "ControlDefault";
            this.lblDatabaseName.ToolTipText = null;
            // 
            // ddDatabaseProfile
            // 
            this.ddDatabaseProfile.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddDatabaseProfile.AutoSelectDefaultWhenCleared = true;
            this.ddDatabaseProfile.AutoSize = false;
            this.ddDatabaseProfile.CausesValidation = false;
            this.ddDatabaseProfile.DefaultItemsCountInDropDown = 20;
            this.ddDatabaseProfile.Disabled = false;
            this.ddDatabaseProfile.DropDownAnimationEnabled = true;
            this.ddDatabaseProfile.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ddDatabaseProfile.Location = new System.Drawing.Point(119, 106);
            this.ddDatabaseProfile.MaxDropDownItems = 20;
            this.ddDatabaseProfile.Name = "ddDatabaseProfile";
            this.ddDatabaseProfile.Size = new System.Drawing.Size(215, 20);
            this.ddDatabaseProfile.TabIndex = 0;
            this.ddDatabaseProfile.ThemeName = "ControlDefault";
            this.ddDatabaseProfile.ToolTipText = null;
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = false;
            this.lblInfo.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblInfo.ForeColor = System.Drawing.Color.Black;
            this.lblInfo.Location = new System.Drawing.Point(9, 34);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(609, 52);
            this.lblInfo.TabIndex = 32;
            this.lblInfo.Text = resources.GetString("lblInfo.Text");
            this.lblInfo.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblInfo.ThemeName = "ControlDefault";
            this.lblInfo.ToolTipText = null;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = false;
            this.lblTitle.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.Black;
            this.lblTitle.Location = new System.Drawing.Point(9, 3);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(175, 25);
            this.lblTitle.TabIndex = 29;
            this.lblTitle.Text = "Manage Profiles";
            this.lblTitle.ThemeName = "ControlDefault";
            this.lblTitle.ToolTipText = null;
            // 
            // MaintainProfilesUserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CausesValidation = false;
            this.Controls.Add(this.pbResultImage);
            this.Controls.Add(this.lblResultMessage);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.pnlHostedFields);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.tbProfileName);
            this.Controls.Add(this.lblProfileName);
            this.Controls.Add(this.mtSeparatorHorz1);
            this.Controls.Add(this.lblDatabaseName);
            this.Controls.Add(this.ddDatabaseProfile);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.lblTitle);
            this.Name = "MaintainProfilesUserControl";
            this.Size = new System.Drawing.Size(635, 380);
            ((System.ComponentModel.ISupportInitialize)(this.pnlHostedFields)).EndInit();
            this.pnlHostedFields.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbxShowPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFolderName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbIpAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHostIpAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHostPortNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUseHosting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgHostingServer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHostFolderName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbServerPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scPortNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbServerUserName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbResultImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblResultMessage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDelete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbProfileName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblProfileName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDatabaseName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddDatabaseProfile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTitle)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
