/*
 * Edits one custom field definition record inside a host form, passing data between WinForms
 * controls and a CustomFieldDefinitionChildViewModel through BindingService. InitializeStart must
 * run first: it takes the host's save/close buttons and record usage type, builds the maintenance
 * helper over the four default-value editors, creates and initializes the view model, and
 * subscribes to its events. InitializeDataBindings then binds properties that live on the view
 * model itself. Each RecordToEdit change removes and re-creates the bindings to the record's own
 * properties. Field-definition changes reconfigure the default-value editors and the limit
 * maximum, and every limit change recomputes the limit tool-tip through the helper.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Linq;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
// Custom
using BindingService = prironor.Shared.Services.BindingService;
using Images = prironor.Resources.Images;
using RecordUsageTypeEnum = prironor.Enum.RecordUsageTypeEnum;
using SecurityKey = prironor.Enum.SecurityKey;
using ViewModels = prironor.Client.Common.ViewModels;
using CustomFieldMaintHelper = prironor.Client.Common.Helpers.CustomFieldMaintHelper;
using CustomFieldDefinitionChildViewModel = prironor.Client.Common.ViewModels.SystemLists.CustomFieldDefinitionChildViewModel;
using CustomFieldDefinitionDto = prironor.Shared.DTOs.Picklists.CustomFieldDefinitionDto;

namespace prironor.Client.Common.UserControls.SystemLists
{
    /// <summary>
    /// This is the UserControl used to maintain CustomFieldDefinition records.
    /// </summary>
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class CustomFieldDefinitionChildUserControl : MtListMaintChildUserControl
    {
        #region private fields

        /// <summary>
        /// Supplied by the host form as args[0]; its SaveButton's Enabled follows the edited
        /// record's IsDirty, and its cancel text follows the view model's edit mode.
        /// </summary>
        private ISaveCloseButtonControl _saveCloseButtons;
        /// <summary>
        /// Null until InitializeStart runs, so RefreshFieldLimit and the field-definition handler
        /// must not fire before then.
        /// </summary>
        private ICustomFieldMaintHelper _maintHelper;

        #endregion

        #region constructors and destructors
        
        /// <summary>
        /// Only builds the designer layout; no view model or bindings exist until InitializeStart
        /// is called.
        /// </summary>
        public CustomFieldDefinitionChildUserControl()
        {
            InitializeComponent();
            // Sets the background of all labels in this form to transparent.
            SetTransparentBackground();
        }

        #endregion

        #region properties

        /// <summary>
        /// Every binding lambda and validation closure reads the record through this property, so
        /// they always see the current RecordToEdit rather than a captured record.
        /// </summary>
        private CustomFieldDefinitionChildViewModel SourceVm { get; set;  }

        #endregion

        #region private event handlers

        /// <summary>
        /// Runs on each RecordToEdit change. Every record-level binding is removed first so that no
        /// control stays bound to the previous record; the bindings are then rebuilt against the
        /// new one. If the new record is null, these controls and the save button's Enabled are
        /// left with no binding.
        /// </summary>
        protected override void SourceVm_OnRecordToEditChanged(object sender, EventArgs e)
        {
            // Unbind controls that may need special handling.
            BindingService.Remove(_saveCloseButtons.SaveButton);
            BindingService.Remove(tbFieldName);
            BindingService.Remove(tgImport);
            BindingService.Remove(tgCriteria);
            BindingService.Remove(tgReports);
            BindingService.Remove(tgEmail);
            BindingService.Remove(lblActivitySearch);
            BindingService.Remove(tgFrontDesk);
            BindingService.Remove(tgRequired);
            BindingService.Remove(lblLimit);
            BindingService.Remove(scLimit);
            BindingService.Remove(scSortOrder);
            if (SourceVm.RecordToEdit != null)
            {
                BindingService.Set(tbFieldName, "Text",
                    SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.CustomFieldName);
                BindingService.Set(tgImport, "Value",
                    SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsImportable);
                BindingService.Set(tgCriteria, "Value",
                    SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsQueryable);
                BindingService.Set(tgReports, "Value",
                    SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsReportable);
                BindingService.Set(tgEmail, "Value",
                    SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsEmailable);
                BindingService.Set(tgFrontDesk, "Value",
                    SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsActivitySearchable);
                // Required toggle is only enabled if required is allowed.
                BindingService.SetOneWay(tgRequired, "Enabled",
                    SourceVm, () => SourceVm.IsRequiredEditable);
                BindingService.Set(tgRequired, "Value",
                    SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsRequired);
                // The label and its toggle share one flag, so they always appear or disappear
                // together; the limit label and spinner below work the same way.
                BindingService.SetOneWay(lblActivitySearch, "Visible",
                    SourceVm, () => SourceVm.IsActivitySearchToggleVisible);
                BindingService.SetOneWay(tgFrontDesk, "Visible",
                    SourceVm, () => SourceVm.IsActivitySearchToggleVisible);
                BindingService.SetOneWay(lblLimit, "Visible",
                    SourceVm, () => SourceVm.IsLimitVisible);
                BindingService.SetOneWay(scLimit, "Visible",
                    SourceVm, () => SourceVm.IsLimitVisible);
                BindingService.Set(scLimit, "Value",
                    SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.FieldSizeLimit);
                BindingService.Set(scSortOrder, "Value",
                    SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.SortOrder);
                // Refresh the limit tool-tip after the limit is bound.
                RefreshFieldLimit();

                // Save should be enabled only if the record is dirty.
                // Watch RecordToEdit changes for best dirty indication.
                BindingService.SetOneWay(_saveCloseButtons.SaveButton, "Enabled",
                    SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsDirty);
            }
        }

        #endregion
        
        #region protected overrides

        /// <summary>
        /// Expects exactly args[0] as ISaveCloseButtonControl and args[1] as RecordUsageTypeEnum.
        /// On a mismatch it returns AppErrorInvalidArg before any field is set or any view model is
        /// created.
        /// </summary>
        protected override IResult InitializeStart(object[] args)
        {
            // These args expected from the controlling form.
            var success = CheckArgs(args, new[] { typeof(ISaveCloseButtonControl), typeof(RecordUsageTypeEnum) });
            if (!success)
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");

            _saveCloseButtons = (ISaveCloseButtonControl)args[0];
            // The usage type is only passed on to the view model's constructor.
            var rut = (RecordUsageTypeEnum)args[1];

            // Initialize the helper that binds controls dependent on this UserControls types.
            _maintHelper = new CustomFieldMaintHelper(tbDefaultText, dtDefaultDate, scDefaultNumber, tgDefaultBoolean);

            // Resets the editors before any binding exists, so the controls start from blank
            // values.
            ClearControls();

            // Handlers are attached only after Initialize succeeds, so any event the view model
            // raises during Initialize is not seen here. An error result returns early with no
            // subscriptions and no button setup.
            SourceVm = new CustomFieldDefinitionChildViewModel(VmSvcPkg, rut);
            var result = SourceVm.Initialize(this);
            if (result.IsError)
                return result;
            // The source VM needs to be watched for RecordToEdit changes to be able to dynamically
            // manipulate controls that need BindingService binding to be cleared and reset.
            SourceVm.OnRecordToEditChanged += SourceVm_OnRecordToEditChanged;
            // Special event handlers.
            SourceVm.OnFieldDefinitionChanged += SourceVm_OnFieldDefinitionChanged;
            // Setup limit tool-tip after database quries for length.
            scLimit.ValueChanged += (b, e) => { RefreshFieldLimit(); };
            // Must follow the view model's creation because it subscribes to SourceVm events.
            SetupButtons();
            return result;
        }

        /// <summary>
        /// Binds properties that belong to the view model rather than to the record, so these
        /// bindings survive record changes and are set once. Binding the whole control's Enabled to
        /// IsEditMode disables every child control outside edit mode. The four default-value
        /// editors bind to the view model's typed Default* properties and share
        /// IsDefaultValueEditable.
        /// </summary>
        protected override IResult InitializeDataBindings()
        {
            // These controls get en-mass data binding of enabled properties.
            BindingService.SetOneWay(this, "Enabled",
                SourceVm, () => SourceVm.IsEditMode);
            BindingService.SetOneWay(ddFieldDataType, "Enabled",
                SourceVm, () => SourceVm.IsColumnDataTypeEditable);
            // DisplayMember is set before DataSource so the items are listed by their
            // DisplayValueProperty.
            ddFieldDataType.DisplayMember = "DisplayValueProperty";
            BindingService.Set(ddFieldDataType, "DataSource",
                SourceVm, () => SourceVm.FieldDataTypeList);
            BindingService.Set(ddFieldDataType, "SelectedValue",
                SourceVm, () => SourceVm.SelectedFieldDataType);
            ddFieldCriteriaType.DisplayMember = "DisplayValueProperty";
            BindingService.Set(ddFieldCriteriaType, "DataSource",
                SourceVm, () => SourceVm.FieldCriteriaTypeList);
            BindingService.Set(ddFieldCriteriaType, "SelectedValue",
                SourceVm, () => SourceVm.SelectedFieldCriteriaType);
            BindingService.SetOneWay(tbDefaultText, "Enabled",
                SourceVm, () => SourceVm.IsDefaultValueEditable);
            BindingService.Set(tbDefaultText, "Text",
                SourceVm, () => SourceVm.DefaultText);
            BindingService.SetOneWay(dtDefaultDate, "Enabled",
                SourceVm, () => SourceVm.IsDefaultValueEditable);
            BindingService.Set(dtDefaultDate, "NullableValue",
                SourceVm, () => SourceVm.DefaultDate);
            BindingService.SetOneWay(scDefaultNumber, "Enabled",
                SourceVm, () => SourceVm.IsDefaultValueEditable);
            BindingService.Set(scDefaultNumber, "NullableValue",
                SourceVm, () => SourceVm.DefaultNumber);
            BindingService.SetOneWay(tgDefaultBoolean, "Enabled",
                SourceVm, () => SourceVm.IsDefaultValueEditable);
            BindingService.Set(tgDefaultBoolean, "Value",
                SourceVm, () => SourceVm.DefaultToggle);

            // Button should be visible if the datatype is list.
            BindingService.SetOneWay(btnModifyListValues, "Visible",
                SourceVm, () => SourceVm.IsListButtonVisible);

            return new Ok();
        }

        /// <summary>
        /// Adds three rules. Two of them target tgRequired, and neither reads IsRequired; both fail
        /// on the same record state, namely IsAllowNull false and an empty DefaultValue. They
        /// differ only in IsListButtonVisible, so at most one of their two messages appears at a
        /// time.
        /// </summary>
        protected override IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            // Field name is required.
            var rule = new ValidationRule
            {
                TargetControl = tbFieldName,
                ErrorMessage = "Please enter a value.",
                ValidationTest = () =>
                {
                    // Whitespace counts as a value: "  " passes, while "" or null fails.
                    if (string.IsNullOrEmpty(tbFieldName.Text))
                        return false;
                    return true;
                }
            };
            rules.Add(rule);
            
            rule = new ValidationRule
            {
                TargetControl = tgRequired,
                ErrorMessage = "This field cannot be set as required without a default value.",
                ValidationTest = () =>
                {
                    // Toggle - required
                    if (!SourceVm.IsListButtonVisible && 
                        SourceVm.RecordToEdit != null && 
                        !SourceVm.RecordToEdit.IsAllowNull &&
                        string.IsNullOrEmpty(SourceVm.RecordToEdit.DefaultValue))
                    {
                        return false;
                    }
                    return true;
                }
            };
            rules.Add(rule);

            // Validate list requirements.
            rule = new ValidationRule
            {
                TargetControl = tgRequired,
                ErrorMessage = "This list cannot be set as required without a default list option.",
                ValidationTest = () =>
                {
                    // If List and user sets to required, then there has to be a default. 
                    if (SourceVm.IsListButtonVisible && 
                        SourceVm.RecordToEdit != null &&
                        !SourceVm.RecordToEdit.IsAllowNull && 
                        string.IsNullOrEmpty(SourceVm.RecordToEdit.DefaultValue))
                    {
                        return false;
                    }
                    return true;
                }
            };
            rules.Add(rule);

            return new Ok();
        }

        #endregion

        #region public methods

        /// <summary>
        /// Returns null if called before InitializeStart.
        /// </summary>
        public override IListMaintChildViewModelBase GetSourceViewModel()
        {
            return SourceVm;
        }

        #endregion

        private void SetupButtons()
        {
            // Switches the host's cancel-button text each time the view model reports an edit-mode
            // change.
            SourceVm.OnChildRecordEditModeChanged += (sender, args) => _saveCloseButtons.SetListMaintCancelText(args.IsEditMode);
            // Replaces the image loaded from the designer resources.
            btnModifyListValues.Image = Images.MenuEdit20;
            btnModifyListValues.ClickSecure += (b, e) => { SourceVm.ModifyOptionListValues(); };
            btnModifyListValues.ToolTipText = "Modify list of options for this field.";
        }

        /// <summary>
        /// Acts only when both DTOs are present. Otherwise the default-value editors and
        /// scLimit.Maximum keep their previous setup.
        /// </summary>
        private void SourceVm_OnFieldDefinitionChanged(object sender, Shared.Interfaces.Args.CustomFieldDefinitionChangedEventArgs e)
        {
            if (e.DataTypeDto != null && e.CriteriaTypeDto != null)
            {
                _maintHelper.SetupDataEntryField(e.DataTypeDto, e.CriteriaTypeDto);
                // Set limit, found in datatype dto
                scLimit.Maximum = e.DataTypeDto.MaxFieldLength;
            }
        }

        /// <summary>
        /// Called after the record bindings are rebuilt and on every scLimit change. The spinner's
        /// decimal is truncated toward zero, so 12.7 becomes 12. The helper stores that limit, and
        /// its LimitTip becomes the spinner's tool-tip.
        /// </summary>
        private void RefreshFieldLimit()
        {
            var limit = (int)Math.Truncate(scLimit.Value);
            _maintHelper.SetFieldLimit(limit);
            scLimit.ToolTipText = _maintHelper.LimitTip;
        }
        
        /// <summary>
        /// Resets text, toggle and spinner values. dtDefaultDate, tgFrontDesk and both combo boxes
        /// keep their designer values.
        /// </summary>
        private void ClearControls()
        {
            tbDefaultText.Text = null;
            tbFieldName.Text = null;
            tgRequired.Value = false;
            tgDefaultBoolean.Value = false;
            tgCriteria.Value = false;
            tgEmail.Value = false;
            tgImport.Value = false;
            tgReports.Value = false;
            scDefaultNumber.NullableValue = null;
            scLimit.Value = 0;
            scSortOrder.Value = 0;
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components owns toolTip1, so disposing the container also releases it.
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomFieldDefinitionChildUserControl));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lblFieldName = new prironor.Shared.CustomControls.MtLabel();
            this.tbFieldName = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tgImport = new prironor.Shared.CustomControls.MtToggle();
            this.lblImported = new prironor.Shared.CustomControls.MtLabel();
            this.gbUsedWith = new prironor.Shared.CustomControls.MtGroupBox();
            this.tgFrontDesk = new prironor.Shared.CustomControls.MtToggle();
            this.lblActivitySearch = new prironor.Shared.CustomControls.MtLabel();
            this.tgEmail = new prironor.Shared.CustomControls.MtToggle();
            this.lblEmails = new prironor.Shared.CustomControls.MtLabel();
            this.tgReports = new prironor.Shared.CustomControls.MtToggle();
            this.lblReports = new prironor.Shared.CustomControls.MtLabel();
            this.tgCriteria = new prironor.Shared.CustomControls.MtToggle();
            this.lblCriteria = new prironor.Shared.CustomControls.MtLabel();
            this.ddFieldDataType = new prironor.Shared.CustomControls.MtComboBox();
            this.ddFieldCriteriaType = new prironor.Shared.CustomControls.MtComboBox();
            this.tgRequired = new prironor.Shared.CustomControls.MtToggle();
            this.scSortOrder = new prironor.Shared.CustomControls.MtSpinControl();
            this.lblFieldDataType = new prironor.Shared.CustomControls.MtLabel();
            this.lblFieldCriteriaType = new prironor.Shared.CustomControls.MtLabel();
            this.lblSortOrder = new prironor.Shared.CustomControls.MtLabel();
            this.lblDefaultValue = new prironor.Shared.CustomControls.MtLabel();
            this.lblRequired = new prironor.Shared.CustomControls.MtLabel();
            this.scLimit = new prironor.Shared.CustomControls.MtSpinControl();
            this.lblLimit = new prironor.Shared.CustomControls.MtLabel();
            this.dtDefaultDate = new prironor.Shared.CustomControls.MtDateBox();
            this.scDefaultNumber = new prironor.Shared.CustomControls.MtSpinControl();
            this.tbDefaultText = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tgDefaultBoolean = new prironor.Shared.CustomControls.MtToggle();
            this.btnModifyListValues = new prironor.Shared.CustomControls.MtImageButtonField();
            ((System.ComponentModel.ISupportInitialize)(this.lblFieldName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFieldName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgImport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblImported)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbUsedWith)).BeginInit();
            this.gbUsedWith.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tgFrontDesk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblActivitySearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEmails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgReports)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblReports)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgCriteria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCriteria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddFieldDataType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddFieldCriteriaType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgRequired)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scSortOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFieldDataType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFieldCriteriaType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSortOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDefaultValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRequired)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDefaultDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scDefaultNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDefaultText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgDefaultBoolean)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnModifyListValues)).BeginInit();
            this.SuspendLayout();
            // 
            // lblFieldName
            // 
            this.lblFieldName.AutoSize = false;
            this.lblFieldName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblFieldName.ForeColor = System.Drawing.Color.Black;
            this.lblFieldName.Location = new System.Drawing.Point(6, 3);
            this.lblFieldName.Name = "lblFieldName";
            this.lblFieldName.Size = new System.Drawing.Size(81, 20);
            this.lblFieldName.TabIndex = 179;
            this.lblFieldName.Text = "Field Label";
            this.lblFieldName.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblFieldName.ThemeName = "ControlDefault";
            this.lblFieldName.ToolTipText = null;
            // 
            // tbFieldName
            // 
            this.tbFieldName.IsReadOnlyMt = false;
            this.tbFieldName.Location = new System.Drawing.Point(93, 3);
            this.tbFieldName.MaxLength = 100;
            this.tbFieldName.Name = "tbFieldName";
            this.tbFieldName.ShowNullText = true;
            this.tbFieldName.Size = new System.Drawing.Size(249, 20);
            this.tbFieldName.TabIndex = 0;
            this.tbFieldName.ThemeName = "ControlDefault";
            this.tbFieldName.ToolTipText = null;
            // 
            // tgImport
            // 
            this.tgImport.Location = new System.Drawing.Point(125, 21);
            this.tgImport.Name = "tgImport";
            this.tgImport.OffText = "NO";
            this.tgImport.OnText = "YES";
            this.tgImport.Size = new System.Drawing.Size(50, 20);
            this.tgImport.TabIndex = 0;
            this.tgImport.ThemeName = "ControlDefault";
            this.tgImport.ToolTipText = null;
            this.tgImport.Value = false;
            // 
            // lblImported
            // 
            this.lblImported.AutoSize = false;
            this.lblImported.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblImported.ForeColor = System.Drawing.Color.Black;
            this.lblImported.Location = new System.Drawing.Point(9, 21);
            this.lblImported.Name = "lblImported";
            this.lblImported.Size = new System.Drawing.Size(110, 20);
            this.lblImported.TabIndex = 183;
            this.lblImported.Text = "Data Imports";
            this.lblImported.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblImported.ThemeName = "ControlDefault";
            this.lblImported.ToolTipText = null;
            // 
            // gbUsedWith
            // 
            this.gbUsedWith.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gbUsedWith.Controls.Add(this.tgFrontDesk);
            this.gbUsedWith.Controls.Add(this.lblActivitySearch);
            this.gbUsedWith.Controls.Add(this.tgEmail);
            this.gbUsedWith.Controls.Add(this.lblEmails);
            this.gbUsedWith.Controls.Add(this.tgReports);
            this.gbUsedWith.Controls.Add(this.lblReports);
            this.gbUsedWith.Controls.Add(this.tgCriteria);
            this.gbUsedWith.Controls.Add(this.lblCriteria);
            this.gbUsedWith.Controls.Add(this.tgImport);
            this.gbUsedWith.Controls.Add(this.lblImported);
            this.gbUsedWith.HeaderText = "Available To";
            this.gbUsedWith.Location = new System.Drawing.Point(363, 3);
            this.gbUsedWith.Name = "gbUsedWith";
            this.gbUsedWith.Size = new System.Drawing.Size(197, 156);
            this.gbUsedWith.TabIndex = 11;
            this.gbUsedWith.Text = "Available To";
            // 
            // tgFrontDesk
            // 
            this.tgFrontDesk.Location = new System.Drawing.Point(125, 125);
            this.tgFrontDesk.Name = "tgFrontDesk";
            this.tgFrontDesk.OffText = "NO";
            this.tgFrontDesk.OnText = "YES";
            this.tgFrontDesk.Size = new System.Drawing.Size(50, 20);
            this.tgFrontDesk.TabIndex = 4;
            this.tgFrontDesk.ThemeName = "ControlDefault";
            this.tgFrontDesk.ToolTipText = null;
            this.tgFrontDesk.Value = false;
            // 
            // lblActivitySearch
            // 
            this.lblActivitySearch.AutoSize = false;
            this.lblActivitySearch.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblActivitySearch.ForeColor = System.Drawing.Color.Black;
            this.lblActivitySearch.Location = new System.Drawing.Point(9, 125);
            this.lblActivitySearch.Name = "lblActivitySearch";
            this.lblActivitySearch.Size = new System.Drawing.Size(110, 20);
            this.lblActivitySearch.TabIndex = 189;
            this.lblActivitySearch.Text = "Front Desk Search";
            this.lblActivitySearch.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblActivitySearch.ThemeName = "ControlDefault";
            this.lblActivitySearch.ToolTipText = null;
            // 
            // tgEmail
            // 
            this.tgEmail.Location = new System.Drawing.Point(125, 99);
            this.tgEmail.Name = "tgEmail";
            this.tgEmail.OffText = "NO";
            this.tgEmail.OnText = "YES";
            this.tgEmail.Size = new System.Drawing.Size(50, 20);
            this.tgEmail.TabIndex = 3;
            this.tgEmail.ThemeName = "ControlDefault";
            this.tgEmail.ToolTipText = null;
            this.tgEmail.Value = false;
            // 
            // lblEmails
            // 
            this.lblEmails.AutoSize = false;
            this.lblEmails.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblEmails.ForeColor = System.Drawing.Color.Black;
            this.lblEmails.Location = new System.Drawing.Point(9, 99);
            this.lblEmails.Name = "lblEmails";
            this.lblEmails.Size = new System.Drawing.Size(110, 20);
            this.lblEmails.TabIndex = 187;
            this.lblEmails.Text = "Emails";
            this.lblEmails.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblEmails.ThemeName = "ControlDefault";
            this.lblEmails.ToolTipText = null;
            // 
            // tgReports
            // 
            this.tgReports.Location = new System.Drawing.Point(125, 73);
            this.tgReports.Name = "tgReports";
            this.tgReports.OffText = "NO";
            this.tgReports.OnText = "YES";
            this.tgReports.Size = new System.Drawing.Size(50, 20);
            this.tgReports.TabIndex = 2;
            this.tgReports.ThemeName = "ControlDefault";
            this.tgReports.ToolTipText = null;
            this.tgReports.Value = false;
            // 
            // lblReports
            // 
            this.lblReports.AutoSize = false;
            this.lblReports.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblReports.ForeColor = System.Drawing.Color.Black;
            this.lblReports.Location = new System.Drawing.Point(9, 73);
            this.lblReports.Name = "lblReports";
            this.lblReports.Size = new System.Drawing.Size(110, 20);
            this.lblReports.TabIndex = 185;
            this.lblReports.Text = "Reports and Views";
            this.lblReports.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblReports.ThemeName = "ControlDefault";
            this.lblReports.ToolTipText = null;
            // 
            // tgCriteria
            // 
            this.tgCriteria.Location = new System.Drawing.Point(125, 47);
            this.tgCriteria.Name = "tgCriteria";
            this.tgCriteria.OffText = "NO";
            this.tgCriteria.OnText = "YES";
            this.tgCriteria.Size = new System.Drawing.Size(50, 20);
            this.tgCriteria.TabIndex = 1;
            this.tgCriteria.ThemeName = "ControlDefault";
            this.tgCriteria.ToolTipText = null;
            this.tgCriteria.Value = false;
            // 
            // lblCriteria
            // 
            this.lblCriteria.AutoSize = false;
            this.lblCriteria.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblCriteria.ForeColor = System.Drawing.Color.Black;
            this.lblCriteria.Location = new System.Drawing.Point(9, 47);
            this.lblCriteria.Name = "lblCriteria";
            this.lblCriteria.Size = new System.Drawing.Size(110, 20);
            this.lblCriteria.TabIndex = 185;
            this.lblCriteria.Text = "Advanced Criteria";
            this.lblCriteria.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCriteria.ThemeName = "ControlDefault";
            this.lblCriteria.ToolTipText = null;
            // 
            // ddFieldDataType
            // 
            this.ddFieldDataType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddFieldDataType.AutoSize = false;
            this.ddFieldDataType.DefaultItemsCountInDropDown = 20;
            this.ddFieldDataType.Location = new System.Drawing.Point(93, 30);
            this.ddFieldDataType.MaxDropDownItems = 20;
            this.ddFieldDataType.Name = "ddFieldDataType";
            this.ddFieldDataType.Size = new System.Drawing.Size(103, 20);
            this.ddFieldDataType.TabIndex = 1;
            this.ddFieldDataType.ThemeName = "ControlDefault";
            this.ddFieldDataType.ToolTipText = null;
            // 
            // ddFieldCriteriaType
            // 
            this.ddFieldCriteriaType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddFieldCriteriaType.AutoSize = false;
            this.ddFieldCriteriaType.DefaultItemsCountInDropDown = 20;
            this.ddFieldCriteriaType.Location = new System.Drawing.Point(93, 56);
            this.ddFieldCriteriaType.MaxDropDownItems = 20;
            this.ddFieldCriteriaType.Name = "ddFieldCriteriaType";
            this.ddFieldCriteriaType.Size = new System.Drawing.Size(120, 20);
            this.ddFieldCriteriaType.TabIndex = 3;
            this.ddFieldCriteriaType.ThemeName = "ControlDefault";
            this.ddFieldCriteriaType.ToolTipText = null;
            // 
            // tgRequired
            // 
            this.tgRequired.CausesValidation = false;
            this.tgRequired.Location = new System.Drawing.Point(93, 108);
            this.tgRequired.Name = "tgRequired";
            this.tgRequired.OffText = "NO";
            this.tgRequired.OnText = "YES";
            this.tgRequired.Size = new System.Drawing.Size(50, 20);
            this.tgRequired.TabIndex = 6;
            this.tgRequired.ThemeName = "ControlDefault";
            this.tgRequired.ToolTipText = null;
            this.tgRequired.Value = false;
            // 
            // scSortOrder
            // 
            this.scSortOrder.AutoSize = false;
            this.scSortOrder.Location = new System.Drawing.Point(93, 82);
            this.scSortOrder.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.scSortOrder.Name = "scSortOrder";
            this.scSortOrder.Size = new System.Drawing.Size(59, 20);
            this.scSortOrder.TabIndex = 5;
            this.scSortOrder.TextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.scSortOrder.ToolTipText = null;
            // 
            // lblFieldDataType
            // 
            this.lblFieldDataType.AutoSize = false;
            this.lblFieldDataType.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblFieldDataType.ForeColor = System.Drawing.Color.Black;
            this.lblFieldDataType.Location = new System.Drawing.Point(6, 30);
            this.lblFieldDataType.Name = "lblFieldDataType";
            this.lblFieldDataType.Size = new System.Drawing.Size(81, 20);
            this.lblFieldDataType.TabIndex = 194;
            this.lblFieldDataType.Text = "Data Type";
            this.lblFieldDataType.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblFieldDataType.ThemeName = "ControlDefault";
            this.lblFieldDataType.ToolTipText = null;
            // 
            // lblFieldCriteriaType
            // 
            this.lblFieldCriteriaType.AutoSize = false;
            this.lblFieldCriteriaType.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblFieldCriteriaType.ForeColor = System.Drawing.Color.Black;
            this.lblFieldCriteriaType.Location = new System.Drawing.Point(6, 56);
            this.lblFieldCriteriaType.Name = "lblFieldCriteriaType";
            this.lblFieldCriteriaType.Size = new System.Drawing.Size(81, 20);
            this.lblFieldCriteriaType.TabIndex = 180;
            this.lblFieldCriteriaType.Text = "Field Style";
            this.lblFieldCriteriaType.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblFieldCriteriaType.ThemeName = "ControlDefault";
            this.lblFieldCriteriaType.ToolTipText = null;
            // 
            // lblSortOrder
            // 
            this.lblSortOrder.AutoSize = false;
            this.lblSortOrder.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblSortOrder.ForeColor = System.Drawing.Color.Black;
            this.lblSortOrder.Location = new System.Drawing.Point(6, 82);
            this.lblSortOrder.Name = "lblSortOrder";
            this.lblSortOrder.Size = new System.Drawing.Size(81, 20);
            this.lblSortOrder.TabIndex = 180;
            this.lblSortOrder.Text = "Sort Order";
            this.lblSortOrder.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSortOrder.ThemeName = "ControlDefault";
            this.lblSortOrder.ToolTipText = null;
            // 
            // lblDefaultValue
            // 
            this.lblDefaultValue.AutoSize = false;
            this.lblDefaultValue.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblDefaultValue.ForeColor = System.Drawing.Color.Black;
            this.lblDefaultValue.Location = new System.Drawing.Point(6, 135);
            this.lblDefaultValue.Name = "lblDefaultValue";
            this.lblDefaultValue.Size = new System.Drawing.Size(81, 20);
            this.lblDefaultValue.TabIndex = 180;
            this.lblDefaultValue.Text = "Default Value";
            this.lblDefaultValue.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDefaultValue.ThemeName = "ControlDefault";
            this.lblDefaultValue.ToolTipText = null;
            // 
            // lblRequired
            // 
            this.lblRequired.AutoSize = false;
            this.lblRequired.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblRequired.ForeColor = System.Drawing.Color.Black;
            this.lblRequired.Location = new System.Drawing.Point(6, 109);
            this.lblRequired.Name = "lblRequired";
            this.lblRequired.Size = new System.Drawing.Size(81, 20);
            this.lblRequired.TabIndex = 195;
            this.lblRequired.Text = "Required";
            this.lblRequired.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblRequired.ThemeName = "ControlDefault";
            this.lblRequired.ToolTipText = null;
            // 
            // scLimit
            // 
            this.scLimit.AutoSize = false;
            this.scLimit.Location = new System.Drawing.Point(255, 30);
            this.scLimit.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.scLimit.Name = "scLimit";
            this.scLimit.Size = new System.Drawing.Size(43, 20);
            this.scLimit.TabIndex = 2;
            this.scLimit.TextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.scLimit.ToolTipText = null;
            // 
            // lblLimit
            // 
            this.lblLimit.AutoSize = false;
            this.lblLimit.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblLimit.ForeColor = System.Drawing.Color.Black;
            this.lblLimit.Location = new System.Drawing.Point(202, 30);
            this.lblLimit.Name = "lblLimit";
            this.lblLimit.Size = new System.Drawing.Size(47, 20);
            this.lblLimit.TabIndex = 197;
            this.lblLimit.Text = "Limit";
            this.lblLimit.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblLimit.ThemeName = "ControlDefault";
            this.lblLimit.ToolTipText = null;
            // 
            // dtDefaultDate
            // 
            this.dtDefaultDate.AutoSize = false;
            this.dtDefaultDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtDefaultDate.Location = new System.Drawing.Point(253, 82);
            this.dtDefaultDate.Name = "dtDefaultDate";
            this.dtDefaultDate.Size = new System.Drawing.Size(89, 20);
            this.dtDefaultDate.TabIndex = 9;
            this.dtDefaultDate.TabStop = false;
            this.dtDefaultDate.Text = "02/01/2021";
            this.dtDefaultDate.ThemeName = "ControlDefault";
            this.dtDefaultDate.ToolTipText = null;
            this.dtDefaultDate.Value = new System.DateTime(2021, 2, 1, 0, 0, 0, 0);
            // 
            // scDefaultNumber
            // 
            this.scDefaultNumber.AutoSize = false;
            this.scDefaultNumber.DecimalPlaces = 2;
            this.scDefaultNumber.Location = new System.Drawing.Point(253, 108);
            this.scDefaultNumber.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.scDefaultNumber.Name = "scDefaultNumber";
            this.scDefaultNumber.ShowUpDownButtons = false;
            this.scDefaultNumber.Size = new System.Drawing.Size(89, 20);
            this.scDefaultNumber.TabIndex = 10;
            this.scDefaultNumber.TextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.scDefaultNumber.ToolTipText = null;
            // 
            // tbDefaultText
            // 
            this.tbDefaultText.IsReadOnlyMt = false;
            this.tbDefaultText.Location = new System.Drawing.Point(93, 135);
            this.tbDefaultText.MaxLength = 40;
            this.tbDefaultText.Name = "tbDefaultText";
            this.tbDefaultText.ShowNullText = true;
            this.tbDefaultText.Size = new System.Drawing.Size(249, 20);
            this.tbDefaultText.TabIndex = 7;
            this.tbDefaultText.ThemeName = "ControlDefault";
            this.tbDefaultText.ToolTipText = null;
            // 
            // tgDefaultBoolean
            // 
            this.tgDefaultBoolean.Location = new System.Drawing.Point(197, 108);
            this.tgDefaultBoolean.Name = "tgDefaultBoolean";
            this.tgDefaultBoolean.OffText = "NO";
            this.tgDefaultBoolean.OnText = "YES";
            this.tgDefaultBoolean.Size = new System.Drawing.Size(50, 20);
            this.tgDefaultBoolean.TabIndex = 8;
            this.tgDefaultBoolean.ThemeName = "ControlDefault";
            this.tgDefaultBoolean.ToolTipText = null;
            this.tgDefaultBoolean.Value = false;
            // 
            // btnModifyListValues
            // 
            this.btnModifyListValues.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnModifyListValues.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnModifyListValues.Image = ((System.Drawing.Image)(resources.GetObject("btnModifyListValues.Image")));
            this.btnModifyListValues.Location = new System.Drawing.Point(216, 54);
            this.btnModifyListValues.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.btnModifyListValues.Name = "btnModifyListValues";
            this.btnModifyListValues.SecurityKeyword = SecurityKey.None;
            this.btnModifyListValues.Size = new System.Drawing.Size(22, 22);
            this.btnModifyListValues.TabIndex = 4;
            this.btnModifyListValues.Text = "mtImageButtonField1";
            this.btnModifyListValues.ThemeName = "ControlDefault";
            this.btnModifyListValues.ToolTipText = "";
            // 
            // CustomFieldDefinitionChildUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnModifyListValues);
            this.Controls.Add(this.tgDefaultBoolean);
            this.Controls.Add(this.tbDefaultText);
            this.Controls.Add(this.scDefaultNumber);
            this.Controls.Add(this.dtDefaultDate);
            this.Controls.Add(this.lblLimit);
            this.Controls.Add(this.scLimit);
            this.Controls.Add(this.lblRequired);
            this.Controls.Add(this.lblDefaultValue);
            this.Controls.Add(this.lblSortOrder);
            this.Controls.Add(this.lblFieldCriteriaType);
            this.Controls.Add(this.lblFieldDataType);
            this.Controls.Add(this.scSortOrder);
            this.Controls.Add(this.tgRequired);
            this.Controls.Add(this.ddFieldCriteriaType);
            this.Controls.Add(this.ddFieldDataType);
            this.Controls.Add(this.gbUsedWith);
            this.Controls.Add(this.lblFieldName);
            this.Controls.Add(this.tbFieldName);
            this.Name = "CustomFieldDefinitionChildUserControl";
            this.Size = new System.Drawing.Size(569, 171);
            ((System.ComponentModel.ISupportInitialize)(this.lblFieldName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFieldName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgImport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblImported)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbUsedWith)).EndInit();
            this.gbUsedWith.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tgFrontDesk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblActivitySearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEmails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgReports)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblReports)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgCriteria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCriteria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddFieldDataType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddFieldCriteriaType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgRequired)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scSortOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFieldDataType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFieldCriteriaType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSortOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDefaultValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRequired)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDefaultDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scDefaultNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDefaultText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgDefaultBoolean)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnModifyListValues)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolTip toolTip1;
        private Shared.CustomControls.MtLabel lblFieldName;
        private Shared.CustomControls.MtTextBoxControl tbFieldName;
        private Shared.CustomControls.MtToggle tgImport;
        private Shared.CustomControls.MtLabel lblImported;
        private Shared.CustomControls.MtGroupBox gbUsedWith;
        private Shared.CustomControls.MtToggle tgEmail;
        private Shared.CustomControls.MtLabel lblEmails;
        private Shared.CustomControls.MtToggle tgReports;
        private Shared.CustomControls.MtLabel lblReports;
        private Shared.CustomControls.MtToggle tgCriteria;
        private Shared.CustomControls.MtLabel lblCriteria;
        private Shared.CustomControls.MtToggle tgFrontDesk;
        private Shared.CustomControls.MtLabel lblActivitySearch;
        private Shared.CustomControls.MtComboBox ddFieldDataType;
        private Shared.CustomControls.MtComboBox ddFieldCriteriaType;
        /// <summary>
        /// Enabled follows IsRequiredEditable and Value follows the record's IsRequired; both
        /// required-default validation rules report against this control.
        /// </summary>
        private Shared.CustomControls.MtToggle tgRequired;
        private Shared.CustomControls.MtSpinControl scSortOrder;
        private Shared.CustomControls.MtLabel lblFieldDataType;
        private Shared.CustomControls.MtLabel lblFieldCriteriaType;
        private Shared.CustomControls.MtLabel lblSortOrder;
        private Shared.CustomControls.MtLabel lblDefaultValue;
        private Shared.CustomControls.MtLabel lblRequired;
        /// <summary>
        /// Its maximum is reset from the selected data type's MaxFieldLength, and each ValueChanged
        /// event refreshes its tool-tip through the helper.
        /// </summary>
        private Shared.CustomControls.MtSpinControl scLimit;
        private Shared.CustomControls.MtLabel lblLimit;
        private Shared.CustomControls.MtDateBox dtDefaultDate;
        private Shared.CustomControls.MtSpinControl scDefaultNumber;
        private Shared.CustomControls.MtTextBoxControl tbDefaultText;
        private Shared.CustomControls.MtToggle tgDefaultBoolean;
        /// <summary>
        /// Shown only while IsListButtonVisible is true; a click asks the view model to modify the
        /// option list values.
        /// </summary>
        private Shared.CustomControls.MtImageButtonField btnModifyListValues;
    }
}
