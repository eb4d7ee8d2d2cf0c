/*
 * A preferences panel for choosing how files and photos are stored, setting their size limits in
 * KB, and starting a data conversion. InitializeStart takes the PreferenceDto, gets the blob and
 * directory services through MEF, and builds and initializes the view model. After that it applies
 * the security lockout, the spin limits and the convert handler. InitializeDataBindings ties the
 * combo box, the spin values, the enabled states and the conversion text to the view model. Save,
 * cancel and the debug DTO all go through SourceVm, which only InitializeStart assigns.
 */
using prironor.Client.Common.ViewModels.Preferences;
using prironor.Enum;
using prironor.Mef;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Results;
using prironor.Shared.Services;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Windows.Forms;

namespace prironor.Client.Common.UserControls.Preferences
{
    /// <summary>
    /// Exported as a MEF part with NonShared policy, so each composition request yields a fresh
    /// panel with its own view model and bindings.
    /// </summary>
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class PreferenceFilePhotoStorageUserControl : MtUserControlBase
    {
        /// <summary>
        /// The preference passed to InitializeStart. It is handed to the view model and read again
        /// for the security check.
        /// </summary>
        private PreferenceDto _currentPrefSettings;

        private IContainer components;
        private MtComboBox ddOption;
        private MtLabelTitle lblConversionText;
        private MtSpinControl scFileKbLimit;
        private MtLabel lblMaxFileSize;
        private MtLabel lblMaxPhotoSize;
        private MtSpinControl scPhotoKbLimit;
        private MtLabelTitle lblStorageMethod;
        private MtGroupBox groupBox1;
        private MtButton btnConvert;

        public PreferenceFilePhotoStorageUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
        }

        /// <summary>
        /// This is assigned before Initialize runs, so after a failed initialization it still holds
        /// the view model whose Initialize returned the error.
        /// </summary>
        private PreferenceFilePhotoStorageViewModel SourceVm { get; set; }

