/*
 * Lets the user edit one advanced search criterion: a link from the previous criterion, a left
 * parenthesis, a data type, field, operator and value, a link to the next criterion, and a right
 * parenthesis. InitializeStart receives the host's save and cancel buttons and an open-search DTO,
 * builds the view model and subscribes to its events. InitializeDataBindings ties the combo boxes
 * to the view model's lists and selections, so it needs the SourceVm that InitializeStart creates.
 * When the view model reports a newly selected field, a factory-made data-entry control takes the
 * placeholder's place, and its value changes flow back into the view model. SaveChanges validates
 * this control, then the data-entry control, and then lets the view model save.
 */
using prironor.Client.Common.ViewModels.AdvCriteria;
using prironor.Mef;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.Database;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.Queries;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace prironor.Client.Common.UserControls.AdvCriteria
{
    public class EditAdvCriteriaChildUserControl : MtListMaintChildUserControl
    {
        /// <summary>
        /// Both buttons belong to the host and are passed in through args. This control only drives
        /// their Enabled state.
        /// </summary>
        private MtButton _saveButton;
        private MtButton _cancelButton;
        private IAdvancedCriteriaUserControlFactory _advCriteriaDataValueFactory;
        /// <summary>
        /// The data-entry control shown in place of tbDataValuePlaceholder. It is null until a
        /// field is selected and again after a reset.
        /// </summary>
        private IAdvancedCriteriaUserControl _currentDataValueUserControl;

        private IContainer components;
        private ToolTip toolTip1;
        private MtComboBox ddRparen;
        private MtComboBox ddLparen;
        private MtLabel lblValue;
        private MtLabel lblOperator;
        private MtLabel lblFieldName;
        private MtLabel lblDatatype;
        private MtTextBoxControl tbDataValuePlaceholder;
        private MtComboBox ddOperator;
        private MtComboBox ddFieldName;
        private MtComboBox ddDataType;
        private MtGroupBox gbFromPrevious;
        private MtComboBox ddPreviousBoolean;
        private MtGroupBox gbBoolean;
        private MtComboBox ddCurrentBoolean;
        private MtGroupBox gbActiveCriteria;
        private MtLabelTitle lblLparen;
        private MtLabel lblRparen;

        public delegate void AdvCriteriaEditModeChanged(object sender, ListMaintEditModeChangedEventArgs e);

        public EditAdvCriteriaChildUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
        }

        /// <summary>
        /// Stays null until InitializeStart builds it, so every binding, rule and handler here
        /// depends on that call.
        /// </summary>
        private EditAdvCriteriaChildViewModel SourceVm { get; set; }

        private IAdvancedCriteriaUserControlFactory AdvCriteriaDataValueFactory
        { 
            // Resolved from MEF on the first read and cached in the field afterwards; the setter
            // goes through SetValue.
            get { return _advCriteriaDataValueFactory ?? (_advCriteriaDataValueFactory = MefService.GetExportedValue<IAdvancedCriteriaUserControlFactory>()); }
            set { SetValue(ref _advCriteriaDataValueFactory, value); }
        }

        /// <summary>
        /// Raised by relaying the view model's OnChildRecordEditModeChanged with the same sender
        /// and args.
        /// </summary>
        public event AdvCriteriaEditModeChanged OnAdvCriteriaEditModeChanged;

        protected override IResult InitializeStart(object[] args)
        {
            // args must match save button, cancel button, open-search DTO. Otherwise the method
            // returns AppErrorInvalidArg and sets no fields.
            if (!CheckArgs(args, new[]
            {
                typeof(MtButton),
                typeof(MtButton),
                typeof(ViewDataOpenSearchDto)
            })) return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");

            _saveButton = (MtButton)args[0];
            _cancelButton = (MtButton)args[1];
            var openSearchDto = (ViewDataOpenSearchDto)args[2];

            var advCriteriaOperatorSvc = MefService.GetExportedValue<IAdvCriteriaOperatorService>();

            SourceVm = new EditAdvCriteriaChildViewModel(VmSvcPkg, advCriteriaOperatorSvc, openSearchDto);
            // On an error result the method returns before any event is subscribed, so no handlers
            // are attached.
            var result = SourceVm.Initialize(this);
            if (result.IsError) return result;

            // Each handler is removed before it is added, so it stays subscribed only once on this
            // view model.
            SourceVm.OnRecordToEditChanged -= SourceVm_OnRecordToEditChanged;
            SourceVm.OnRecordToEditChanged += SourceVm_OnRecordToEditChanged;

            // Being a lambda, this subscription cannot be removed by a matching -= the way the
            // named handlers can.
            SourceVm.OnChildRecordEditModeChanged += (sender, e) => { OnAdvCriteriaEditModeChanged?.Invoke(sender, e); };

            SourceVm.OnSelectedFieldChanged -= SourceVm_OnSelectedFieldChanged;
            SourceVm.OnResetCriteriaDataValue -= SourceVm_OnResetCriteriaDataValue;
            SourceVm.OnReloadCriteriaData -= SourceVm_OnReloadCriteriaData;

            SourceVm.OnSelectedFieldChanged += SourceVm_OnSelectedFieldChanged;
            SourceVm.OnResetCriteriaDataValue += SourceVm_OnResetCriteriaDataValue;
            SourceVm.OnReloadCriteriaData += SourceVm_OnReloadCriteriaData;

            //  placeholder "Value" control is not used
            tbDataValuePlaceholder.Enabled = false;

            // On this path result is the successful Initialize result from the view model.
            return result;
        }

        protected override IResult InitializeDataBindings()
        {
            // Initialize binding group box: "From Previous" boolean operator

            BindingService.Set(gbFromPrevious, nameof(Enabled), SourceVm, () => SourceVm.IsLinkToPreviousAvailable);

            // DisplayMember gives the property shown for each item, while SelectedValue is bound
            // to the view model's selection.
            BindingService.Set(ddPreviousBoolean, nameof(ddPreviousBoolean.DataSource), SourceVm, () => SourceVm.PreviousBooleanOperators);
            ddPreviousBoolean.DisplayMember = "OperatorName";
            BindingService.Set(ddPreviousBoolean, nameof(ddPreviousBoolean.SelectedValue), SourceVm, () => SourceVm.SelectedPreviousBooleanOperator);

            // Initialize binding of left parentheses
            BindingService.Set(ddLparen, nameof(ddLparen.DataSource), SourceVm, () => SourceVm.LeftParenthesisList);
            ddLparen.DisplayMember = "DisplayValueProperty";
            BindingService.Set(ddLparen, nameof(ddLparen.SelectedValue), SourceVm, () => SourceVm.SelectedLeftParenthesis);

            // Initialize binding group box: "This Criterion"

            BindingService.Set(ddDataType, nameof(ddDataType.DataSource), SourceVm, () => SourceVm.FieldAreas);
            ddDataType.DisplayMember = "AreaName";
            BindingService.Set(ddDataType, nameof(ddDataType.SelectedValue), SourceVm, () => SourceVm.SelectedFieldArea);


            BindingService.Set(ddFieldName, nameof(ddFieldName.DataSource), SourceVm, () => SourceVm.AvailableFields);
            ddFieldName.DisplayMember = "ColumnDisplayName";
            // The field and operator combos are enabled only when the view model's flags allow it.
            BindingService.Set(ddFieldName, nameof(Enabled), SourceVm, () => SourceVm.IsFieldEnabled);
            BindingService.Set(ddFieldName, nameof(ddFieldName.SelectedValue), SourceVm, () => SourceVm.SelectedField);

            BindingService.Set(ddOperator, nameof(ddOperator.DataSource), SourceVm, () => SourceVm.Operators);
            ddOperator.DisplayMember = "OperatorName";
            BindingService.Set(ddOperator, nameof(Enabled), SourceVm, () => SourceVm.IsOperatorEnabled);
            BindingService.Set(ddOperator, nameof(ddOperator.SelectedValue), SourceVm, () => SourceVm.SelectedOperator);


            BindingService.Set(ddCurrentBoolean, nameof(ddCurrentBoolean.DataSource), SourceVm, () => SourceVm.BooleanOperators);
            ddCurrentBoolean.DisplayMember = "OperatorName";
            BindingService.Set(ddCurrentBoolean, nameof(ddCurrentBoolean.SelectedValue), SourceVm, () => SourceVm.SelectedBooleanOperator);

            // Initialize binding of right parentheses

            BindingService.Set(ddRparen, nameof(ddRparen.DataSource), SourceVm, () => SourceVm.RightParenthesisList);
            ddRparen.DisplayMember = "DisplayValueProperty";
            BindingService.Set(ddRparen, nameof(ddRparen.SelectedValue), SourceVm, () => SourceVm.SelectedRightParenthesis);

            // One-way bindings: cancel and the whole control are enabled only in edit mode, and
            // control changes never write back to IsEditMode.
            BindingService.SetOneWay(_cancelButton, nameof(Enabled), SourceVm, () => SourceVm.IsEditMode);


            BindingService.SetOneWay(this, nameof(Enabled), SourceVm, () => SourceVm.IsEditMode);

            return new Ok();
        }

        protected override IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            // Outside edit mode this rule always passes. In edit mode it fails while no data type
            // is selected.
            var rule = new ValidationRule
            {
                TargetControl = ddDataType,
                ErrorMessage = "Please select a value.",
                ValidationTest = () =>
                {
                    if (SourceVm.IsEditMode)
                    {
                        return (ddDataType.SelectedItem != null);
                    }
                    return true;
                }
            };
            rules.Add(rule);


            // Same rule for the field combo. The value itself is not checked here; SaveChanges
            // asks the data-entry control to validate it.
            rule = new ValidationRule
            {
                TargetControl = ddFieldName,
                ErrorMessage = "Please select a value.",
                ValidationTest = () =>
                {
                    if (SourceVm.IsEditMode)
                    {
                        return ddFieldName.SelectedItem != null;
                    }
                    return true;
                }
            };
            rules.Add(rule);

            // Same rule for the operator combo.
            rule = new ValidationRule
            {
                TargetControl = ddOperator,
                ErrorMessage = "Please select a value.",
                ValidationTest = () =>
                {
                    if (SourceVm.IsEditMode)
                    {
                        return ddOperator.SelectedItem != null;

                    }
                    return true;
                }
            };
            rules.Add(rule);

            return new Ok();
        }

        public override IListMaintChildViewModelBase GetSourceViewModel()
        {
            return SourceVm;
        }

        public override bool SaveChanges()
        {
            // Stops at the first failure: this control's rules first, then the current data-entry
            // control's rules. Only when both pass does the view model save.
            if (ValidateChildren() == false) return false;

            if (_currentDataValueUserControl != null)
            {
                if (_currentDataValueUserControl.ValidateChildren() == false) return false;
            }

            return SourceVm.SaveChanges();
        }

        private void SourceVm_OnResetCriteriaDataValue(object sender, EventArgs e)
        {
            if (_currentDataValueUserControl != null)
            {
                // Clears the value held by the data-entry control's view model, hides the control
                // and shows the placeholder again. The control is not removed from
                // gbActiveCriteria here.
                _currentDataValueUserControl.SourceVm.Clear();

                _currentDataValueUserControl.Hide();
                _currentDataValueUserControl = null;
                tbDataValuePlaceholder.Show();
            }
        }

        private void SourceVm_OnSelectedFieldChanged(object sender, ColumnDetailEventArgs e)
        {
            // Takes down the previous data-entry control: unsubscribes its value handler, hides
            // it, removes it from the group box and disposes it. The placeholder is shown in the
            // meantime.
            var control = _currentDataValueUserControl as Control;
            if (control != null)
            {
                _currentDataValueUserControl.OnCriteriaDataValueChanged -= CurrentDataValueUserControl_OnCriteriaDataValueChanged;
                control.Hide();
                tbDataValuePlaceholder.Show();

                gbActiveCriteria.Controls.Remove(control);
                control.Dispose();
            }

            try
            {
                ColumnDetailDto columnDto = e.Value;

                // The factory chooses the data-entry control from the selected column's details.
                // Any exception is passed to ExceptionSvc and then rethrown to the caller.
                _currentDataValueUserControl = AdvCriteriaDataValueFactory.GetCriteriaDataEntryControl(columnDto);

                // The -= before each += keeps a single subscription on the new control.
                _currentDataValueUserControl.OnCriteriaDataValueChanged -= CurrentDataValueUserControl_OnCriteriaDataValueChanged;
                _currentDataValueUserControl.OnCriteriaDataValueChanged += CurrentDataValueUserControl_OnCriteriaDataValueChanged;

                _currentDataValueUserControl.OnCriteriaDisplayValueChanged -= CurrentDataValueUserControl_OnCriteriaDisplayValueChanged;
                _currentDataValueUserControl.OnCriteriaDisplayValueChanged += CurrentDataValueUserControl_OnCriteriaDisplayValueChanged;

            }
            catch (Exception exception)
            {
                ExceptionSvc.HandleException(exception);
                throw;
            }

            control = _currentDataValueUserControl as Control;
            // If the factory returns something that is not a Control, nothing is placed and the
            // placeholder stays visible.
            if (control == null) return;

            gbActiveCriteria.Controls.Add(control);
            // The new control takes the placeholder's tab index and location, so it sits in the
            // same slot and tab order (3) as the placeholder.
            control.TabIndex = tbDataValuePlaceholder.TabIndex;
            _currentDataValueUserControl.Location = tbDataValuePlaceholder.Location;

            tbDataValuePlaceholder.Hide();
            _currentDataValueUserControl.Show();
        }

        private void SourceVm_OnReloadCriteriaData(object sender, CriteriaDataReloadEventArgs e)
        {
            // Does nothing when no data-entry control is active.
            _currentDataValueUserControl?.ReloadCriteriaValue(e.CriteriaDto);
        }

        private void CurrentDataValueUserControl_OnCriteriaDataValueChanged(object sender, CriteriaDataValueChangedEventArgs e)
        {
            // Stores the entered value in the view model. When the data-entry control reports that
            // only equal/not-equal make sense, the operator list is narrowed as well.
            SourceVm.CriteriaDataValue = e.Value;
            if (e.IsEqualNotEqualOptionsOnly)
            {
                SourceVm.RestrictOperatorsToEqualNotEqual();
            }
        }

        private void CurrentDataValueUserControl_OnCriteriaDisplayValueChanged(object sender, CriteriaDisplayValueChangedEventArgs e)
        {
            // Keeps the text shown for the value separate from the stored value in
            // CriteriaDataValue.
            SourceVm.CriteriaDisplayValue = e.Value;
        }

        protected override void SourceVm_OnRecordToEditChanged(object sender, EventArgs e)
        {
            // Drops the save button's binding to the previous record, so it stops following that
            // record's dirty flag.
            BindingService.Remove(_saveButton);

            if (SourceVm.RecordToEdit != null)
            {
                // Save is enabled only while the new record is dirty. When RecordToEdit is null,
                // the button is left unbound.
                BindingService.SetOneWay(_saveButton, nameof(Enabled), SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsDirty);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components owns toolTip1, so disposing it also disposes the tooltip.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out three groups from left to right: From Previous at x 8, This Criterion at x 126
        /// and To Next at x 544. The parenthesis combos sit below the outer groups. ddFieldName and
        /// ddOperator have CausesValidation set to false.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.ddRparen = new prironor.Shared.CustomControls.MtComboBox();
            this.ddLparen = new prironor.Shared.CustomControls.MtComboBox();
            this.lblValue = new prironor.Shared.CustomControls.MtLabel();
            this.lblOperator = new prironor.Shared.CustomControls.MtLabel();
            this.lblFieldName = new prironor.Shared.CustomControls.MtLabel();
            this.lblDatatype = new prironor.Shared.CustomControls.MtLabel();
            this.tbDataValuePlaceholder = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.ddOperator = new prironor.Shared.CustomControls.MtComboBox();
            this.ddFieldName = new prironor.Shared.CustomControls.MtComboBox();
            this.ddDataType = new prironor.Shared.CustomControls.MtComboBox();
            this.gbFromPrevious = new prironor.Shared.CustomControls.MtGroupBox();
            this.ddPreviousBoolean = new prironor.Shared.CustomControls.MtComboBox();
            this.gbBoolean = new prironor.Shared.CustomControls.MtGroupBox();
            this.ddCurrentBoolean = new prironor.Shared.CustomControls.MtComboBox();
            this.gbActiveCriteria = new prironor.Shared.CustomControls.MtGroupBox();
            this.lblLparen = new prironor.Shared.CustomControls.MtLabelTitle();
            this.lblRparen = new prironor.Shared.CustomControls.MtLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ddRparen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddLparen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblOperator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFieldName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDatatype)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDataValuePlaceholder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddOperator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddFieldName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddDataType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbFromPrevious)).BeginInit();
            this.gbFromPrevious.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ddPreviousBoolean)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbBoolean)).BeginInit();
            this.gbBoolean.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ddCurrentBoolean)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbActiveCriteria)).BeginInit();
            this.gbActiveCriteria.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblLparen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRparen)).BeginInit();
            this.SuspendLayout();
            // 
            // ddRparen
            // 
            this.ddRparen.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddRparen.AutoSelectDefaultWhenCleared = true;
            this.ddRparen.AutoSize = false;
            this.ddRparen.DefaultItemsCountInDropDown = 20;
            this.ddRparen.Disabled = false;
            this.ddRparen.DropDownAnimationEnabled = true;
            this.ddRparen.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ddRparen.Location = new System.Drawing.Point(544, 168);
            this.ddRparen.MaxDropDownItems = 20;
            this.ddRparen.Name = "ddRparen";
            this.ddRparen.Size = new System.Drawing.Size(46, 20);
            this.ddRparen.TabIndex = 4;
            this.ddRparen.ThemeName = "ControlDefault";
            this.ddRparen.ToolTipText = null;
            // 
            // ddLparen
            // 
            this.ddLparen.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddLparen.AutoSelectDefaultWhenCleared = true;
            this.ddLparen.AutoSize = false;
            this.ddLparen.DefaultItemsCountInDropDown = 20;
            this.ddLparen.Disabled = false;
            this.ddLparen.DropDownAnimationEnabled = true;
            this.ddLparen.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ddLparen.Location = new System.Drawing.Point(74, 168);
            this.ddLparen.MaxDropDownItems = 20;
            this.ddLparen.Name = "ddLparen";
            this.ddLparen.Size = new System.Drawing.Size(46, 20);
            this.ddLparen.TabIndex = 1;
            this.ddLparen.ThemeName = "ControlDefault";
            this.ddLparen.ToolTipText = null;
            // 
            // lblValue
            // 
            this.lblValue.AutoSize = false;
            this.lblValue.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblValue.ForeColor = System.Drawing.Color.Black;
            this.lblValue.Location = new System.Drawing.Point(23, 99);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(68, 20);
            this.lblValue.TabIndex = 40;
            this.lblValue.Text = "Value";
            this.lblValue.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblValue.ThemeName = "ControlDefault";
            this.lblValue.ToolTipText = null;
            // 
            // lblOperator
            // 
            this.lblOperator.AutoSize = false;
            this.lblOperator.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblOperator.ForeColor = System.Drawing.Color.Black;
            this.lblOperator.Location = new System.Drawing.Point(23, 73);
            this.lblOperator.Name = "lblOperator";
            this.lblOperator.Size = new System.Drawing.Size(68, 20);
            this.lblOperator.TabIndex = 39;
            this.lblOperator.Text = "Operator";
            this.lblOperator.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblOperator.ThemeName = "ControlDefault";
            this.lblOperator.ToolTipText = null;
            // 
            // lblFieldName
            // 
            this.lblFieldName.AutoSize = false;
            this.lblFieldName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblFieldName.ForeColor = System.Drawing.Color.Black;
            this.lblFieldName.Location = new System.Drawing.Point(23, 47);
            this.lblFieldName.Name = "lblFieldName";
            this.lblFieldName.Size = new System.Drawing.Size(68, 20);
            this.lblFieldName.TabIndex = 38;
            this.lblFieldName.Text = "Field Name";
            this.lblFieldName.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblFieldName.ThemeName = "ControlDefault";
            this.lblFieldName.ToolTipText = null;
            // 
            // lblDatatype
            // 
            this.lblDatatype.AutoSize = false;
            this.lblDatatype.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblDatatype.ForeColor = System.Drawing.Color.Black;
            this.lblDatatype.Location = new System.Drawing.Point(23, 21);
            this.lblDatatype.Name = "lblDatatype";
            this.lblDatatype.Size = new System.Drawing.Size(68, 20);
            this.lblDatatype.TabIndex = 37;
            this.lblDatatype.Text = "Data Type";
            this.lblDatatype.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDatatype.ThemeName = "ControlDefault";
            this.lblDatatype.ToolTipText = null;
            // 
            // tbDataValuePlaceholder
            // 
            this.tbDataValuePlaceholder.Disabled = false;
            this.tbDataValuePlaceholder.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbDataValuePlaceholder.IsReadOnlyMt = false;
            this.tbDataValuePlaceholder.Location = new System.Drawing.Point(97, 99);
            this.tbDataValuePlaceholder.MaxLength = 100;
            this.tbDataValuePlaceholder.Name = "tbDataValuePlaceholder";
            this.tbDataValuePlaceholder.NullText = "Waiting for Field Name...";
            this.tbDataValuePlaceholder.ShowNullText = true;
            this.tbDataValuePlaceholder.Size = new System.Drawing.Size(193, 20);
            this.tbDataValuePlaceholder.TabIndex = 3;
            this.tbDataValuePlaceholder.TabStop = false;
            this.tbDataValuePlaceholder.ThemeName = "ControlDefault";
            this.tbDataValuePlaceholder.ToolTipText = null;
            // 
            // ddOperator
            // 
            this.ddOperator.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddOperator.AutoSelectDefaultWhenCleared = true;
            this.ddOperator.AutoSize = false;
            this.ddOperator.CausesValidation = false;
            this.ddOperator.DefaultItemsCountInDropDown = 20;
            this.ddOperator.Disabled = false;
            this.ddOperator.DropDownAnimationEnabled = true;
            this.ddOperator.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ddOperator.Location = new System.Drawing.Point(97, 73);
            this.ddOperator.MaxDropDownItems = 20;
            this.ddOperator.Name = "ddOperator";
            this.ddOperator.Size = new System.Drawing.Size(193, 20);
            this.ddOperator.TabIndex = 2;
            this.ddOperator.ThemeName = "ControlDefault";
            this.ddOperator.ToolTipText = null;
            // 
            // ddFieldName
            // 
            this.ddFieldName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddFieldName.AutoSelectDefaultWhenCleared = true;
            this.ddFieldName.AutoSize = false;
            this.ddFieldName.CausesValidation = false;
            this.ddFieldName.DefaultItemsCountInDropDown = 20;
            this.ddFieldName.Disabled = false;
            this.ddFieldName.DropDownAnimationEnabled = true;
            this.ddFieldName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ddFieldName.Location = new System.Drawing.Point(97, 47);
            this.ddFieldName.MaxDropDownItems = 20;
            this.ddFieldName.Name = "ddFieldName";
            this.ddFieldName.Size = new System.Drawing.Size(193, 20);
            this.ddFieldName.TabIndex = 1;
            this.ddFieldName.ThemeName = "ControlDefault";
            this.ddFieldName.ToolTipText = null;
            // 
            // ddDataType
            // 
            this.ddDataType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddDataType.AutoSelectDefaultWhenCleared = true;
            this.ddDataType.AutoSize = false;
            this.ddDataType.DefaultItemsCountInDropDown = 20;
            this.ddDataType.Disabled = false;
            this.ddDataType.DropDownAnimationEnabled = true;
            this.ddDataType.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ddDataType.Location = new System.Drawing.Point(97, 21);
            this.ddDataType.MaxDropDownItems = 20;
            this.ddDataType.Name = "ddDataType";
            this.ddDataType.Size = new System.Drawing.Size(193, 20);
            this.ddDataType.TabIndex = 0;
            this.ddDataType.ThemeName = "ControlDefault";
            this.ddDataType.ToolTipText = null;
            // 
            // gbFromPrevious
            // 
            this.gbFromPrevious.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gbFromPrevious.Controls.Add(this.ddPreviousBoolean);
            this.gbFromPrevious.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gbFromPrevious.HeaderText = "From Previous";
            this.gbFromPrevious.Location = new System.Drawing.Point(8, 3);
            this.gbFromPrevious.Name = "gbFromPrevious";
            this.gbFromPrevious.Size = new System.Drawing.Size(112, 70);
            this.gbFromPrevious.TabIndex = 0;
            this.gbFromPrevious.Text = "From Previous";
            this.gbFromPrevious.ThemeName = "ControlDefault";
            // 
            // ddPreviousBoolean
            // 
            this.ddPreviousBoolean.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddPreviousBoolean.AutoSelectDefaultWhenCleared = true;
            this.ddPreviousBoolean.AutoSize = false;
            this.ddPreviousBoolean.DefaultItemsCountInDropDown = 20;
            this.ddPreviousBoolean.Disabled = false;
            this.ddPreviousBoolean.DropDownAnimationEnabled = true;
            this.ddPreviousBoolean.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ddPreviousBoolean.Location = new System.Drawing.Point(20, 34);
            this.ddPreviousBoolean.MaxDropDownItems = 20;
            this.ddPreviousBoolean.Name = "ddPreviousBoolean";
            this.ddPreviousBoolean.Size = new System.Drawing.Size(69, 20);
            this.ddPreviousBoolean.TabIndex = 0;
            this.ddPreviousBoolean.ThemeName = "ControlDefault";
            this.ddPreviousBoolean.ToolTipText = null;
            // 
            // gbBoolean
            // 
            this.gbBoolean.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gbBoolean.Controls.Add(this.ddCurrentBoolean);
            this.gbBoolean.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gbBoolean.HeaderText = "To Next";
            this.gbBoolean.Location = new System.Drawing.Point(544, 3);
            this.gbBoolean.Name = "gbBoolean";
            this.gbBoolean.Size = new System.Drawing.Size(112, 70);
            this.gbBoolean.TabIndex = 3;
            this.gbBoolean.Text = "To Next";
            this.gbBoolean.ThemeName = "ControlDefault";
            // 
            // ddCurrentBoolean
            // 
            this.ddCurrentBoolean.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddCurrentBoolean.AutoSelectDefaultWhenCleared = true;
            this.ddCurrentBoolean.AutoSize = false;
            this.ddCurrentBoolean.DefaultItemsCountInDropDown = 20;
            this.ddCurrentBoolean.Disabled = false;
            this.ddCurrentBoolean.DropDownAnimationEnabled = true;
            this.ddCurrentBoolean.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ddCurrentBoolean.Location = new System.Drawing.Point(22, 34);
            this.ddCurrentBoolean.MaxDropDownItems = 20;
            this.ddCurrentBoolean.Name = "ddCurrentBoolean";
            this.ddCurrentBoolean.Size = new System.Drawing.Size(69, 20);
            this.ddCurrentBoolean.TabIndex = 0;
            this.ddCurrentBoolean.ThemeName = "ControlDefault";
            this.ddCurrentBoolean.ToolTipText = null;
            // 
            // gbActiveCriteria
            // 
            this.gbActiveCriteria.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gbActiveCriteria.Controls.Add(this.lblDatatype);
            this.gbActiveCriteria.Controls.Add(this.ddDataType);
            this.gbActiveCriteria.Controls.Add(this.ddFieldName);
            this.gbActiveCriteria.Controls.Add(this.ddOperator);
            this.gbActiveCriteria.Controls.Add(this.tbDataValuePlaceholder);
            this.gbActiveCriteria.Controls.Add(this.lblValue);
            this.gbActiveCriteria.Controls.Add(this.lblFieldName);
            this.gbActiveCriteria.Controls.Add(this.lblOperator);
            this.gbActiveCriteria.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gbActiveCriteria.HeaderText = "This Criterion";
            this.gbActiveCriteria.Location = new System.Drawing.Point(126, 3);
            this.gbActiveCriteria.Name = "gbActiveCriteria";
            this.gbActiveCriteria.Size = new System.Drawing.Size(412, 185);
            this.gbActiveCriteria.TabIndex = 2;
            this.gbActiveCriteria.Text = "This Criterion";
            this.gbActiveCriteria.ThemeName = "ControlDefault";
            // 
            // lblLparen
            // 
            this.lblLparen.AutoSize = false;
            this.lblLparen.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLparen.Location = new System.Drawing.Point(74, 144);
            this.lblLparen.Name = "lblLparen";
            this.lblLparen.Size = new System.Drawing.Size(46, 18);
            this.lblLparen.TabIndex = 6;
            this.lblLparen.Text = "(((";
            this.lblLparen.ThemeName = "ControlDefault";
            this.lblLparen.ToolTipText = null;
            // 
            // lblRparen
            // 
            this.lblRparen.AutoSize = false;
            this.lblRparen.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblRparen.ForeColor = System.Drawing.Color.Black;
            this.lblRparen.Location = new System.Drawing.Point(544, 142);
            this.lblRparen.Name = "lblRparen";
            this.lblRparen.Size = new System.Drawing.Size(46, 20);
            this.lblRparen.TabIndex = 41;
            this.lblRparen.Text = ")))";
            this.lblRparen.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblRparen.ThemeName = "ControlDefault";
            this.lblRparen.ToolTipText = null;
            // 
            // EditAdvCriteriaChildUserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblRparen);
            this.Controls.Add(this.lblLparen);
            this.Controls.Add(this.gbActiveCriteria);
            this.Controls.Add(this.gbBoolean);
            this.Controls.Add(this.ddRparen);
            this.Controls.Add(this.ddLparen);
            this.Controls.Add(this.gbFromPrevious);
            this.Name = "EditAdvCriteriaChildUserControl";
            this.Size = new System.Drawing.Size(664, 191);
            ((System.ComponentModel.ISupportInitialize)(this.ddRparen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddLparen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblOperator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFieldName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDatatype)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDataValuePlaceholder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddOperator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddFieldName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddDataType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbFromPrevious)).EndInit();
            this.gbFromPrevious.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ddPreviousBoolean)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbBoolean)).EndInit();
            this.gbBoolean.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ddCurrentBoolean)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbActiveCriteria)).EndInit();
            this.gbActiveCriteria.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblLparen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRparen)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
