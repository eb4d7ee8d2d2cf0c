/*
 * Edits one custom field option: a value typed into whichever of the text, date, number or boolean
 * controls suits the field, plus a sort order and a default flag. InitializeStart takes the
 * save/close buttons and the view data, builds the helper and the view model, and hooks
 * record-change and edit-mode events. InitializeDataBindings binds the value controls to the view
 * model and uses SourceVm, so it relies on InitializeStart having created it. Each record switch
 * rebinds sort order, default flag and the Save button to the new record. Validation asks only for
 * non-empty text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Windows.Forms;
using prironor.Client.Common.Helpers;
using prironor.Client.Common.ViewModels.SystemLists;
using prironor.Enum;
using prironor.Resources;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Client.Common.UserControls.SystemLists
{
    /// <summary>
    ///     List dialog child.
    /// </summary>
    /// <remarks>
    ///     Keep region names the same and in same order as designated overrides so they can be refactored into new controls.
    /// </remarks>
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class CustomFieldOptionChildUserControl : MtListMaintChildUserControl
    {
        /// <summary>
        /// Set from args[0] in InitializeStart; the record-change handler and the cancel-text
        /// handler both use it, so they rely on that call having run first.
        /// </summary>
        private ISaveCloseButtonControl _saveCloseButtons;
        /// <summary>
        /// Wraps the four value controls and reports the data type the view model is built with.
        /// </summary>
        private ICustomFieldMaintHelper _maintHelper;
        private IContainer components;
        private ToolTip toolTip1;
        private MtLabel lblOptionValue;
        private MtTextBoxControl tbTextValue;
        /// <summary>
        /// Bound to the current record rather than the view model, so it is rebound on every record
        /// switch.
        /// </summary>
        private MtToggle tgIsDefault;
        private MtLabel lblDefault;
        private MtSpinControl scSortOrder;
        private MtLabel lblSortOrder;
        /// <summary>
        /// Designer settings give two decimal places, a maximum of 9999 and no up/down buttons.
        /// </summary>
        private MtSpinControl scNumberValue;
        private MtDateBox dtDateValue;
        private MtToggle tgBooleanValue;
        #region Initialization

        /// <summary>
        /// Controls exist after this runs, but nothing is bound until InitializeStart and
        /// InitializeDataBindings run.
        /// </summary>
        public CustomFieldOptionChildUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
        }

        /// <summary>
        /// Stays null until InitializeStart gets past both argument checks, so GetSourceViewModel
        /// returns null before then.
        /// </summary>
        private CustomFieldOptionChildViewModel SourceVm { get; set; }

        /// <summary>
        /// Runs each time the view model switches to another record. Old bindings are removed
        /// before new ones are set so the controls never stay tied to the previous record; with no
        /// record, the three controls are left unbound.
        /// </summary>
        protected override void SourceVm_OnRecordToEditChanged(object sender, EventArgs e)
        {
            //  Disconnect bindings first.
            BindingService.Remove(_saveCloseButtons.SaveButton);
            BindingService.Remove(scSortOrder);
            BindingService.Remove(tgIsDefault);

            if (SourceVm.RecordToEdit != null)
            {
                BindingService.Set(scSortOrder, "Value", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.SortOrder, DataSourceUpdateMode.OnPropertyChanged, true);
                BindingService.Set(tgIsDefault, "Value", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsDefault, DataSourceUpdateMode.OnPropertyChanged, true);
                // One-way only: Save is enabled while the current record has unsaved changes and
                // follows that state.
                BindingService.SetOneWay(_saveCloseButtons.SaveButton, "Enabled", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsDirty);
            }
        }

        protected override IResult InitializeStart(params object[] args)
        {
            // Expects exactly the save/close button control and then the maintenance view data, in
            // that order; anything else returns an invalid-argument error before any state is set.
            if (!CheckArgs(args, new[] {typeof (ISaveCloseButtonControl), typeof (ViewDataCustomFieldOptionsMaintDto)}))
                return new AppErrorInvalidArg(GetType().Name, @"Invalid parameter.");

            _saveCloseButtons = (ISaveCloseButtonControl) args[0];
            var vdMaintDto = (ViewDataCustomFieldOptionsMaintDto) args[1];
            // A zero size limit is rejected here, before the entry controls are configured or the
            // view model is created.
            if (vdMaintDto.DefinitionDto.FieldSizeLimit == 0)
                return new AppErrorInvalidArg(Name, @"No field size limit has been specified.");

            // The helper chooses which of the text, date, number and boolean controls suits the
            // field's data type and criteria type, and applies the size limit.
            _maintHelper = new CustomFieldMaintHelper(tbTextValue, dtDateValue, scNumberValue, tgBooleanValue);
            _maintHelper.SetupDataEntryField(vdMaintDto.DataTypeDto, vdMaintDto.CriteriaTypeDto);
            // Known to be non-zero here, because of the check above.
            var fieldSizeLimit = vdMaintDto.DefinitionDto.FieldSizeLimit;
            _maintHelper.SetFieldLimit(fieldSizeLimit);
            // The view model is created with the data type the helper settled on, so it must come
            // after SetupDataEntryField.
            var dataType = _maintHelper.GetCurrentDataType();
            SourceVm = new CustomFieldOptionChildViewModel(VmSvcPkg, dataType);
            // On success this same result is what InitializeStart returns to its caller.
            var result = SourceVm.Initialize(this);
            if (result.IsError)
                return result;

            // Subscribed only after Initialize succeeds; on error the view model is left without
            // this handler or the button setup.
            SourceVm.OnRecordToEditChanged += SourceVm_OnRecordToEditChanged;
            // Runs after the record-change subscription, so both handlers are in place together
            // once initialization succeeds.
            SetupButtons();

            return result;
        }

        protected override IResult InitializeDataBindings()
        {
            // The three value controls bind to the view model, not to the record, so they survive
            // record changes and are not rebound in SourceVm_OnRecordToEditChanged.
            BindingService.Set(tbTextValue, "Text", SourceVm, () => SourceVm.TextValue, DataSourceUpdateMode.OnPropertyChanged, true);
            // The date and number controls are bound even when the helper chose the text control,
            // so all three stay in step with the view model.
            BindingService.Set(dtDateValue, "Value", SourceVm, () => SourceVm.DateValue, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(scNumberValue, "Value", SourceVm, () => SourceVm.NumberValue, DataSourceUpdateMode.OnPropertyChanged, true);

            // The whole panel is enabled only while the view model is in edit mode.
            BindingService.SetOneWay(this, "Enabled", SourceVm, () => SourceVm.IsEditMode);

            // Returns Ok unconditionally; nothing in this method produces an error result.
            return new Ok();
        }

        #endregion

        #region Validation

        /// <summary>
        /// Only the text box is checked; the rule fails when its text is null or empty.
        /// </summary>
        protected override IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            var nameRule = new ValidationRule
            {
                TargetControl = tbTextValue,
                ErrorMessage = @"Please enter a value.",
                ValidationTest = () =>
                {
                    // The check does not trim, so "" fails while a single space passes.
                    return string.IsNullOrEmpty(tbTextValue.Text) == false;
                }
            };
            // The list is passed by reference and only appended to, so rules already in it are
            // kept.
            rules.Add(nameRule);

            return new Ok();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Exposes the typed view model through the base interface the list dialog uses.
        /// </summary>
        public override IListMaintChildViewModelBase GetSourceViewModel()
        {
            return SourceVm;
        }

        private void SetupButtons()
        {
            // Keeps the cancel button's text in step with the child's edit mode.
            SourceVm.OnChildRecordEditModeChanged += (sender, args) =>
            {
                // The edit-mode flag from the event is passed straight through, so the cancel text
                // always matches the latest state the view model raised.
                _saveCloseButtons.SetListMaintCancelText(args.IsEditMode);
            };
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// components owns toolTip1, so disposing it also disposes the tooltip before the base
        /// control is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the form: tab order runs text 0, date 1, number 2, boolean 3, sort order 4,
        /// default 5, and the date box has TabStop off; the text box's MaxLength of 100 is set
        /// here, ahead of SetFieldLimit in InitializeStart.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.toolTip1 = new ToolTip(this.components);
            this.lblOptionValue = new MtLabel();
            this.tbTextValue = new MtTextBoxControl();
            this.tgIsDefault = new MtToggle();
            this.lblDefault = new MtLabel();
            this.scSortOrder = new MtSpinControl();
            this.lblSortOrder = new MtLabel();
            this.scNumberValue = new MtSpinControl();
            this.dtDateValue = new MtDateBox();
            this.tgBooleanValue = new MtToggle();
            ((ISupportInitialize)(this.lblOptionValue)).BeginInit();
            ((ISupportInitialize)(this.tbTextValue)).BeginInit();
            ((ISupportInitialize)(this.tgIsDefault)).BeginInit();
            ((ISupportInitialize)(this.lblDefault)).BeginInit();
            ((ISupportInitialize)(this.scSortOrder)).BeginInit();
            ((ISupportInitialize)(this.lblSortOrder)).BeginInit();
            ((ISupportInitialize)(this.scNumberValue)).BeginInit();
            ((ISupportInitialize)(this.dtDateValue)).BeginInit();
            ((ISupportInitialize)(this.tgBooleanValue)).BeginInit();
            this.SuspendLayout();
            // 
            // lblOptionValue
            // 
            this.lblOptionValue.AutoSize = false;
            this.lblOptionValue.Font = new Font("Segoe UI", 8.25F);
            this.lblOptionValue.ForeColor = Color.Black;
            this.lblOptionValue.Location = new Point(6, 3);
            this.lblOptionValue.Name = "lblOptionValue";
            this.lblOptionValue.Size = new Size(65, 20);
            this.lblOptionValue.TabIndex = 179;
            this.lblOptionValue.Text = "Value";
            this.lblOptionValue.TextAlignment = ContentAlignment.MiddleRight;
            this.lblOptionValue.ThemeName = "ControlDefault";
            this.lblOptionValue.ToolTipText = null;
            // 
            // tbTextValue
            // 
            this.tbTextValue.IsReadOnlyMt = false;
            this.tbTextValue.Location = new Point(77, 3);
            this.tbTextValue.MaxLength = 100;
            this.tbTextValue.Name = "tbTextValue";
            this.tbTextValue.ShowNullText = true;
            this.tbTextValue.Size = new Size(212, 20);
            this.tbTextValue.TabIndex = 0;
            this.tbTextValue.ThemeName = "ControlDefault";
            this.tbTextValue.ToolTipText = null;
            // 
            // tgIsDefault
            // 
            this.tgIsDefault.Location = new Point(77, 58);
            this.tgIsDefault.Name = "tgIsDefault";
            this.tgIsDefault.OffText = "NO";
            this.tgIsDefault.OnText = "YES";
            this.tgIsDefault.Size = new Size(50, 20);
            this.tgIsDefault.TabIndex = 5;
            this.tgIsDefault.ThemeName = "ControlDefault";
            this.tgIsDefault.ToolTipText = null;
            this.tgIsDefault.Value = false;
            // 
            // lblDefault
            // 
            this.lblDefault.AutoSize = false;
            this.lblDefault.Font = new Font("Segoe UI", 8.25F);
            this.lblDefault.ForeColor = Color.Black;
            this.lblDefault.Location = new Point(8, 58);
            this.lblDefault.Name = "lblDefault";
            this.lblDefault.Size = new Size(63, 20);
            this.lblDefault.TabIndex = 183;
            this.lblDefault.Text = "Default";
            this.lblDefault.TextAlignment = ContentAlignment.MiddleRight;
            this.lblDefault.ThemeName = "ControlDefault";
            this.lblDefault.ToolTipText = null;
            // 
            // scSortOrder
            // 
            this.scSortOrder.AutoSize = false;
            this.scSortOrder.Location = new Point(77, 30);
            this.scSortOrder.Maximum = new decimal(new int[] {9999, 0, 0, 0});
            this.scSortOrder.Name = "scSortOrder";
            this.scSortOrder.Size = new Size(67, 20);
            this.scSortOrder.TabIndex = 4;
            this.scSortOrder.TextAlignment = HorizontalAlignment.Right;
            this.scSortOrder.ToolTipText = null;
            // 
            // lblSortOrder
            // 
            this.lblSortOrder.AutoSize = false;
            this.lblSortOrder.Font = new Font("Segoe UI", 8.25F);
            this.lblSortOrder.ForeColor = Color.Black;
            this.lblSortOrder.Location = new Point(6, 30);
            this.lblSortOrder.Name = "lblSortOrder";
            this.lblSortOrder.Size = new Size(65, 20);
            this.lblSortOrder.TabIndex = 185;
            this.lblSortOrder.Text = "Sort Order";
            this.lblSortOrder.TextAlignment = ContentAlignment.MiddleRight;
            this.lblSortOrder.ThemeName = "ControlDefault";
            this.lblSortOrder.ToolTipText = null;
            // 
            // scNumberValue
            // 
            this.scNumberValue.AutoSize = false;
            this.scNumberValue.DecimalPlaces = 2;
            this.scNumberValue.Location = new Point(200, 55);
            this.scNumberValue.Maximum = new decimal(new int[] {9999, 0, 0, 0});
            this.scNumberValue.Name = "scNumberValue";
            this.scNumberValue.ShowUpDownButtons = false;
            this.scNumberValue.Size = new Size(89, 20);
            this.scNumberValue.TabIndex = 2;
            this.scNumberValue.TextAlignment = HorizontalAlignment.Right;
            this.scNumberValue.ToolTipText = null;
            // 
            // dtDateValue
            // 
            this.dtDateValue.AutoSize = false;
            this.dtDateValue.Format = DateTimePickerFormat.Short;
            this.dtDateValue.Location = new Point(200, 29);
            this.dtDateValue.Name = "dtDateValue";
            this.dtDateValue.Size = new Size(89, 20);
            this.dtDateValue.TabIndex = 1;
            this.dtDateValue.TabStop = false;
            this.dtDateValue.Text = "02/01/2021";
            this.dtDateValue.ThemeName = "ControlDefault";
            this.dtDateValue.ToolTipText = null;
            this.dtDateValue.Value = new DateTime(2021, 2, 1, 0, 0, 0, 0);
            // 
            // tgBooleanValue
            // 
            this.tgBooleanValue.Location = new Point(144, 55);
            this.tgBooleanValue.Name = "tgBooleanValue";
            this.tgBooleanValue.OffText = "NO";
            this.tgBooleanValue.OnText = "YES";
            this.tgBooleanValue.Size = new Size(50, 20);
            this.tgBooleanValue.TabIndex = 3;
            this.tgBooleanValue.ThemeName = "ControlDefault";
            this.tgBooleanValue.ToolTipText = null;
            this.tgBooleanValue.Value = false;
            // 
            // CustomFieldOptionChildUserControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.tgBooleanValue);
            this.Controls.Add(this.scNumberValue);
            this.Controls.Add(this.dtDateValue);
            this.Controls.Add(this.lblSortOrder);
            this.Controls.Add(this.scSortOrder);
            this.Controls.Add(this.lblDefault);
            this.Controls.Add(this.tgIsDefault);
            this.Controls.Add(this.lblOptionValue);
            this.Controls.Add(this.tbTextValue);
            this.Name = "CustomFieldOptionChildUserControl";
            this.Size = new Size(306, 87);
            ((ISupportInitialize)(this.lblOptionValue)).EndInit();
            ((ISupportInitialize)(this.tbTextValue)).EndInit();
            ((ISupportInitialize)(this.tgIsDefault)).EndInit();
            ((ISupportInitialize)(this.lblDefault)).EndInit();
            ((ISupportInitialize)(this.scSortOrder)).EndInit();
            ((ISupportInitialize)(this.lblSortOrder)).EndInit();
            ((ISupportInitialize)(this.scNumberValue)).EndInit();
            ((ISupportInitialize)(this.dtDateValue)).EndInit();
            ((ISupportInitialize)(this.tgBooleanValue)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }

}