        /// <summary>
        /// Expects exactly a PreferenceDto as the first argument; anything else returns an
        /// invalid-argument error before any service is resolved.
        /// </summary>
        protected override Shared.Interfaces.Exceptions.IResult InitializeStart(object[] args)
        {
            if (!CheckArgs(args, typeof(PreferenceDto)))
            {
                return new Shared.Results.AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            // The cast cannot fail here, because CheckArgs has already confirmed the argument
            // type.
            _currentPrefSettings = (PreferenceDto)args[0];

            // The services are resolved on every call to InitializeStart and passed to the new
            // view model, not kept on the panel.
            var blobService = MefService.GetExportedValue<IBlobService>();
            var dirService = MefService.GetExportedValue<IDirectoryService>();

            SourceVm = new PreferenceFilePhotoStorageViewModel(VmSvcPkg, _currentPrefSettings, blobService, dirService);
            // On a failed view model initialization the error is returned as is, and the security
            // lockout, spin limits and convert handler are never applied.
            var iniResult = SourceVm.Initialize(this);
            if (iniResult.IsError)
            {
                return iniResult;
            }

            // Only an explicit false locks the controls; the Enabled bindings set up in
            // InitializeDataBindings may still change the spin controls and convert button later.
            if (_currentPrefSettings.IsSecurityCheckPassed == false)
            {
                // Disables the storage choice and both size fields, so none of them can be edited.
                ddOption.Enabled = false;
                scFileKbLimit.Enabled = false;
                scPhotoKbLimit.Enabled = false;

                btnConvert.Enabled = false;
            }

            // The limits are read from the view model, so they are applied only after Initialize
            // succeeds.
            SetPreferenceRestrictions();
            SetupButtons();

            return new Ok();
        }

        protected override Shared.Interfaces.Exceptions.IResult InitializeDataBindings()
        {
            // Existing bindings are removed before new ones are set, so running this again does
            // not leave duplicate bindings on the same controls.
            BindingService.Remove(ddOption);
            BindingService.Remove(scFileKbLimit);
            BindingService.Remove(scPhotoKbLimit);
            BindingService.Remove(lblConversionText);
            BindingService.Remove(btnConvert);

            // The data source is bound before SelectedValue, so the selected option can be matched
            // against a populated list.
            BindingService.Set(ddOption, nameof(ddOption.DataSource), SourceVm, () => SourceVm.OptionList);
            // The combo shows the DisplayValueProperty of each FilePhotoStorageTypeDto in
            // OptionList.
            ddOption.DisplayMember = nameof(FilePhotoStorageTypeDto.DisplayValueProperty);
            BindingService.Set(ddOption, "SelectedValue", SourceVm, () => SourceVm.SelectedOption);

            // The binding source for the spin values is the preference object itself, not
            // SourceVm.
            BindingService.Set(scFileKbLimit, "Value", SourceVm.FileSizeUserPreference, () => SourceVm.FileSizeUserPreference.PreferenceValue);
            BindingService.Set(scPhotoKbLimit, "Value", SourceVm.PhotoSizeUserPreference, () => SourceVm.PhotoSizeUserPreference.PreferenceValue);

            // Both size fields follow the same flag, so they are always enabled or disabled
            // together.
            BindingService.SetOneWay(scFileKbLimit, "Enabled", SourceVm, () => SourceVm.IsSizeFieldsEnabled);
            BindingService.SetOneWay(scPhotoKbLimit, "Enabled", SourceVm, () => SourceVm.IsSizeFieldsEnabled);

            // The designer text "Notice" is replaced by the view model's ConversionLabelText
            // through this binding.
            BindingService.SetOneWay(lblConversionText, nameof(lblConversionText.Text), SourceVm, () => SourceVm.ConversionLabelText);
            BindingService.SetOneWay(btnConvert, "Enabled", SourceVm, () => SourceVm.IsConvertEnabled);

            return new Ok();
        }

        /// <summary>
        /// When child validation fails, nothing is passed to the view model and the panel reports
        /// the save as not done.
        /// </summary>
        public override bool SaveChanges()
        {
            // ValidateChildren returns false when any child control fails its validation.
            if (ValidateChildren() == false)
            {
                return false;
            }

            // The view model's result is returned unchanged as the panel's save outcome.
            return SourceVm.SaveChanges();
        }

        public override void CancelChanges()
        {
            // Cancelling runs no validation and is handled entirely by the view model.
            SourceVm.CancelChanges();
        }

        protected override Shared.Interfaces.Dtos.IDto GetDebugPropertyDto()
        {
            // The view model's UserPreference is returned as the DTO shown for debugging.
            return SourceVm.UserPreference;
        }

        /// <summary>
        /// Replaces the designer range of -9999 to 999 with the view model's limits; a value
        /// outside them cannot be entered in the spin controls.
        /// </summary>
        private void SetPreferenceRestrictions()
        {
            scFileKbLimit.Minimum = SourceVm.MinFileSize;
            scFileKbLimit.Maximum = SourceVm.MaxFileSize;

            scPhotoKbLimit.Minimum = SourceVm.MinPhotoSize;
            scPhotoKbLimit.Maximum = SourceVm.MaxPhotoSize;
        }

        private void SetupButtons()
        {
            // Uses ClickSecure rather than Click, and the button has CausesValidation off, so
            // pressing Convert does not trigger validation of the size fields.
            btnConvert.ClickSecure += (b, e) => SourceVm.ConvertData();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The convert button and the conversion label are placed inside the
        /// group box, and every other control sits directly on the panel. AutoScaleMode is None, so
        /// the fixed 452 by 223 layout is not rescaled.
        /// </summary>
        private void InitializeComponent()
        {
            ddOption = new MtComboBox();
            lblConversionText = new MtLabelTitle();
            scFileKbLimit = new MtSpinControl();
            lblMaxFileSize = new MtLabel();
            lblMaxPhotoSize = new MtLabel();
            scPhotoKbLimit = new MtSpinControl();
            lblStorageMethod = new MtLabelTitle();
            groupBox1 = new MtGroupBox();
            btnConvert = new MtButton();
            ((ISupportInitialize)ddOption).BeginInit();
            ((ISupportInitialize)lblConversionText).BeginInit();
            ((ISupportInitialize)scFileKbLimit).BeginInit();
            ((ISupportInitialize)lblMaxFileSize).BeginInit();
            ((ISupportInitialize)lblMaxPhotoSize).BeginInit();
            ((ISupportInitialize)scPhotoKbLimit).BeginInit();
            ((ISupportInitialize)lblStorageMethod).BeginInit();
            ((ISupportInitialize)groupBox1).BeginInit();
            groupBox1.SuspendLayout();
            ((ISupportInitialize)btnConvert).BeginInit();
            SuspendLayout();
            // 
            // ddOption
            // 
            ddOption.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            ddOption.AutoSize = false;
            ddOption.DefaultItemsCountInDropDown = 20;
            ddOption.Disabled = false;
            ddOption.DropDownAnimationEnabled = true;
            ddOption.Location = new Point(3, 28);
            ddOption.MaxDropDownItems = 20;
            ddOption.Name = "ddOption";
            ddOption.Size = new Size(442, 21);
            ddOption.TabIndex = 0;
            ddOption.ThemeName = "ControlDefault";
            ddOption.ToolTipText = null;
            // 
            // lblConversionText
            // 
            lblConversionText.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lblConversionText.AutoSize = false;
            lblConversionText.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblConversionText.Location = new Point(6, 25);
            lblConversionText.Name = "lblConversionText";
            lblConversionText.Size = new Size(346, 65);
            lblConversionText.TabIndex = 11;
            lblConversionText.Text = "Notice";
            lblConversionText.TextAlignment = ContentAlignment.TopLeft;
            lblConversionText.ThemeName = "ControlDefault";
            lblConversionText.ToolTipText = null;
            // 
            // scFileKbLimit
            // 
            scFileKbLimit.AutoSize = false;
            scFileKbLimit.Disabled = false;
            scFileKbLimit.Location = new Point(290, 55);
            scFileKbLimit.Maximum = 999M;
            scFileKbLimit.Minimum = -9999M;
            scFileKbLimit.Name = "scFileKbLimit";
            scFileKbLimit.Size = new Size(66, 20);
            scFileKbLimit.TabIndex = 1;
            scFileKbLimit.TextAlignment = HorizontalAlignment.Right;
            scFileKbLimit.ToolTipText = null;
            // 
            // lblMaxFileSize
            // 
            lblMaxFileSize.AutoSize = false;
            lblMaxFileSize.Font = new Font("Segoe UI", 8.25F);
            lblMaxFileSize.Location = new Point(10, 55);
            lblMaxFileSize.Name = "lblMaxFileSize";
            lblMaxFileSize.Size = new Size(274, 20);
            lblMaxFileSize.TabIndex = 14;
            lblMaxFileSize.Text = "Maximum Storable File Size (KB)";
            lblMaxFileSize.TextAlignment = ContentAlignment.MiddleRight;
            lblMaxFileSize.ThemeName = "ControlDefault";
            lblMaxFileSize.ToolTipText = null;
            // 
            // lblMaxPhotoSize
            // 
            lblMaxPhotoSize.AutoSize = false;
            lblMaxPhotoSize.Font = new Font("Segoe UI", 8.25F);
            lblMaxPhotoSize.Location = new Point(10, 81);
            lblMaxPhotoSize.Name = "lblMaxPhotoSize";
            lblMaxPhotoSize.Size = new Size(274, 20);
            lblMaxPhotoSize.TabIndex = 16;
            lblMaxPhotoSize.Text = "Maximum Storable Photo Size (KB)";
            lblMaxPhotoSize.TextAlignment = ContentAlignment.MiddleRight;
            lblMaxPhotoSize.ThemeName = "ControlDefault";
            lblMaxPhotoSize.ToolTipText = null;
            // 
            // scPhotoKbLimit
            // 
            scPhotoKbLimit.AutoSize = false;
            scPhotoKbLimit.Disabled = false;
            scPhotoKbLimit.Location = new Point(290, 81);
            scPhotoKbLimit.Maximum = 999M;
            scPhotoKbLimit.Minimum = -9999M;
            scPhotoKbLimit.Name = "scPhotoKbLimit";
            scPhotoKbLimit.Size = new Size(66, 20);
            scPhotoKbLimit.TabIndex = 2;
            scPhotoKbLimit.TextAlignment = HorizontalAlignment.Right;
            scPhotoKbLimit.ToolTipText = null;
            // 
            // lblStorageMethod
            // 
            lblStorageMethod.AutoSize = false;
            lblStorageMethod.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblStorageMethod.Location = new Point(4, 8);
            lblStorageMethod.Name = "lblStorageMethod";
            lblStorageMethod.Size = new Size(270, 18);
            lblStorageMethod.TabIndex = 17;
            lblStorageMethod.Text = "Storage Method";
            lblStorageMethod.ThemeName = "ControlDefault";
            lblStorageMethod.ToolTipText = null;
            // 
            // groupBox1
            // 
            groupBox1.AccessibleRole = AccessibleRole.Grouping;
            groupBox1.Controls.Add(btnConvert);
            groupBox1.Controls.Add(lblConversionText);
            groupBox1.HeaderText = "Conversion (optional)";
            groupBox1.Location = new Point(4, 120);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(441, 95);
            groupBox1.TabIndex = 18;
            groupBox1.TabStop = false;
            groupBox1.Text = "Conversion (optional)";
            // 
            // btnConvert
            // 
            btnConvert.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnConvert.CausesValidation = false;
            btnConvert.Disabled = false;
            btnConvert.Hidden = false;
            btnConvert.Location = new Point(358, 25);
            btnConvert.Name = "btnConvert";
            btnConvert.SecurityKeyword = default(SecurityKey);
            btnConvert.Size = new Size(77, 24);
            btnConvert.TabIndex = 0;
            btnConvert.Text = "Convert...";
            btnConvert.ThemeName = "ControlDefault";
            btnConvert.ToolTipText = "";
            // 
            // PreferenceFilePhotoStorageUserControl
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(groupBox1);
            Controls.Add(lblStorageMethod);
            Controls.Add(lblMaxPhotoSize);
            Controls.Add(scPhotoKbLimit);
            Controls.Add(lblMaxFileSize);
            Controls.Add(scFileKbLimit);
            Controls.Add(ddOption);
            Name = "PreferenceFilePhotoStorageUserControl";
            Size = new Size(452, 223);
            ((ISupportInitialize)ddOption).EndInit();
            ((ISupportInitialize)lblConversionText).EndInit();
            ((ISupportInitialize)scFileKbLimit).EndInit();
            ((ISupportInitialize)lblMaxFileSize).EndInit();
            ((ISupportInitialize)lblMaxPhotoSize).EndInit();
            ((ISupportInitialize)scPhotoKbLimit).EndInit();
            ((ISupportInitialize)lblStorageMethod).EndInit();
            ((ISupportInitialize)groupBox1).EndInit();
            groupBox1.ResumeLayout(false);
            ((ISupportInitialize)btnConvert).EndInit();
            ResumeLayout(false);
        }
    }
}
