/*
 * A user control for reading a driver license from a card scan. Raw text is typed or scanned into
 * one text box, handed to a view model that splits it into license fields, and those fields are
 * shown for editing. InitializeStart checks and stores the two arguments, gets the scan service by
 * its export name, and builds and initializes the view model. It then wires the Read and Reset
 * buttons. InitializeDataBindings then ties every input control to SourceVm or to its LicenseData,
 * and enables the host's Save button only while that data has changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;
using prironor.Client.Members.ViewModels;
using prironor.Client.Members.Views;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Members;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Extensions;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;
using prironor.Shared.UserControls;
using prironor.Mef;
using prironor.Enum;
namespace prironor.Client.Members.UserControls
{
    /// <summary>
    /// The constructor only builds the controls. Every binding reads SourceVm, which is set only in
    /// InitializeStart, so InitializeStart must succeed before InitializeDataBindings runs or the
    /// bindings would use a null view model.
    /// </summary>
    public class DriverLicenseScanUserControl : MtUserControlBase
    {
        #region Class Members

        /// <summary>
        /// Save and close bar owned by the host and passed in as the second argument. Only its
        /// SaveButton's Enabled state is bound here.
        /// </summary>
        private SaveCloseUserControl _buttonBar;
        /// <summary>
        /// First argument. Its Value is the DriverLicenseDto the view model works on.
        /// </summary>
        private ViewDataTDto<DriverLicenseDto> _viewData;

        #endregion

        #region Constructor

        /// <summary>
        /// Default Constructor
        /// Don't add business logic or call methods/functions
        /// here. Add them in the LoadDataInMemory.
        /// Exception:This must be the first line.
        /// InitializeComponent();
        /// </summary>
        public DriverLicenseScanUserControl()
        {
            // Every designer-created field, such as tbScanData or btnRead, is null until this call
            // returns.
            InitializeComponent();

            // Set this on all UC controls to inherit the background from
            // its parent tabview.
            SetTransparentBackground();
        }

        #endregion

        #region Private Properties

        /// <summary>
        /// Property to access business logic via a 'typed'
        /// ViewModel.
        /// </summary>
        private DriverLicenseScanViewModel SourceVm { get; set; }

        #endregion

        #region Overriden AppUserControlBase Methods

        /// <summary>
        /// Runs after InitializeComponent.
        /// </summary>
        protected override IResult InitializeStart(object[] args)
        {
            // Validate the count and types of parameters required and passed in.
            if (!CheckArgs(args, typeof(ViewDataTDto<DriverLicenseDto>),
                typeof(SaveCloseUserControl)))
            {
                // Returning here leaves _viewData, _buttonBar and SourceVm unassigned.
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            // Cast the parameters to their proper types.
            _viewData = (ViewDataTDto<DriverLicenseDto>)args[0];
            // The indexes follow the type order given to CheckArgs: view data first, button bar
            // second.
            _buttonBar = (SaveCloseUserControl)args[1];

            // Setup the service for ScanData.
            var service = MefService.GetExportedValue<IDriverLicenseScanService>("1D");

            // Build the ViewModel instance.
            SourceVm =
                new DriverLicenseScanViewModel(VmSvcPkg, _viewData.Value, service);

            // Initialize the ViewModel.
            var result = SourceVm.Initialize(this);

            // A failed view model Initialize is passed up unchanged, and the buttons are never
            // wired.
            if (result.IsError)
            {
                return result;
            }

            // Handlers are attached only after Initialize succeeded, so they always act on a ready
            // view model.
            SetupButtons();


            return new Ok();
        }

        /// <summary>
        /// Call BindingService.Set on each bound (user input) Control.
        /// </summary>
        protected override IResult InitializeDataBindings()
        {
            // The two-way binding with OnPropertyChanged pushes every character into ScanData as
            // it arrives, not only when focus leaves the box.
            BindingService.Set<string>(tbScanData, nameof(tbScanData.Text), SourceVm, () => SourceVm.ScanData,
                DataSourceUpdateMode.OnPropertyChanged, true);
            // One-way only. The scanned group, and every field inside it, is enabled just while
            // IsScanCompleted is true.
            BindingService.SetOneWay<bool>(gbScannedBox, nameof(gbScannedBox.Enabled), SourceVm, () => SourceVm.IsScanCompleted);
            // Read stays disabled until the view model reports IsReadEnabled, which governs when a
            // click can reach ProcessScannedData.
            BindingService.SetOneWay<bool>(btnRead, nameof(btnRead.Enabled), SourceVm, () => SourceVm.IsReadEnabled);
            // The source here is the LicenseData object rather than SourceVm, so each edit writes
            // straight into the license DTO that IsDirty tracks.
            BindingService.Set<string>(tbFirstName, nameof(tbFirstName.Text), SourceVm.LicenseData,
                () => SourceVm.LicenseData.FirstName, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set<string>(tbMiddleName, nameof(tbMiddleName.Text), SourceVm.LicenseData,
                () => SourceVm.LicenseData.MiddleName, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set<string>(tbLastName, nameof(tbLastName.Text), SourceVm.LicenseData,
                () => SourceVm.LicenseData.LastName, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set<string>(tbSuffix, nameof(tbSuffix.Text), SourceVm.LicenseData,
                () => SourceVm.LicenseData.NameSuffix, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set<string>(tbAddress, nameof(tbAddress.Text), SourceVm.LicenseData,
                () => SourceVm.LicenseData.Address, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set<string>(tbCity, nameof(tbCity.Text), SourceVm.LicenseData,
                () => SourceVm.LicenseData.City, DataSourceUpdateMode.OnPropertyChanged, true);

            // ComboBox
            BindingService.Set<BindingList<StateListDto>>(ddState, nameof(ddState.DataSource), SourceVm,
                () => SourceVm.StateList, DataSourceUpdateMode.OnPropertyChanged, true);
            // Set by property name, so each StateListDto shows its DisplayValueProperty. It is set
            // between the DataSource binding and the SelectedValue binding.
            ddState.DisplayMember = nameof(StateListDto.DisplayValueProperty);
            // No ValueMember is set, and the bound type is StateListDto, so the selection is
            // exchanged with SelectedState as a whole list item.
            BindingService.Set<StateListDto>(ddState, nameof(ddState.SelectedValue), SourceVm,
                () => SourceVm.SelectedState, DataSourceUpdateMode.OnPropertyChanged, true);

            BindingService.Set<string>(tbZip, nameof(tbZip.Text), SourceVm.LicenseData,
                () => SourceVm.LicenseData.PostalCode, DataSourceUpdateMode.OnPropertyChanged, true);

            // ComboBox
            BindingService.Set<BindingList<CountryListDto>>(ddCountry, nameof(ddCountry.DataSource), SourceVm,
                () => SourceVm.CountryList, DataSourceUpdateMode.OnPropertyChanged, true);
            // Same pattern as the state list: show DisplayValueProperty, and exchange whole
            // CountryListDto items with SelectedCountry.
            ddCountry.DisplayMember = nameof(CountryListDto.DisplayValueProperty);
            BindingService.Set<CountryListDto>(ddCountry, nameof(ddCountry.SelectedValue), SourceVm,
                () => SourceVm.SelectedCountry, DataSourceUpdateMode.OnPropertyChanged, true);

            // Binding NullableValue as DateTime? lets BirthDate stay null. The date set in the
            // designer is only the control's starting value.
            BindingService.Set<DateTime?>(dtBirthdate, nameof(dtBirthdate.NullableValue), SourceVm.LicenseData,
                () => SourceVm.LicenseData.BirthDate, DataSourceUpdateMode.OnPropertyChanged, true);

            // ComboBox
            BindingService.Set<BindingList<GenderListDto>>(ddGender, nameof(ddGender.DataSource), SourceVm,
                () => SourceVm.GenderList, DataSourceUpdateMode.OnPropertyChanged, true);
            // Same pattern again: GenderListDto items are shown by DisplayValueProperty and
            // exchanged whole with SelectedGender.
            ddGender.DisplayMember = nameof(GenderListDto.DisplayValueProperty);
            BindingService.Set<GenderListDto>(ddGender, nameof(ddGender.SelectedValue), SourceVm,
                () => SourceVm.SelectedGender, DataSourceUpdateMode.OnPropertyChanged, true);

            // The license number and the physical description fields are plain text bindings into
            // LicenseData, with no parsing or unit conversion here.
            BindingService.Set<string>(tbNumber, nameof(tbNumber.Text), SourceVm.LicenseData,
                () => SourceVm.LicenseData.LicenseNumber, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set<string>(tbHeight, nameof(tbHeight.Text), SourceVm.LicenseData,
                () => SourceVm.LicenseData.Height, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set<string>(tbWeight, nameof(tbWeight.Text), SourceVm.LicenseData,
                () => SourceVm.LicenseData.Weight, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set<string>(tbHairColor, nameof(tbHairColor.Text), SourceVm.LicenseData,
                () => SourceVm.LicenseData.HairColor, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set<string>(tbEyeColor, nameof(tbEyeColor.Text), SourceVm.LicenseData,
                () => SourceVm.LicenseData.EyeColor, DataSourceUpdateMode.OnPropertyChanged, true);

            // One-way from IsDirty. Save is enabled only after a field in LicenseData has changed,
            // whether by a read or by a manual edit.
            BindingService.SetOneWay<bool>(_buttonBar.SaveButton, nameof(_buttonBar.SaveButton.Enabled), SourceVm.LicenseData,
                () => SourceVm.LicenseData.IsDirty);

            return new Ok();
        }

        /// <summary>
        /// No validation rules are added for this control.
        /// </summary>
        protected override IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            return new Ok();
        }
        #endregion

        /// <summary>
        /// Making Read the accept button means pressing Enter runs the same processing as clicking
        /// Read.
        /// </summary>
        private void SetupButtons()
        {
            // Set the accept button.
            SetAcceptButton(btnRead);

            // Read button
            btnRead.ClickSecure += (e, p) =>
            {
                // The event arguments are ignored. All parsing and field filling happens inside
                // the view model.
                SourceVm.ProcessScannedData();
            };
            btnRead.ToolTipText = "Process and display the scanned card data.";

            // Reset button
            btnReset.ClickSecure += (e, p) =>
            {
                // Clear the view model state first, then put focus back into the scan box so the
                // next scan's characters land there, as the title label asks.
                SourceVm.Reset();
                // Without this, focus stays on the Reset button and scanned input would not reach
                // ScanData.
                tbScanData.Focus();
            };
            btnReset.ToolTipText = "Clear fields for a new scan.";
        }

        #region Designer
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                // Only the designer container is disposed here. The base class handles the rest.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tbScanData = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.lblFirstName = new prironor.Shared.CustomControls.MtLabel();
            this.lblScan = new prironor.Shared.CustomControls.MtLabelTitle();
            this.btnRead = new prironor.Shared.CustomControls.MtButton();
            this.btnReset = new prironor.Shared.CustomControls.MtButton();
            this.lblMiddleName = new prironor.Shared.CustomControls.MtLabel();
            this.lblLastName = new prironor.Shared.CustomControls.MtLabel();
            this.lblSuffix = new prironor.Shared.CustomControls.MtLabel();
            this.lblAddress = new prironor.Shared.CustomControls.MtLabel();
            this.lblBirthdate = new prironor.Shared.CustomControls.MtLabel();
            this.lblGender = new prironor.Shared.CustomControls.MtLabel();
            this.lblNumber = new prironor.Shared.CustomControls.MtLabel();
            this.lblHeight = new prironor.Shared.CustomControls.MtLabel();
            this.lblWeight = new prironor.Shared.CustomControls.MtLabel();
            this.lblHairColor = new prironor.Shared.CustomControls.MtLabel();
            this.lblEyeColor = new prironor.Shared.CustomControls.MtLabel();
            this.tbFirstName = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tbMiddleName = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tbLastName = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tbSuffix = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tbAddress = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tbZip = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tbCity = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.ddState = new prironor.Shared.CustomControls.MtComboBox();
            this.dtBirthdate = new prironor.Shared.CustomControls.MtDateBox();
            this.ddGender = new prironor.Shared.CustomControls.MtComboBox();
            this.tbNumber = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tbHeight = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tbWeight = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tbHairColor = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tbEyeColor = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.ddNumberTarget = new prironor.Shared.CustomControls.MtComboBox();
            this.ddHeightTarget = new prironor.Shared.CustomControls.MtComboBox();
            this.ddWeightTarget = new prironor.Shared.CustomControls.MtComboBox();
            this.ddHairColorTarget = new prironor.Shared.CustomControls.MtComboBox();
            this.ddEyeColorTarget = new prironor.Shared.CustomControls.MtComboBox();
            this.gbScannedBox = new prironor.Shared.CustomControls.MtGroupBox();
            this.lblCountry = new prironor.Shared.CustomControls.MtLabel();
            this.ddCountry = new prironor.Shared.CustomControls.MtComboBox();
            this.gbDestinationBox = new prironor.Shared.CustomControls.MtGroupBox();
            this.tbCountryTarget = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tbZipTarget = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tbStateTarget = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tbSexTarget = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tbBirthdateTarget = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tbCityTarget = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tbAddressTarget = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tbSuffixTarget = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tbLastNameTarget = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tbMiddleNameTarget = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tbFirstNameTarget = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.mtLabelTitle1 = new prironor.Shared.CustomControls.MtLabelTitle();
            ((System.ComponentModel.ISupportInitialize)(this.tbScanData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFirstName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblScan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRead)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnReset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMiddleName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLastName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSuffix)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBirthdate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblGender)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblWeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHairColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEyeColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFirstName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMiddleName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLastName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSuffix)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbZip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtBirthdate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddGender)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbWeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbHairColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbEyeColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddNumberTarget)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddHeightTarget)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddWeightTarget)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddHairColorTarget)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddEyeColorTarget)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbScannedBox)).BeginInit();
            this.gbScannedBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblCountry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddCountry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbDestinationBox)).BeginInit();
            this.gbDestinationBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbCountryTarget)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbZipTarget)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbStateTarget)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSexTarget)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBirthdateTarget)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCityTarget)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAddressTarget)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSuffixTarget)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLastNameTarget)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMiddleNameTarget)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFirstNameTarget)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabelTitle1)).BeginInit();
            this.SuspendLayout();
            // 
            // tbScanData
            // 
            this.tbScanData.Disabled = false;
            this.tbScanData.IsReadOnlyMt = false;
            this.tbScanData.Location = new System.Drawing.Point(42, 35);
            this.tbScanData.MaxLength = 32000;
            this.tbScanData.Name = "tbScanData";
            this.tbScanData.ShowNullText = true;
            this.tbScanData.Size = new System.Drawing.Size(458, 23);
            this.tbScanData.TabIndex = 0;
            this.tbScanData.ToolTipText = null;
            this.tbScanData.WordWrap = false;
            // 
            // lblFirstName
            // 
            this.lblFirstName.AutoSize = false;
            this.lblFirstName.Location = new System.Drawing.Point(8, 21);
            this.lblFirstName.Name = "lblFirstName";
            this.lblFirstName.Size = new System.Drawing.Size(84, 20);
            this.lblFirstName.TabIndex = 1;
            this.lblFirstName.Text = "First Name";
            this.lblFirstName.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblFirstName.ThemeName = "ControlDefault";
            this.lblFirstName.ToolTipText = null;
            // 
            // lblScan
            // 
            this.lblScan.AutoSize = false;
            this.lblScan.Location = new System.Drawing.Point(1, 35);
            this.lblScan.Name = "lblScan";
            this.lblScan.Size = new System.Drawing.Size(35, 18);
            this.lblScan.TabIndex = 2;
            this.lblScan.Text = "Scan";
            this.lblScan.ThemeName = "ControlDefault";
            this.lblScan.ToolTipText = null;
            // 
            // btnRead
            // 
            this.btnRead.CausesValidation = false;
            this.btnRead.Disabled = false;
            this.btnRead.Location = new System.Drawing.Point(510, 34);
            this.btnRead.Name = "btnRead";
            this.btnRead.SecurityKeyword = default(prironor.Enum.SecurityKey);
            this.btnRead.Size = new System.Drawing.Size(110, 24);
            this.btnRead.TabIndex = 1;
            this.btnRead.Text = "Read";
            this.btnRead.ThemeName = "ControlDefault";
            this.btnRead.ToolTipText = "";
            // 
            // btnReset
            // 
            this.btnReset.CausesValidation = false;
            this.btnReset.Disabled = false;
            this.btnReset.Location = new System.Drawing.Point(626, 34);
            this.btnReset.Name = "btnReset";
            this.btnReset.SecurityKeyword = default(prironor.Enum.SecurityKey);
            this.btnReset.Size = new System.Drawing.Size(59, 24);
            this.btnReset.TabIndex = 2;
            this.btnReset.Text = "Reset";
            this.btnReset.ThemeName = "ControlDefault";
            this.btnReset.ToolTipText = "";
            // 
            // lblMiddleName
            // 
            this.lblMiddleName.AutoSize = false;
            this.lblMiddleName.Location = new System.Drawing.Point(8, 47);
            this.lblMiddleName.Name = "lblMiddleName";
            this.lblMiddleName.Size = new System.Drawing.Size(84, 20);
            this.lblMiddleName.TabIndex = 5;
            this.lblMiddleName.Text = "Middle Name";
            this.lblMiddleName.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblMiddleName.ThemeName = "ControlDefault";
            this.lblMiddleName.ToolTipText = null;
            // 
            // lblLastName
            // 
            this.lblLastName.AutoSize = false;
            this.lblLastName.Location = new System.Drawing.Point(8, 73);
            this.lblLastName.Name = "lblLastName";
            this.lblLastName.Size = new System.Drawing.Size(84, 20);
            this.lblLastName.TabIndex = 2;
            this.lblLastName.Text = "Last Name";
            this.lblLastName.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblLastName.ThemeName = "ControlDefault";
            this.lblLastName.ToolTipText = null;
            // 
            // lblSuffix
            // 
            this.lblSuffix.AutoSize = false;
            this.lblSuffix.Location = new System.Drawing.Point(8, 99);
            this.lblSuffix.Name = "lblSuffix";
            this.lblSuffix.Size = new System.Drawing.Size(84, 20);
            this.lblSuffix.TabIndex = 6;
            this.lblSuffix.Text = "Suffix";
            this.lblSuffix.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSuffix.ThemeName = "ControlDefault";
            this.lblSuffix.ToolTipText = null;
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = false;
            this.lblAddress.Location = new System.Drawing.Point(8, 125);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(84, 20);
            this.lblAddress.TabIndex = 7;
            this.lblAddress.Text = "Address";
            this.lblAddress.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblAddress.ThemeName = "ControlDefault";
            this.lblAddress.ToolTipText = null;
            // 
            // lblBirthdate
            // 
            this.lblBirthdate.AutoSize = false;
            this.lblBirthdate.Location = new System.Drawing.Point(8, 252);
            this.lblBirthdate.Name = "lblBirthdate";
            this.lblBirthdate.Size = new System.Drawing.Size(84, 20);
            this.lblBirthdate.TabIndex = 11;
            this.lblBirthdate.Text = "Birthdate";
            this.lblBirthdate.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblBirthdate.ThemeName = "ControlDefault";
            this.lblBirthdate.ToolTipText = null;
            // 
            // lblGender
            // 
            this.lblGender.AutoSize = false;
            this.lblGender.Location = new System.Drawing.Point(8, 278);
            this.lblGender.Name = "lblGender";
            this.lblGender.Size = new System.Drawing.Size(84, 20);
            this.lblGender.TabIndex = 12;
            this.lblGender.Text = "Gender";
            this.lblGender.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblGender.ThemeName = "ControlDefault";
            this.lblGender.ToolTipText = null;
            // 
            // lblNumber
            // 
            this.lblNumber.AutoSize = false;
            this.lblNumber.Location = new System.Drawing.Point(8, 304);
            this.lblNumber.Name = "lblNumber";
            this.lblNumber.Size = new System.Drawing.Size(84, 20);
            this.lblNumber.TabIndex = 13;
            this.lblNumber.Text = "Number";
            this.lblNumber.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblNumber.ThemeName = "ControlDefault";
            this.lblNumber.ToolTipText = null;
            // 
            // lblHeight
            // 
            this.lblHeight.AutoSize = false;
            this.lblHeight.Location = new System.Drawing.Point(8, 330);
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Size = new System.Drawing.Size(84, 20);
            this.lblHeight.TabIndex = 14;
            this.lblHeight.Text = "Height";
            this.lblHeight.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblHeight.ThemeName = "ControlDefault";
            this.lblHeight.ToolTipText = null;
            // 
            // lblWeight
            // 
            this.lblWeight.AutoSize = false;
            this.lblWeight.Location = new System.Drawing.Point(36, 356);
            this.lblWeight.Name = "lblWeight";
            this.lblWeight.Size = new System.Drawing.Size(56, 20);
            this.lblWeight.TabIndex = 15;
            this.lblWeight.Text = "Weight";
            this.lblWeight.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblWeight.ThemeName = "ControlDefault";
            this.lblWeight.ToolTipText = null;
            // 
            // lblHairColor
            // 
            this.lblHairColor.AutoSize = false;
            this.lblHairColor.Location = new System.Drawing.Point(8, 382);
            this.lblHairColor.Name = "lblHairColor";
            this.lblHairColor.Size = new System.Drawing.Size(84, 20);
            this.lblHairColor.TabIndex = 16;
            this.lblHairColor.Text = "Hair Color";
            this.lblHairColor.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblHairColor.ThemeName = "ControlDefault";
            this.lblHairColor.ToolTipText = null;
            // 
            // lblEyeColor
            // 
            this.lblEyeColor.AutoSize = false;
            this.lblEyeColor.Location = new System.Drawing.Point(8, 408);
            this.lblEyeColor.Name = "lblEyeColor";
            this.lblEyeColor.Size = new System.Drawing.Size(84, 20);
            this.lblEyeColor.TabIndex = 17;
            this.lblEyeColor.Text = "Eye Color";
            this.lblEyeColor.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblEyeColor.ThemeName = "ControlDefault";
            this.lblEyeColor.ToolTipText = null;
            // 
            // tbFirstName
            // 
            this.tbFirstName.Disabled = false;
            this.tbFirstName.IsReadOnlyMt = false;
            this.tbFirstName.Location = new System.Drawing.Point(98, 21);
            this.tbFirstName.MaxLength = 100;
            this.tbFirstName.Name = "tbFirstName";
            this.tbFirstName.ShowNullText = true;
            this.tbFirstName.Size = new System.Drawing.Size(189, 20);
            this.tbFirstName.TabIndex = 0;
            this.tbFirstName.ToolTipText = null;
            // 
            // tbMiddleName
            // 
            this.tbMiddleName.Disabled = false;
            this.tbMiddleName.IsReadOnlyMt = false;
            this.tbMiddleName.Location = new System.Drawing.Point(98, 47);
            this.tbMiddleName.MaxLength = 100;
            this.tbMiddleName.Name = "tbMiddleName";
            this.tbMiddleName.ShowNullText = true;
            this.tbMiddleName.Size = new System.Drawing.Size(189, 20);
            this.tbMiddleName.TabIndex = 1;
            this.tbMiddleName.ToolTipText = null;
            // 
            // tbLastName
            // 
            this.tbLastName.Disabled = false;
            this.tbLastName.IsReadOnlyMt = false;
            this.tbLastName.Location = new System.Drawing.Point(98, 73);
            this.tbLastName.MaxLength = 100;
            this.tbLastName.Name = "tbLastName";
            this.tbLastName.ShowNullText = true;
            this.tbLastName.Size = new System.Drawing.Size(189, 20);
            this.tbLastName.TabIndex = 2;
            this.tbLastName.ToolTipText = null;
            // 
            // tbSuffix
            // 
            this.tbSuffix.Disabled = false;
            this.tbSuffix.IsReadOnlyMt = false;
            this.tbSuffix.Location = new System.Drawing.Point(98, 99);
            this.tbSuffix.MaxLength = 100;
            this.tbSuffix.Name = "tbSuffix";
            this.tbSuffix.ShowNullText = true;
            this.tbSuffix.Size = new System.Drawing.Size(189, 20);
            this.tbSuffix.TabIndex = 3;
            this.tbSuffix.ToolTipText = null;
            // 
            // tbAddress
            // 
            this.tbAddress.Disabled = false;
            this.tbAddress.IsReadOnlyMt = false;
            this.tbAddress.Location = new System.Drawing.Point(98, 125);
            this.tbAddress.MaxLength = 500;
            this.tbAddress.Name = "tbAddress";
            this.tbAddress.ShowNullText = true;
            this.tbAddress.Size = new System.Drawing.Size(371, 69);
            this.tbAddress.TabIndex = 4;
            this.tbAddress.ToolTipText = null;
            // 
            // tbZip
            // 
            this.tbZip.Disabled = false;
            this.tbZip.IsReadOnlyMt = false;
            this.tbZip.Location = new System.Drawing.Point(372, 200);
            this.tbZip.MaxLength = 100;
            this.tbZip.Name = "tbZip";
            this.tbZip.NullText = "Postal Code";
            this.tbZip.ShowNullText = true;
            this.tbZip.Size = new System.Drawing.Size(97, 20);
            this.tbZip.TabIndex = 7;
            this.tbZip.ToolTipText = null;
            // 
            // tbCity
            // 
            this.tbCity.Disabled = false;
            this.tbCity.IsReadOnlyMt = false;
            this.tbCity.Location = new System.Drawing.Point(98, 200);
            this.tbCity.MaxLength = 100;
            this.tbCity.Name = "tbCity";
            this.tbCity.NullText = "City";
            this.tbCity.ShowNullText = true;
            this.tbCity.Size = new System.Drawing.Size(206, 20);
            this.tbCity.TabIndex = 5;
            this.tbCity.ToolTipText = null;
            // 
            // ddState
            // 
            this.ddState.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddState.AutoSize = false;
            this.ddState.DefaultItemsCountInDropDown = 20;
            this.ddState.Disabled = false;
            this.ddState.DropDownAnimationEnabled = true;
            this.ddState.Location = new System.Drawing.Point(310, 200);
            this.ddState.MaxDropDownItems = 20;
            this.ddState.Name = "ddState";
            this.ddState.Size = new System.Drawing.Size(56, 20);
            this.ddState.TabIndex = 6;
            this.ddState.ThemeName = "ControlDefault";
            this.ddState.ToolTipText = null;
            // 
            // dtBirthdate
            // 
            this.dtBirthdate.AutoSize = false;
            this.dtBirthdate.Disabled = false;
            this.dtBirthdate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtBirthdate.Location = new System.Drawing.Point(98, 252);
            this.dtBirthdate.Name = "dtBirthdate";
            this.dtBirthdate.Size = new System.Drawing.Size(95, 20);
            this.dtBirthdate.TabIndex = 8;
            this.dtBirthdate.TabStop = false;
            this.dtBirthdate.Text = "08/01/2021";
            this.dtBirthdate.ThemeName = "ControlDefault";
            this.dtBirthdate.ToolTipText = null;
            this.dtBirthdate.Value = new System.DateTime(2021, 8, 1, 0, 0, 0, 0);
            // 
            // ddGender
            // 
            this.ddGender.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddGender.AutoSize = false;
            this.ddGender.DefaultItemsCountInDropDown = 20;
            this.ddGender.Disabled = false;
            this.ddGender.DropDownAnimationEnabled = true;
            this.ddGender.Location = new System.Drawing.Point(98, 278);
            this.ddGender.MaxDropDownItems = 20;
            this.ddGender.Name = "ddGender";
            this.ddGender.Size = new System.Drawing.Size(95, 20);
            this.ddGender.TabIndex = 9;
            this.ddGender.ThemeName = "ControlDefault";
            this.ddGender.ToolTipText = null;
            // 
            // tbNumber
            // 
            this.tbNumber.Disabled = false;
            this.tbNumber.IsReadOnlyMt = false;
            this.tbNumber.Location = new System.Drawing.Point(98, 304);
            this.tbNumber.MaxLength = 100;
            this.tbNumber.Name = "tbNumber";
            this.tbNumber.ShowNullText = true;
            this.tbNumber.Size = new System.Drawing.Size(177, 20);
            this.tbNumber.TabIndex = 10;
            this.tbNumber.ToolTipText = null;
            // 
            // tbHeight
            // 
            this.tbHeight.Disabled = false;
            this.tbHeight.IsReadOnlyMt = false;
            this.tbHeight.Location = new System.Drawing.Point(98, 330);
            this.tbHeight.MaxLength = 100;
            this.tbHeight.Name = "tbHeight";
            this.tbHeight.ShowNullText = true;
            this.tbHeight.Size = new System.Drawing.Size(97, 20);
            this.tbHeight.TabIndex = 11;
            this.tbHeight.ToolTipText = null;
            // 
            // tbWeight
            // 
            this.tbWeight.Disabled = false;
            this.tbWeight.IsReadOnlyMt = false;
            this.tbWeight.Location = new System.Drawing.Point(98, 356);
            this.tbWeight.MaxLength = 100;
            this.tbWeight.Name = "tbWeight";
            this.tbWeight.ShowNullText = true;
            this.tbWeight.Size = new System.Drawing.Size(97, 20);
            this.tbWeight.TabIndex = 12;
            this.tbWeight.ToolTipText = null;
            // 
            // tbHairColor
            // 
            this.tbHairColor.Disabled = false;
            this.tbHairColor.IsReadOnlyMt = false;
            this.tbHairColor.Location = new System.Drawing.Point(98, 382);
            this.tbHairColor.MaxLength = 100;
            this.tbHairColor.Name = "tbHairColor";
            this.tbHairColor.ShowNullText = true;
            this.tbHairColor.Size = new System.Drawing.Size(97, 20);
            this.tbHairColor.TabIndex = 13;
            this.tbHairColor.ToolTipText = null;
            // 
            // tbEyeColor
            // 
            this.tbEyeColor.Disabled = false;
            this.tbEyeColor.IsReadOnlyMt = false;
            this.tbEyeColor.Location = new System.Drawing.Point(98, 408);
            this.tbEyeColor.MaxLength = 100;
            this.tbEyeColor.Name = "tbEyeColor";
            this.tbEyeColor.ShowNullText = true;
            this.tbEyeColor.Size = new System.Drawing.Size(97, 20);
            this.tbEyeColor.TabIndex = 14;
            this.tbEyeColor.ToolTipText = null;
            // 
            // ddNumberTarget
            // 
            this.ddNumberTarget.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddNumberTarget.AutoSize = false;
            this.ddNumberTarget.DefaultItemsCountInDropDown = 20;
            this.ddNumberTarget.Disabled = false;
            this.ddNumberTarget.DropDownAnimationEnabled = true;
            this.ddNumberTarget.Location = new System.Drawing.Point(14, 304);
            this.ddNumberTarget.MaxDropDownItems = 20;
            this.ddNumberTarget.Name = "ddNumberTarget";
            this.ddNumberTarget.Size = new System.Drawing.Size(152, 20);
            this.ddNumberTarget.TabIndex = 10;
            this.ddNumberTarget.ThemeName = "ControlDefault";
            this.ddNumberTarget.ToolTipText = null;
            // 
            // ddHeightTarget
            // 
            this.ddHeightTarget.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddHeightTarget.AutoSize = false;
            this.ddHeightTarget.DefaultItemsCountInDropDown = 20;
            this.ddHeightTarget.Disabled = false;
            this.ddHeightTarget.DropDownAnimationEnabled = true;
            this.ddHeightTarget.Location = new System.Drawing.Point(14, 330);
            this.ddHeightTarget.MaxDropDownItems = 20;
            this.ddHeightTarget.Name = "ddHeightTarget";
            this.ddHeightTarget.Size = new System.Drawing.Size(152, 20);
            this.ddHeightTarget.TabIndex = 11;
            this.ddHeightTarget.ThemeName = "ControlDefault";
            this.ddHeightTarget.ToolTipText = null;
            // 
            // ddWeightTarget
            // 
            this.ddWeightTarget.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddWeightTarget.AutoSize = false;
            this.ddWeightTarget.DefaultItemsCountInDropDown = 20;
            this.ddWeightTarget.Disabled = false;
            this.ddWeightTarget.DropDownAnimationEnabled = true;
            this.ddWeightTarget.Location = new System.Drawing.Point(14, 356);
            this.ddWeightTarget.MaxDropDownItems = 20;
            this.ddWeightTarget.Name = "ddWeightTarget";
            this.ddWeightTarget.Size = new System.Drawing.Size(152, 20);
            this.ddWeightTarget.TabIndex = 12;
            this.ddWeightTarget.ThemeName = "ControlDefault";
            this.ddWeightTarget.ToolTipText = null;
            // 
            // ddHairColorTarget
            // 
            this.ddHairColorTarget.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddHairColorTarget.AutoSize = false;
            this.ddHairColorTarget.DefaultItemsCountInDropDown = 20;
            this.ddHairColorTarget.Disabled = false;
            this.ddHairColorTarget.DropDownAnimationEnabled = true;
            this.ddHairColorTarget.Location = new System.Drawing.Point(14, 382);
            this.ddHairColorTarget.MaxDropDownItems = 20;
            this.ddHairColorTarget.Name = "ddHairColorTarget";
            this.ddHairColorTarget.Size = new System.Drawing.Size(152, 20);
            this.ddHairColorTarget.TabIndex = 13;
            this.ddHairColorTarget.ThemeName = "ControlDefault";
            this.ddHairColorTarget.ToolTipText = null;
            // 
            // ddEyeColorTarget
            // 
            this.ddEyeColorTarget.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddEyeColorTarget.AutoSize = false;
            this.ddEyeColorTarget.DefaultItemsCountInDropDown = 20;
            this.ddEyeColorTarget.Disabled = false;
            this.ddEyeColorTarget.DropDownAnimationEnabled = true;
            this.ddEyeColorTarget.Location = new System.Drawing.Point(14, 408);
            this.ddEyeColorTarget.MaxDropDownItems = 20;
            this.ddEyeColorTarget.Name = "ddEyeColorTarget";
            this.ddEyeColorTarget.Size = new System.Drawing.Size(152, 20);
            this.ddEyeColorTarget.TabIndex = 14;
            this.ddEyeColorTarget.ThemeName = "ControlDefault";
            this.ddEyeColorTarget.ToolTipText = null;
            // 
            // gbScannedBox
            // 
            this.gbScannedBox.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gbScannedBox.Controls.Add(this.lblCountry);
            this.gbScannedBox.Controls.Add(this.ddCountry);
            this.gbScannedBox.Controls.Add(this.tbFirstName);
            this.gbScannedBox.Controls.Add(this.lblFirstName);
            this.gbScannedBox.Controls.Add(this.lblMiddleName);
            this.gbScannedBox.Controls.Add(this.lblLastName);
            this.gbScannedBox.Controls.Add(this.lblSuffix);
            this.gbScannedBox.Controls.Add(this.lblAddress);
            this.gbScannedBox.Controls.Add(this.lblBirthdate);
            this.gbScannedBox.Controls.Add(this.tbEyeColor);
            this.gbScannedBox.Controls.Add(this.lblGender);
            this.gbScannedBox.Controls.Add(this.tbHairColor);
            this.gbScannedBox.Controls.Add(this.lblNumber);
            this.gbScannedBox.Controls.Add(this.tbWeight);
            this.gbScannedBox.Controls.Add(this.lblHeight);
            this.gbScannedBox.Controls.Add(this.tbHeight);
            this.gbScannedBox.Controls.Add(this.lblWeight);
            this.gbScannedBox.Controls.Add(this.tbNumber);
            this.gbScannedBox.Controls.Add(this.lblHairColor);
            this.gbScannedBox.Controls.Add(this.ddGender);
            this.gbScannedBox.Controls.Add(this.lblEyeColor);
            this.gbScannedBox.Controls.Add(this.dtBirthdate);
            this.gbScannedBox.Controls.Add(this.tbMiddleName);
            this.gbScannedBox.Controls.Add(this.ddState);
            this.gbScannedBox.Controls.Add(this.tbLastName);
            this.gbScannedBox.Controls.Add(this.tbCity);
            this.gbScannedBox.Controls.Add(this.tbSuffix);
            this.gbScannedBox.Controls.Add(this.tbZip);
            this.gbScannedBox.Controls.Add(this.tbAddress);
            this.gbScannedBox.HeaderText = "Scanned Data";
            this.gbScannedBox.Location = new System.Drawing.Point(10, 71);
            this.gbScannedBox.Name = "gbScannedBox";
            this.gbScannedBox.Size = new System.Drawing.Size(490, 442);
            this.gbScannedBox.TabIndex = 3;
            this.gbScannedBox.Text = "Scanned Data";
            // 
            // lblCountry
            // 
            this.lblCountry.AutoSize = false;
            this.lblCountry.Location = new System.Drawing.Point(8, 226);
            this.lblCountry.Name = "lblCountry";
            this.lblCountry.Size = new System.Drawing.Size(84, 20);
            this.lblCountry.TabIndex = 19;
            this.lblCountry.Text = "Country";
            this.lblCountry.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCountry.ThemeName = "ControlDefault";
            this.lblCountry.ToolTipText = null;
            // 
            // ddCountry
            // 
            this.ddCountry.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddCountry.AutoSize = false;
            this.ddCountry.DefaultItemsCountInDropDown = 20;
            this.ddCountry.Disabled = false;
            this.ddCountry.DropDownAnimationEnabled = true;
            this.ddCountry.Location = new System.Drawing.Point(98, 226);
            this.ddCountry.MaxDropDownItems = 20;
            this.ddCountry.Name = "ddCountry";
            this.ddCountry.Size = new System.Drawing.Size(206, 20);
            this.ddCountry.TabIndex = 18;
            this.ddCountry.ThemeName = "ControlDefault";
            this.ddCountry.ToolTipText = null;
            // 
            // gbDestinationBox
            // 
            this.gbDestinationBox.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gbDestinationBox.Controls.Add(this.tbCountryTarget);
            this.gbDestinationBox.Controls.Add(this.tbZipTarget);
            this.gbDestinationBox.Controls.Add(this.tbStateTarget);
            this.gbDestinationBox.Controls.Add(this.tbSexTarget);
            this.gbDestinationBox.Controls.Add(this.tbBirthdateTarget);
            this.gbDestinationBox.Controls.Add(this.tbCityTarget);
            this.gbDestinationBox.Controls.Add(this.tbAddressTarget);
            this.gbDestinationBox.Controls.Add(this.tbSuffixTarget);
            this.gbDestinationBox.Controls.Add(this.tbLastNameTarget);
            this.gbDestinationBox.Controls.Add(this.tbMiddleNameTarget);
            this.gbDestinationBox.Controls.Add(this.tbFirstNameTarget);
            this.gbDestinationBox.Controls.Add(this.ddNumberTarget);
            this.gbDestinationBox.Controls.Add(this.ddHeightTarget);
            this.gbDestinationBox.Controls.Add(this.ddEyeColorTarget);
            this.gbDestinationBox.Controls.Add(this.ddWeightTarget);
            this.gbDestinationBox.Controls.Add(this.ddHairColorTarget);
            this.gbDestinationBox.HeaderText = "Destination Field";
            this.gbDestinationBox.Location = new System.Drawing.Point(506, 71);
            this.gbDestinationBox.Name = "gbDestinationBox";
            this.gbDestinationBox.Size = new System.Drawing.Size(183, 442);
            this.gbDestinationBox.TabIndex = 4;
            this.gbDestinationBox.Text = "Destination Field";
            // 
            // tbCountryTarget
            // 
            this.tbCountryTarget.BackColor = System.Drawing.SystemColors.Info;
            this.tbCountryTarget.Disabled = false;
            this.tbCountryTarget.IsReadOnly = true;
            this.tbCountryTarget.IsReadOnlyMt = true;
            this.tbCountryTarget.Location = new System.Drawing.Point(14, 226);
            this.tbCountryTarget.MaxLength = 100;
            this.tbCountryTarget.Name = "tbCountryTarget";
            this.tbCountryTarget.ShowNullText = true;
            this.tbCountryTarget.Size = new System.Drawing.Size(152, 20);
            this.tbCountryTarget.TabIndex = 15;
            this.tbCountryTarget.TabStop = false;
            this.tbCountryTarget.Text = "Country";
            this.tbCountryTarget.ToolTipText = null;
            // 
            // tbZipTarget
            // 
            this.tbZipTarget.BackColor = System.Drawing.SystemColors.Info;
            this.tbZipTarget.Disabled = false;
            this.tbZipTarget.IsReadOnly = true;
            this.tbZipTarget.IsReadOnlyMt = true;
            this.tbZipTarget.Location = new System.Drawing.Point(120, 200);
            this.tbZipTarget.MaxLength = 100;
            this.tbZipTarget.Name = "tbZipTarget";
            this.tbZipTarget.ShowNullText = true;
            this.tbZipTarget.Size = new System.Drawing.Size(46, 20);
            this.tbZipTarget.TabIndex = 7;
            this.tbZipTarget.TabStop = false;
            this.tbZipTarget.Text = "ZIP";
            this.tbZipTarget.ToolTipText = null;
            // 
            // tbStateTarget
            // 
            this.tbStateTarget.BackColor = System.Drawing.SystemColors.Info;
            this.tbStateTarget.Disabled = false;
            this.tbStateTarget.IsReadOnly = true;
            this.tbStateTarget.IsReadOnlyMt = true;
            this.tbStateTarget.Location = new System.Drawing.Point(66, 200);
            this.tbStateTarget.MaxLength = 100;
            this.tbStateTarget.Name = "tbStateTarget";
            this.tbStateTarget.ShowNullText = true;
            this.tbStateTarget.Size = new System.Drawing.Size(48, 20);
            this.tbStateTarget.TabIndex = 6;
            this.tbStateTarget.TabStop = false;
            this.tbStateTarget.Text = "State";
            this.tbStateTarget.ToolTipText = null;
            // 
            // tbSexTarget
            // 
            this.tbSexTarget.BackColor = System.Drawing.SystemColors.Info;
            this.tbSexTarget.Disabled = false;
            this.tbSexTarget.IsReadOnly = true;
            this.tbSexTarget.IsReadOnlyMt = true;
            this.tbSexTarget.Location = new System.Drawing.Point(14, 278);
            this.tbSexTarget.MaxLength = 100;
            this.tbSexTarget.Name = "tbSexTarget";
            this.tbSexTarget.ShowNullText = true;
            this.tbSexTarget.Size = new System.Drawing.Size(152, 20);
            this.tbSexTarget.TabIndex = 9;
            this.tbSexTarget.TabStop = false;
            this.tbSexTarget.Text = "Sex";
            this.tbSexTarget.ToolTipText = null;
            // 
            // tbBirthdateTarget
            // 
            this.tbBirthdateTarget.BackColor = System.Drawing.SystemColors.Info;
            this.tbBirthdateTarget.Disabled = false;
            this.tbBirthdateTarget.IsReadOnly = true;
            this.tbBirthdateTarget.IsReadOnlyMt = true;
            this.tbBirthdateTarget.Location = new System.Drawing.Point(14, 252);
            this.tbBirthdateTarget.MaxLength = 100;
            this.tbBirthdateTarget.Name = "tbBirthdateTarget";
            this.tbBirthdateTarget.ShowNullText = true;
            this.tbBirthdateTarget.Size = new System.Drawing.Size(152, 20);
            this.tbBirthdateTarget.TabIndex = 8;
            this.tbBirthdateTarget.TabStop = false;
            this.tbBirthdateTarget.Text = "Birthdate";
            this.tbBirthdateTarget.ToolTipText = null;
            // 
            // tbCityTarget
            // 
            this.tbCityTarget.BackColor = System.Drawing.SystemColors.Info;
            this.tbCityTarget.Disabled = false;
            this.tbCityTarget.IsReadOnly = true;
            this.tbCityTarget.IsReadOnlyMt = true;
            this.tbCityTarget.Location = new System.Drawing.Point(14, 200);
            this.tbCityTarget.MaxLength = 100;
            this.tbCityTarget.Name = "tbCityTarget";
            this.tbCityTarget.ShowNullText = true;
            this.tbCityTarget.Size = new System.Drawing.Size(46, 20);
            this.tbCityTarget.TabIndex = 5;
            this.tbCityTarget.TabStop = false;
            this.tbCityTarget.Text = "City";
            this.tbCityTarget.ToolTipText = null;
            // 
            // tbAddressTarget
            // 
            this.tbAddressTarget.BackColor = System.Drawing.SystemColors.Info;
            this.tbAddressTarget.Disabled = false;
            this.tbAddressTarget.IsReadOnly = true;
            this.tbAddressTarget.IsReadOnlyMt = true;
            this.tbAddressTarget.Location = new System.Drawing.Point(14, 125);
            this.tbAddressTarget.MaxLength = 100;
            this.tbAddressTarget.Name = "tbAddressTarget";
            this.tbAddressTarget.ShowNullText = true;
            this.tbAddressTarget.Size = new System.Drawing.Size(152, 69);
            this.tbAddressTarget.TabIndex = 4;
            this.tbAddressTarget.TabStop = false;
            this.tbAddressTarget.Text = "Address";
            this.tbAddressTarget.ToolTipText = null;
            // 
            // tbSuffixTarget
            // 
            this.tbSuffixTarget.BackColor = System.Drawing.SystemColors.Info;
            this.tbSuffixTarget.Disabled = false;
            this.tbSuffixTarget.IsReadOnly = true;
            this.tbSuffixTarget.IsReadOnlyMt = true;
            this.tbSuffixTarget.Location = new System.Drawing.Point(14, 99);
            this.tbSuffixTarget.MaxLength = 100;
            this.tbSuffixTarget.Name = "tbSuffixTarget";
            this.tbSuffixTarget.ShowNullText = true;
            this.tbSuffixTarget.Size = new System.Drawing.Size(152, 20);
            this.tbSuffixTarget.TabIndex = 3;
            this.tbSuffixTarget.TabStop = false;
            this.tbSuffixTarget.Text = "Suffix";
            this.tbSuffixTarget.ToolTipText = null;
            // 
            // tbLastNameTarget
            // 
            this.tbLastNameTarget.BackColor = System.Drawing.SystemColors.Info;
            this.tbLastNameTarget.Disabled = false;
            this.tbLastNameTarget.IsReadOnly = true;
            this.tbLastNameTarget.IsReadOnlyMt = true;
            this.tbLastNameTarget.Location = new System.Drawing.Point(14, 73);
            this.tbLastNameTarget.MaxLength = 100;
            this.tbLastNameTarget.Name = "tbLastNameTarget";
            this.tbLastNameTarget.ShowNullText = true;
            this.tbLastNameTarget.Size = new System.Drawing.Size(152, 20);
            this.tbLastNameTarget.TabIndex = 2;
            this.tbLastNameTarget.TabStop = false;
            this.tbLastNameTarget.Text = "Last Name";
            this.tbLastNameTarget.ToolTipText = null;
            // 
            // tbMiddleNameTarget
            // 
            this.tbMiddleNameTarget.BackColor = System.Drawing.SystemColors.Info;
            this.tbMiddleNameTarget.Disabled = false;
            this.tbMiddleNameTarget.IsReadOnly = true;
            this.tbMiddleNameTarget.IsReadOnlyMt = true;
            this.tbMiddleNameTarget.Location = new System.Drawing.Point(14, 47);
            this.tbMiddleNameTarget.MaxLength = 100;
            this.tbMiddleNameTarget.Name = "tbMiddleNameTarget";
            this.tbMiddleNameTarget.ShowNullText = true;
            this.tbMiddleNameTarget.Size = new System.Drawing.Size(152, 20);
            this.tbMiddleNameTarget.TabIndex = 1;
            this.tbMiddleNameTarget.TabStop = false;
            this.tbMiddleNameTarget.Text = "Middle Name";
            this.tbMiddleNameTarget.ToolTipText = null;
            // 
            // tbFirstNameTarget
            // 
            this.tbFirstNameTarget.BackColor = System.Drawing.SystemColors.Info;
            this.tbFirstNameTarget.Disabled = false;
            this.tbFirstNameTarget.IsReadOnly = true;
            this.tbFirstNameTarget.IsReadOnlyMt = true;
            this.tbFirstNameTarget.Location = new System.Drawing.Point(14, 21);
            this.tbFirstNameTarget.MaxLength = 100;
            this.tbFirstNameTarget.Name = "tbFirstNameTarget";
            this.tbFirstNameTarget.ShowNullText = true;
            this.tbFirstNameTarget.Size = new System.Drawing.Size(152, 20);
            this.tbFirstNameTarget.TabIndex = 0;
            this.tbFirstNameTarget.TabStop = false;
            this.tbFirstNameTarget.Text = "First Name";
            this.tbFirstNameTarget.ToolTipText = null;
            // 
            // mtLabelTitle1
            // 
            this.mtLabelTitle1.AutoSize = false;
            this.mtLabelTitle1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mtLabelTitle1.ForeColor = System.Drawing.Color.Navy;
            this.mtLabelTitle1.Location = new System.Drawing.Point(1, 4);
            this.mtLabelTitle1.Name = "mtLabelTitle1";
            this.mtLabelTitle1.Size = new System.Drawing.Size(562, 18);
            this.mtLabelTitle1.TabIndex = 5;
            this.mtLabelTitle1.Text = "Be sure the cursor is in the Scan field before scanning the card.";
            this.mtLabelTitle1.ThemeName = "ControlDefault";
            this.mtLabelTitle1.ToolTipText = null;
            // 
            // DriverLicenseScanUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.mtLabelTitle1);
            this.Controls.Add(this.gbDestinationBox);
            this.Controls.Add(this.gbScannedBox);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.lblScan);
            this.Controls.Add(this.tbScanData);
            this.Name = "DriverLicenseScanUserControl";
            this.Size = new System.Drawing.Size(704, 525);
            ((System.ComponentModel.ISupportInitialize)(this.tbScanData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFirstName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblScan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRead)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnReset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMiddleName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLastName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSuffix)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBirthdate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblGender)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblWeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHairColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEyeColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFirstName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMiddleName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLastName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSuffix)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbZip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtBirthdate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddGender)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbWeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbHairColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbEyeColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddNumberTarget)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddHeightTarget)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddWeightTarget)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddHairColorTarget)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddEyeColorTarget)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbScannedBox)).EndInit();
            this.gbScannedBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblCountry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddCountry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbDestinationBox)).EndInit();
            this.gbDestinationBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbCountryTarget)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbZipTarget)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbStateTarget)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSexTarget)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBirthdateTarget)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCityTarget)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAddressTarget)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSuffixTarget)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLastNameTarget)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMiddleNameTarget)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFirstNameTarget)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabelTitle1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// MaxLength 32000 leaves room for the whole raw scan text in one box.
        /// </summary>
        private prironor.Shared.CustomControls.MtTextBoxControl tbScanData;
        private prironor.Shared.CustomControls.MtLabel lblFirstName;
        private prironor.Shared.CustomControls.MtLabelTitle lblScan;
        private prironor.Shared.CustomControls.MtButton btnRead;
        private prironor.Shared.CustomControls.MtButton btnReset;
        private prironor.Shared.CustomControls.MtLabel lblMiddleName;
        private prironor.Shared.CustomControls.MtLabel lblLastName;
        private prironor.Shared.CustomControls.MtLabel lblSuffix;
        private prironor.Shared.CustomControls.MtLabel lblAddress;
        private prironor.Shared.CustomControls.MtLabel lblBirthdate;
        private prironor.Shared.CustomControls.MtLabel lblGender;
        private prironor.Shared.CustomControls.MtLabel lblNumber;
        private prironor.Shared.CustomControls.MtLabel lblHeight;
        private prironor.Shared.CustomControls.MtLabel lblWeight;
        private prironor.Shared.CustomControls.MtLabel lblHairColor;
        private prironor.Shared.CustomControls.MtLabel lblEyeColor;
        private prironor.Shared.CustomControls.MtTextBoxControl tbFirstName;
        private prironor.Shared.CustomControls.MtTextBoxControl tbMiddleName;
        private prironor.Shared.CustomControls.MtTextBoxControl tbLastName;
        private prironor.Shared.CustomControls.MtTextBoxControl tbSuffix;
        private prironor.Shared.CustomControls.MtTextBoxControl tbAddress;
        private prironor.Shared.CustomControls.MtTextBoxControl tbZip;
        private prironor.Shared.CustomControls.MtTextBoxControl tbCity;
        private prironor.Shared.CustomControls.MtComboBox ddState;
        private prironor.Shared.CustomControls.MtDateBox dtBirthdate;
        private prironor.Shared.CustomControls.MtComboBox ddGender;
        private prironor.Shared.CustomControls.MtTextBoxControl tbNumber;
        private prironor.Shared.CustomControls.MtTextBoxControl tbHeight;
        private prironor.Shared.CustomControls.MtTextBoxControl tbWeight;
        private prironor.Shared.CustomControls.MtTextBoxControl tbHairColor;
        private prironor.Shared.CustomControls.MtTextBoxControl tbEyeColor;
        /// <summary>
        /// The target combos and read-only caption boxes sit in the destination group at the same
        /// vertical positions as their scanned counterparts, lining each scanned field up with its
        /// caption.
        /// </summary>
        private prironor.Shared.CustomControls.MtComboBox ddNumberTarget;
        private prironor.Shared.CustomControls.MtComboBox ddHeightTarget;
        private prironor.Shared.CustomControls.MtComboBox ddWeightTarget;
        private prironor.Shared.CustomControls.MtComboBox ddHairColorTarget;
        private prironor.Shared.CustomControls.MtComboBox ddEyeColorTarget;
        private prironor.Shared.CustomControls.MtGroupBox gbScannedBox;
        private prironor.Shared.CustomControls.MtGroupBox gbDestinationBox;
        private prironor.Shared.CustomControls.MtTextBoxControl tbZipTarget;
        private prironor.Shared.CustomControls.MtTextBoxControl tbStateTarget;
        private prironor.Shared.CustomControls.MtTextBoxControl tbSexTarget;
        private prironor.Shared.CustomControls.MtTextBoxControl tbBirthdateTarget;
        private prironor.Shared.CustomControls.MtTextBoxControl tbCityTarget;
        private prironor.Shared.CustomControls.MtTextBoxControl tbAddressTarget;
        private prironor.Shared.CustomControls.MtTextBoxControl tbSuffixTarget;
        private prironor.Shared.CustomControls.MtTextBoxControl tbLastNameTarget;
        private prironor.Shared.CustomControls.MtTextBoxControl tbMiddleNameTarget;
        private prironor.Shared.CustomControls.MtTextBoxControl tbFirstNameTarget;
        private prironor.Shared.CustomControls.MtLabel lblCountry;
        private prironor.Shared.CustomControls.MtComboBox ddCountry;
        private prironor.Shared.CustomControls.MtTextBoxControl tbCountryTarget;
        /// <summary>
        /// Title label carrying the instruction to keep the cursor in the Scan field before
        /// scanning.
        /// </summary>
        private prironor.Shared.CustomControls.MtLabelTitle mtLabelTitle1;

        #endregion


    }
}
