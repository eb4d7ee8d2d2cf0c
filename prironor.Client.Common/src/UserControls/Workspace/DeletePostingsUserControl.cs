/*
 * Collects the criteria and targets for a bulk deletion of postings, and hands the work to a
 * DeletePostingsViewModel. InitializeStart receives the workspace list and the host's Save/Close
 * button bar, builds the view model and applies labels, button text and permission gating.
 * InitializeDataBindings then ties each input two-way to the view model or its SettingsDto, and
 * binds the enabled states one way. Two validation rules guard the amount box and the Apply To
 * group. SaveChanges runs them before anything reaches the view model, while CancelChanges goes
 * straight to the view model.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Windows.Forms;
using prironor.Client.Common.ViewModels.Workspace;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Services;
using prironor.Shared.UserControls;
using Telerik.WinControls.UI;

#endregion

namespace prironor.Client.Common.UserControls.Workspace
{
    /// <summary>
    /// MEF exports the control under its own type so a host can obtain it through composition.
    /// </summary>
    [Export]
    public class DeletePostingsUserControl : MtUserControlBase
    {
        /// <summary>
        /// The host's button bar, taken from the second argument; its Save button is renamed and
        /// its Enabled state is bound to SettingsDto.IsDirty.
        /// </summary>
        private SaveCloseUserControl _buttonBar;
        /// <summary>
        /// Taken from the nested Args; it picks the record-type word for the label and is passed to
        /// the view model.
        /// </summary>
        private WorkspaceTypeEnum _workspaceType;
        /// <summary>
        /// Designer container that owns toolTip1 and is disposed in Dispose.
        /// </summary>
        private IContainer components;
        private ToolTip toolTip1;
        private MtLabel lblDatePosted;
        private MtDateBox dtDatePosted;
        private MtComboBox ddPostingType;
        private MtLabel lblPostingType;
        private MtComboBox ddRecordStatus;
        private MtLabel lblRecordStatus;
        private MtLabel lblAmount;
        private MtLabel lblCheck;
        private MtTextBoxControl tbCheckNumber;
        private MtComboBox ddDateOperator;
        private MtComboBox ddAmountOperator;
        private MtComboBox ddPostedStatus;
        private MtLabel lblPostingStatus;
        private MtToggle tgSelectedRecordsOnly;
        private MtToggle tgDues;
        private MtToggle tgDonations;
        private MtToggle tgGroup;
        private MtToggle tgActivity;
        private MtGroupBox gbApplyTo;
        private MtLabel lblActivity;
        private MtLabel lblGroup;
        private MtLabel lblDues;
        private MtLabel lblDonations;
        private MtGroupBox gbCriteria;
        private MtLabelTitle lblSelectedRecordsOnly;
        private MtMaskedEditBox emAmount;
        private MtComboBox ddAmountSource;

        /// <summary>
        /// Builds the designer controls only; no view model exists until InitializeStart runs.
        /// </summary>
        public DeletePostingsUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
        }

        /// <summary>
        /// Stays null until InitializeStart creates it; bindings, SaveChanges and CancelChanges all
        /// dereference it.
        /// </summary>
        private ViewModels.Workspace.DeletePostingsViewModel SourceVm { get; set; }

        protected override IResult InitializeStart(object[] args)
        {
            // Expects exactly a workspace list wrapper and the host's button bar, in that order;
            // anything else returns an invalid-argument error before any state is set.
            if (!CheckArgs(args, typeof(ViewDataTDto<List<WorkspaceListDto>>), typeof(SaveCloseUserControl)))
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");

            // These casts depend on CheckArgs having matched both argument types just above.
            var arg = (ViewDataTDto<List<WorkspaceListDto>>)args[0];
            _buttonBar = (SaveCloseUserControl)args[1];

            // The nested Args must carry the workspace type first; it selects the record-type
            // wording and is handed to the view model.
            if (!CheckArgs(arg.Args, typeof(WorkspaceTypeEnum))) 
                return new AppErrorInvalidArg(Name, nameof(WorkspaceTypeEnum));

            _workspaceType = (WorkspaceTypeEnum)arg.Args[0];

            // The view model must exist and initialize before the label, translation and button
            // setup below, all of which read SourceVm or _workspaceType.
            SourceVm = new ViewModels.Workspace.DeletePostingsViewModel(VmSvcPkg, arg.Value, _workspaceType);
            var result = SourceVm.Initialize(this);
            // On failure the view model's error is returned and the labels, button text and
            // permission gating are never applied.
            if (result.IsError) return result;

            SetTranslations();
            SetSelectedRecordsLabel();
            SetupButtons();

            return new Ok();
        }

        /// <summary>
        /// Reads SourceVm and _buttonBar, so it depends on InitializeStart having succeeded; with a
        /// null SourceVm, evaluating SourceVm.SettingsDto fails.
        /// </summary>
        protected override IResult InitializeDataBindings()
        {
            // Operator lists are shown in a narrow box, so their dropdowns are widened to four
            // times the box width.
            ddDateOperator.SetDropdownWidthPercentage(400);
            ddDateOperator.SetUseDropdownValue();
            ddAmountOperator.SetDropdownWidthPercentage(400);
            ddAmountOperator.SetUseDropdownValue();
            // The posting-type box is already 152 wide, so its dropdown is only widened to one and
            // a half times that width.
            ddPostingType.SetDropdownWidthPercentage(150);
            ddPostingType.SetUseDropdownValue();
            // The item list is bound before SelectedValue so the selected value has items to match
            // against.
            BindingService.Set(ddDateOperator, "DataSource", SourceVm, () => SourceVm.DatePostedOperatorList,
                DataSourceUpdateMode.OnPropertyChanged);
            // Operator lists display OperatorName, while the other dropdowns display
            // DisplayValueProperty, so the two kinds of list use different item shapes.
            ddDateOperator.DisplayMember = "OperatorName";
            BindingService.Set(ddDateOperator, "SelectedValue", SourceVm, () => SourceVm.SelectedDatePostedOperator,
                DataSourceUpdateMode.OnPropertyChanged);
            // The date, check number, amount and apply-to toggles bind straight to SettingsDto,
            // the object whose IsDirty drives the Delete button; dropdown selections go through
            // view model properties instead. NullableValue lets the date be left empty.
            BindingService.Set(dtDatePosted, "NullableValue", SourceVm.SettingsDto, () => SourceVm.SettingsDto.DatePosted,
                DataSourceUpdateMode.OnPropertyChanged);
            BindingService.Set(ddPostingType, "DataSource", SourceVm, () => SourceVm.PostingTypeList,
                DataSourceUpdateMode.OnPropertyChanged);
            ddPostingType.DisplayMember = "DisplayValueProperty";
            BindingService.Set(ddPostingType, "SelectedValue", SourceVm, () => SourceVm.SelectedPostingType,
                DataSourceUpdateMode.OnPropertyChanged);
            BindingService.Set(ddRecordStatus, "DataSource", SourceVm, () => SourceVm.RecordStatusList,
                DataSourceUpdateMode.OnPropertyChanged);
            ddRecordStatus.DisplayMember = "DisplayValueProperty";
            BindingService.Set(ddRecordStatus, "SelectedValue", SourceVm, () => SourceVm.SelectedRecordStatus,
                DataSourceUpdateMode.OnPropertyChanged);
            BindingService.Set(ddPostedStatus, "DataSource", SourceVm, () => SourceVm.PostingStatusList,
                DataSourceUpdateMode.OnPropertyChanged);
            ddPostedStatus.DisplayMember = "DisplayValueProperty";
            BindingService.Set(ddPostedStatus, "SelectedValue", SourceVm, () => SourceVm.SelectedPostingStatus,
                DataSourceUpdateMode.OnPropertyChanged);
            // The designer caps the check number at 100 characters.
            BindingService.Set(tbCheckNumber, "Text", SourceVm.SettingsDto, () => SourceVm.SettingsDto.CheckNumber,
                DataSourceUpdateMode.OnPropertyChanged);
            BindingService.Set(ddAmountSource, "DataSource", SourceVm, () => SourceVm.AmountSourceList,
                DataSourceUpdateMode.OnPropertyChanged);
            ddAmountSource.DisplayMember = "DisplayValueProperty";
            BindingService.Set(ddAmountSource, "SelectedValue", SourceVm, () => SourceVm.SelectedAmountSource,
                DataSourceUpdateMode.OnPropertyChanged);
            // The amount operator and value boxes share one enabled flag, so both turn on and off
            // together.
            BindingService.SetOneWay(ddAmountOperator, "Enabled", SourceVm,
                () => SourceVm.IsAmountFieldsEnabled);
            BindingService.Set(ddAmountOperator, "DataSource", SourceVm,
                () => SourceVm.AmountOperatorList, DataSourceUpdateMode.OnPropertyChanged);
            ddAmountOperator.DisplayMember = "OperatorName";
            BindingService.Set(ddAmountOperator, "SelectedValue", SourceVm, () => SourceVm.SelectedAmountOperator,
                DataSourceUpdateMode.OnPropertyChanged);
            BindingService.SetOneWay(emAmount, "Enabled", SourceVm,
                () => SourceVm.IsAmountFieldsEnabled);
            // The masked box uses the numeric N2 mask, so the bound text carries two decimal
            // places, starting from the designer's "0.00".
            BindingService.Set(emAmount, "Text", SourceVm.SettingsDto, () => SourceVm.SettingsDto.Amount,
                DataSourceUpdateMode.OnPropertyChanged);
            // Unlike the apply-to toggles, the selected-records flag lives on the view model
            // rather than on SettingsDto.
            BindingService.Set(tgSelectedRecordsOnly, "Value", SourceVm, () => SourceVm.IsSelectedRecordsOnly, DataSourceUpdateMode.OnPropertyChanged);
            BindingService.Set(tgDues, "Value", SourceVm.SettingsDto, () => SourceVm.SettingsDto.IsApplyToDues, DataSourceUpdateMode.OnPropertyChanged);
            BindingService.Set(tgDonations, "Value", SourceVm.SettingsDto, () => SourceVm.SettingsDto.IsApplyToDonations, DataSourceUpdateMode.OnPropertyChanged);
            BindingService.Set(tgGroup, "Value", SourceVm.SettingsDto, () => SourceVm.SettingsDto.IsApplyToGroupDues, DataSourceUpdateMode.OnPropertyChanged);
            BindingService.Set(tgActivity, "Value", SourceVm.SettingsDto, () => SourceVm.SettingsDto.IsApplyToActivities, DataSourceUpdateMode.OnPropertyChanged);
            
            
            // Delete stays disabled until the settings object reports a change, so an untouched
            // form cannot be submitted.
            BindingService.SetOneWay(_buttonBar.SaveButton, "Enabled", SourceVm.SettingsDto, () => SourceVm.SettingsDto.IsDirty);
            
            return new Ok();
        }

        /// <summary>
        /// Adds two rules to the caller's list. Their tests are lambdas that read the controls when
        /// validation runs, not when the rules are built.
        /// </summary>
        protected override IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            var rule = new ValidationRule
            {
                TargetControl = emAmount,
                ErrorMessage = "The number entered is too large.",
                ValidationTest = () =>
                {
                    // A disabled amount box is skipped entirely, so whatever it holds is not
                    // checked while the view model has the amount fields turned off.
                    if (!emAmount.Enabled) return true;

                    // The box allows null input, so an empty value becomes a null string here,
                    // TryParse fails and the rule reports an error while the box is enabled.
                    if (!decimal.TryParse(emAmount.Value?.ToString(), out var val))
                    {
                        return false;
                    }
                    // The amount must fit within ±9,999,999,999.99, for example 10000000000.00
                    // fails while -9999999999.99 passes; text that does not parse as a decimal
                    // also fails with the same "too large" message.
                    return Math.Abs(val) <= 9999999999.99m;
                }
            };
            rules.Add(rule);

            rule = new ValidationRule
            {
                TargetControl = gbApplyTo,
                ErrorMessage = "Please select at least one option.",
                ValidationTest = () =>
                {
                    // The test reads the toggles, not the settings object; a toggle disabled by
                    // permissions can still count if its bound value is true.
                    return tgActivity.Value || tgDonations.Value || tgDues.Value || tgGroup.Value;
                }
            };
            rules.Add(rule);
            return new Ok();
        }

        /// <summary>
        /// Returns false without touching the view model when validation fails; otherwise returns
        /// the view model's own result.
        /// </summary>
        public override bool SaveChanges()
        {
            // Validation runs first, and nothing reaches the view model when any rule fails,
            // including the apply-to rule that needs at least one toggle on.
            if (!ValidateChildren())
            {
                return false;
            }
            return SourceVm.SaveChanges();
        }

        /// <summary>
        /// Skips validation and forwards directly to the view model.
        /// </summary>
        public override void CancelChanges()
        {
            SourceVm.CancelChanges();
        }

        /// <summary>
        /// Runs once from InitializeStart after the view model exists; calling it again would
        /// subscribe a second OnEditModeChanged handler.
        /// </summary>
        private void SetupButtons()
        {
            // The shared Save button is relabelled because saving here performs the deletion.
            _buttonBar.SaveButton.Text = "Delete";
            // The cancel button's text follows the view model's edit mode each time it changes.
            SourceVm.OnEditModeChanged += (sender, b) =>
            {
                // The handler's boolean is the view model's edit-mode flag, passed through
                // unchanged.
                _buttonBar.SetListMaintCancelText(b);
            };
            
            // Each apply-to toggle is enabled only when the user holds that kind's mass-delete
            // permission. This runs during InitializeStart, before the bindings are set up.
            tgDues.Enabled = SecuritySvc.CheckAllowed(SecurityKey.MtCoreMassPostDeleteDues);
            tgDonations.Enabled = SecuritySvc.CheckAllowed(SecurityKey.MtCoreMassPostDeleteDonations);
            tgGroup.Enabled = SecuritySvc.CheckAllowed(SecurityKey.MtCoreMassPostDeleteGroup);
            tgActivity.Enabled = SecuritySvc.CheckAllowed(SecurityKey.MtCoreMassPostDeleteActivity);
        }

        /// <summary>
        /// For example, an Account workspace gives "Limit to selected Member records only." and
        /// replaces the designer's default text.
        /// </summary>
        private void SetSelectedRecordsLabel()
        {
            // Workspace types other than these three leave the record type empty, giving "Limit to
            // selected  records only."
            var recordType = string.Empty;

            switch (_workspaceType)
            {
                case (WorkspaceTypeEnum.Account):
                    recordType = "Member";
                    break;
                case (WorkspaceTypeEnum.Group):
                    recordType = "Group";
                    break;
                case (WorkspaceTypeEnum.Activity):
                    recordType = "Activity";
                    break;
            }

            lblSelectedRecordsOnly.Text = $@"Limit to selected {recordType} records only.";
        }
        
        /// <summary>
        /// Only the check label is translated; every other label keeps its designer text.
        /// </summary>
        private void SetTranslations()
        {
            lblCheck.Text = TranslationService.GetTranslation(TranslationKeyword.Check);
        }

        /// <summary>
        /// Disposes the designer container, and with it the tooltip, only when disposing;
        /// base.Dispose handles the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control, then sets properties inside BeginInit/SuspendLayout so
        /// initialization and layout finish together at EndInit/ResumeLayout. The criteria inputs
        /// sit in gbCriteria and the four apply-to toggles in gbApplyTo. The selected-records
        /// toggle and its label sit directly on the control. All toggles start off and the amount
        /// starts at "0.00".
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            toolTip1 = new ToolTip(components);
            lblDatePosted = new MtLabel();
            dtDatePosted = new MtDateBox();
            ddPostingType = new MtComboBox();
            lblPostingType = new MtLabel();
            ddRecordStatus = new MtComboBox();
            lblRecordStatus = new MtLabel();
            lblAmount = new MtLabel();
            lblCheck = new MtLabel();
            tbCheckNumber = new MtTextBoxControl();
            ddPostedStatus = new MtComboBox();
            lblPostingStatus = new MtLabel();
            ddAmountOperator = new MtComboBox();
            ddDateOperator = new MtComboBox();
            tgSelectedRecordsOnly = new MtToggle();
            tgDues = new MtToggle();
            tgDonations = new MtToggle();
            tgGroup = new MtToggle();
            tgActivity = new MtToggle();
            gbApplyTo = new MtGroupBox();
            lblActivity = new MtLabel();
            lblGroup = new MtLabel();
            lblDues = new MtLabel();
            lblDonations = new MtLabel();
            gbCriteria = new MtGroupBox();
            ddAmountSource = new MtComboBox();
            emAmount = new MtMaskedEditBox();
            lblSelectedRecordsOnly = new MtLabelTitle();
            ((ISupportInitialize)lblDatePosted).BeginInit();
            ((ISupportInitialize)dtDatePosted).BeginInit();
            ((ISupportInitialize)ddPostingType).BeginInit();
            ((ISupportInitialize)lblPostingType).BeginInit();
            ((ISupportInitialize)ddRecordStatus).BeginInit();
            ((ISupportInitialize)lblRecordStatus).BeginInit();
            ((ISupportInitialize)lblAmount).BeginInit();
            ((ISupportInitialize)lblCheck).BeginInit();
            ((ISupportInitialize)tbCheckNumber).BeginInit();
            ((ISupportInitialize)ddPostedStatus).BeginInit();
            ((ISupportInitialize)lblPostingStatus).BeginInit();
            ((ISupportInitialize)ddAmountOperator).BeginInit();
            ((ISupportInitialize)ddDateOperator).BeginInit();
            ((ISupportInitialize)tgSelectedRecordsOnly).BeginInit();
            ((ISupportInitialize)tgDues).BeginInit();
            ((ISupportInitialize)tgDonations).BeginInit();
            ((ISupportInitialize)tgGroup).BeginInit();
            ((ISupportInitialize)tgActivity).BeginInit();
            ((ISupportInitialize)gbApplyTo).BeginInit();
            gbApplyTo.SuspendLayout();
            ((ISupportInitialize)lblActivity).BeginInit();
            ((ISupportInitialize)lblGroup).BeginInit();
            ((ISupportInitialize)lblDues).BeginInit();
            ((ISupportInitialize)lblDonations).BeginInit();
            ((ISupportInitialize)gbCriteria).BeginInit();
            gbCriteria.SuspendLayout();
            ((ISupportInitialize)ddAmountSource).BeginInit();
            ((ISupportInitialize)emAmount).BeginInit();
            ((ISupportInitialize)lblSelectedRecordsOnly).BeginInit();
            SuspendLayout();
            // 
            // lblDatePosted
            // 
            lblDatePosted.AutoSize = false;
            lblDatePosted.Font = new Font("Segoe UI", 8.25F);
            lblDatePosted.Location = new Point(8, 21);
            lblDatePosted.Name = "lblDatePosted";
            lblDatePosted.Size = new Size(90, 20);
            lblDatePosted.TabIndex = 13;
            lblDatePosted.Text = "Date Posted";
            lblDatePosted.TextAlignment = ContentAlignment.MiddleRight;
            lblDatePosted.ThemeName = "ControlDefault";
            lblDatePosted.ToolTipText = null;
            // 
            // dtDatePosted
            // 
            dtDatePosted.AutoSize = false;
            dtDatePosted.Disabled = false;
            dtDatePosted.Font = new Font("Segoe UI", 8.25F);
            dtDatePosted.Format = DateTimePickerFormat.Short;
            dtDatePosted.Location = new Point(161, 21);
            dtDatePosted.Name = "dtDatePosted";
            dtDatePosted.Size = new Size(95, 20);
            dtDatePosted.TabIndex = 2;
            dtDatePosted.TabStop = false;
            dtDatePosted.ThemeName = "ControlDefault";
            dtDatePosted.ToolTipText = null;
            dtDatePosted.Value = new DateTime(0L);
            // 
            // ddPostingType
            // 
            ddPostingType.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            ddPostingType.AutoSelectDefaultWhenCleared = true;
            ddPostingType.AutoSize = false;
            ddPostingType.DefaultItemsCountInDropDown = 20;
            ddPostingType.Disabled = false;
            ddPostingType.DropDownAnimationEnabled = true;
            ddPostingType.Font = new Font("Segoe UI", 8.25F);
            ddPostingType.Location = new Point(104, 47);
            ddPostingType.MaxDropDownItems = 20;
            ddPostingType.Name = "ddPostingType";
            ddPostingType.Size = new Size(152, 20);
            ddPostingType.TabIndex = 3;
            ddPostingType.ThemeName = "ControlDefault";
            ddPostingType.ToolTipText = null;
            // 
            // lblPostingType
            // 
            lblPostingType.AutoSize = false;
            lblPostingType.Font = new Font("Segoe UI", 8.25F);
            lblPostingType.Location = new Point(8, 47);
            lblPostingType.Name = "lblPostingType";
            lblPostingType.Size = new Size(90, 20);
            lblPostingType.TabIndex = 15;
            lblPostingType.Text = "Posting Type";
            lblPostingType.TextAlignment = ContentAlignment.MiddleRight;
            lblPostingType.ThemeName = "ControlDefault";
            lblPostingType.ToolTipText = null;
            // 
            // ddRecordStatus
            // 
            ddRecordStatus.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            ddRecordStatus.AutoSelectDefaultWhenCleared = true;
            ddRecordStatus.AutoSize = false;
            ddRecordStatus.DefaultItemsCountInDropDown = 20;
            ddRecordStatus.Disabled = false;
            ddRecordStatus.DropDownAnimationEnabled = true;
            ddRecordStatus.Font = new Font("Segoe UI", 8.25F);
            ddRecordStatus.Location = new Point(104, 75);
            ddRecordStatus.MaxDropDownItems = 20;
            ddRecordStatus.Name = "ddRecordStatus";
            ddRecordStatus.Size = new Size(152, 20);
            ddRecordStatus.TabIndex = 4;
            ddRecordStatus.ThemeName = "ControlDefault";
            ddRecordStatus.ToolTipText = null;
            // 
            // lblRecordStatus
            // 
            lblRecordStatus.AutoSize = false;
            lblRecordStatus.Font = new Font("Segoe UI", 8.25F);
            lblRecordStatus.Location = new Point(8, 73);
            lblRecordStatus.Name = "lblRecordStatus";
            lblRecordStatus.Size = new Size(90, 20);
            lblRecordStatus.TabIndex = 17;
            lblRecordStatus.Text = "Record Status";
            lblRecordStatus.TextAlignment = ContentAlignment.MiddleRight;
            lblRecordStatus.ThemeName = "ControlDefault";
            lblRecordStatus.ToolTipText = null;
            // 
            // lblAmount
            // 
            lblAmount.AutoSize = false;
            lblAmount.Font = new Font("Segoe UI", 8.25F);
            lblAmount.Location = new Point(8, 153);
            lblAmount.Name = "lblAmount";
            lblAmount.Size = new Size(90, 20);
            lblAmount.TabIndex = 21;
            lblAmount.Text = "Amount";
            lblAmount.TextAlignment = ContentAlignment.MiddleRight;
            lblAmount.ThemeName = "ControlDefault";
            lblAmount.ToolTipText = null;
            // 
            // lblCheck
            // 
            lblCheck.AutoSize = false;
            lblCheck.Font = new Font("Segoe UI", 8.25F);
            lblCheck.Location = new Point(27, 128);
            lblCheck.Name = "lblCheck";
            lblCheck.Size = new Size(71, 20);
            lblCheck.TabIndex = 26;
            lblCheck.Text = "Check";
            lblCheck.TextAlignment = ContentAlignment.MiddleRight;
            lblCheck.ThemeName = "ControlDefault";
            lblCheck.ToolTipText = null;
            // 
            // tbCheckNumber
            // 
            tbCheckNumber.Disabled = false;
            tbCheckNumber.Font = new Font("Segoe UI", 8.25F);
            tbCheckNumber.IsReadOnlyMt = false;
            tbCheckNumber.Location = new Point(104, 127);
            tbCheckNumber.MaxLength = 100;
            tbCheckNumber.Name = "tbCheckNumber";
            tbCheckNumber.ShowNullText = true;
            tbCheckNumber.Size = new Size(101, 20);
            tbCheckNumber.TabIndex = 6;
            tbCheckNumber.ToolTipText = null;
            // 
            // ddPostedStatus
            // 
            ddPostedStatus.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            ddPostedStatus.AutoSelectDefaultWhenCleared = true;
            ddPostedStatus.AutoSize = false;
            ddPostedStatus.DefaultItemsCountInDropDown = 20;
            ddPostedStatus.Disabled = false;
            ddPostedStatus.DropDownAnimationEnabled = true;
            ddPostedStatus.Font = new Font("Segoe UI", 8.25F);
            ddPostedStatus.Location = new Point(104, 101);
            ddPostedStatus.MaxDropDownItems = 20;
            ddPostedStatus.Name = "ddPostedStatus";
            ddPostedStatus.Size = new Size(152, 20);
            ddPostedStatus.TabIndex = 5;
            ddPostedStatus.ThemeName = "ControlDefault";
            ddPostedStatus.ToolTipText = null;
            // 
            // lblPostingStatus
            // 
            lblPostingStatus.AutoSize = false;
            lblPostingStatus.Font = new Font("Segoe UI", 8.25F);
            lblPostingStatus.Location = new Point(8, 101);
            lblPostingStatus.Name = "lblPostingStatus";
            lblPostingStatus.Size = new Size(90, 20);
            lblPostingStatus.TabIndex = 44;
            lblPostingStatus.Text = "Posted Status";
            lblPostingStatus.TextAlignment = ContentAlignment.MiddleRight;
            lblPostingStatus.ThemeName = "ControlDefault";
            lblPostingStatus.ToolTipText = null;
            // 
            // ddAmountOperator
            // 
            ddAmountOperator.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            ddAmountOperator.AutoSelectDefaultWhenCleared = true;
            ddAmountOperator.AutoSize = false;
            ddAmountOperator.DefaultItemsCountInDropDown = 20;
            ddAmountOperator.Disabled = false;
            ddAmountOperator.DropDownAnimationEnabled = true;
            ddAmountOperator.Font = new Font("Segoe UI", 8.25F);
            ddAmountOperator.Location = new Point(104, 179);
            ddAmountOperator.MaxDropDownItems = 20;
            ddAmountOperator.Name = "ddAmountOperator";
            ddAmountOperator.Size = new Size(51, 20);
            ddAmountOperator.TabIndex = 8;
            ddAmountOperator.ThemeName = "ControlDefault";
            ddAmountOperator.ToolTipText = null;
            // 
            // ddDateOperator
            // 
            ddDateOperator.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            ddDateOperator.AutoSelectDefaultWhenCleared = true;
            ddDateOperator.AutoSize = false;
            ddDateOperator.DefaultItemsCountInDropDown = 20;
            ddDateOperator.Disabled = false;
            ddDateOperator.DropDownAnimationEnabled = true;
            ddDateOperator.Font = new Font("Segoe UI", 8.25F);
            ddDateOperator.Location = new Point(104, 21);
            ddDateOperator.MaxDropDownItems = 20;
            ddDateOperator.Name = "ddDateOperator";
            ddDateOperator.Size = new Size(51, 20);
            ddDateOperator.TabIndex = 1;
            ddDateOperator.ThemeName = "ControlDefault";
            ddDateOperator.ToolTipText = null;
            // 
            // tgSelectedRecordsOnly
            // 
            tgSelectedRecordsOnly.AllowAnimation = false;
            tgSelectedRecordsOnly.Disabled = false;
            tgSelectedRecordsOnly.Font = new Font("Segoe UI", 8.25F);
            tgSelectedRecordsOnly.Location = new Point(7, 223);
            tgSelectedRecordsOnly.Name = "tgSelectedRecordsOnly";
            tgSelectedRecordsOnly.OffText = "NO";
            tgSelectedRecordsOnly.OnText = "YES";
            tgSelectedRecordsOnly.Size = new Size(50, 20);
            tgSelectedRecordsOnly.SwitchElasticity = 0.2D;
            tgSelectedRecordsOnly.TabIndex = 1;
            tgSelectedRecordsOnly.ToggleStateMode = ToggleStateMode.ClickAndDrag;
            tgSelectedRecordsOnly.ToolTipText = null;
            tgSelectedRecordsOnly.Value = false;
            // 
            // tgDues
            // 
            tgDues.AllowAnimation = false;
            tgDues.Disabled = false;
            tgDues.Font = new Font("Segoe UI", 8.25F);
            tgDues.Location = new Point(86, 51);
            tgDues.Name = "tgDues";
            tgDues.OffText = "NO";
            tgDues.OnText = "YES";
            tgDues.Size = new Size(50, 20);
            tgDues.SwitchElasticity = 0.2D;
            tgDues.TabIndex = 1;
            tgDues.ToggleStateMode = ToggleStateMode.ClickAndDrag;
            tgDues.ToolTipText = null;
            tgDues.Value = false;
            // 
            // tgDonations
            // 
            tgDonations.AllowAnimation = false;
            tgDonations.Disabled = false;
            tgDonations.Font = new Font("Segoe UI", 8.25F);
            tgDonations.Location = new Point(86, 77);
            tgDonations.Name = "tgDonations";
            tgDonations.OffText = "NO";
            tgDonations.OnText = "YES";
            tgDonations.Size = new Size(50, 20);
            tgDonations.SwitchElasticity = 0.2D;
            tgDonations.TabIndex = 2;
            tgDonations.ToggleStateMode = ToggleStateMode.ClickAndDrag;
            tgDonations.ToolTipText = null;
            tgDonations.Value = false;
            // 
            // tgGroup
            // 
            tgGroup.AllowAnimation = false;
            tgGroup.Disabled = false;
            tgGroup.Font = new Font("Segoe UI", 8.25F);
            tgGroup.Location = new Point(86, 103);
            tgGroup.Name = "tgGroup";
            tgGroup.OffText = "NO";
            tgGroup.OnText = "YES";
            tgGroup.Size = new Size(50, 20);
            tgGroup.SwitchElasticity = 0.2D;
            tgGroup.TabIndex = 3;
            tgGroup.ToggleStateMode = ToggleStateMode.ClickAndDrag;
            tgGroup.ToolTipText = null;
            tgGroup.Value = false;
            // 
            // tgActivity
            // 
            tgActivity.AllowAnimation = false;
            tgActivity.Disabled = false;
            tgActivity.Font = new Font("Segoe UI", 8.25F);
            tgActivity.Location = new Point(86, 25);
            tgActivity.Name = "tgActivity";
            tgActivity.OffText = "NO";
            tgActivity.OnText = "YES";
            tgActivity.Size = new Size(50, 20);
            tgActivity.SwitchElasticity = 0.2D;
            tgActivity.TabIndex = 0;
            tgActivity.ToggleStateMode = ToggleStateMode.ClickAndDrag;
            tgActivity.ToolTipText = null;
            tgActivity.Value = false;
            // 
            // gbApplyTo
            // 
            gbApplyTo.AccessibleRole = AccessibleRole.Grouping;
            gbApplyTo.Controls.Add(lblActivity);
            gbApplyTo.Controls.Add(lblGroup);
            gbApplyTo.Controls.Add(lblDues);
            gbApplyTo.Controls.Add(lblDonations);
            gbApplyTo.Controls.Add(tgDues);
            gbApplyTo.Controls.Add(tgDonations);
            gbApplyTo.Controls.Add(tgGroup);
            gbApplyTo.Controls.Add(tgActivity);
            gbApplyTo.Font = new Font("Segoe UI", 8.25F);
            gbApplyTo.HeaderText = "Apply To";
            gbApplyTo.Location = new Point(300, 3);
            gbApplyTo.Name = "gbApplyTo";
            gbApplyTo.Size = new Size(147, 140);
            gbApplyTo.TabIndex = 2;
            gbApplyTo.Text = "Apply To";
            // 
            // lblActivity
            // 
            lblActivity.AutoSize = false;
            lblActivity.Font = new Font("Segoe UI", 8.25F);
            lblActivity.Location = new Point(13, 25);
            lblActivity.Name = "lblActivity";
            lblActivity.Size = new Size(67, 20);
            lblActivity.TabIndex = 57;
            lblActivity.Text = "Activities";
            lblActivity.TextAlignment = ContentAlignment.MiddleRight;
            lblActivity.ThemeName = "ControlDefault";
            lblActivity.ToolTipText = null;
            // 
            // lblGroup
            // 
            lblGroup.AutoSize = false;
            lblGroup.Font = new Font("Segoe UI", 8.25F);
            lblGroup.Location = new Point(13, 103);
            lblGroup.Name = "lblGroup";
            lblGroup.Size = new Size(67, 20);
            lblGroup.TabIndex = 56;
            lblGroup.Text = "Group";
            lblGroup.TextAlignment = ContentAlignment.MiddleRight;
            lblGroup.ThemeName = "ControlDefault";
            lblGroup.ToolTipText = null;
            // 
            // lblDues
            // 
            lblDues.AutoSize = false;
            lblDues.Font = new Font("Segoe UI", 8.25F);
            lblDues.Location = new Point(13, 51);
            lblDues.Name = "lblDues";
            lblDues.Size = new Size(67, 20);
            lblDues.TabIndex = 56;
            lblDues.Text = "Dues";
            lblDues.TextAlignment = ContentAlignment.MiddleRight;
            lblDues.ThemeName = "ControlDefault";
            lblDues.ToolTipText = null;
            // 
            // lblDonations
            // 
            lblDonations.AutoSize = false;
            lblDonations.Font = new Font("Segoe UI", 8.25F);
            lblDonations.Location = new Point(13, 77);
            lblDonations.Name = "lblDonations";
            lblDonations.Size = new Size(67, 20);
            lblDonations.TabIndex = 55;
            lblDonations.Text = "Donations";
            lblDonations.TextAlignment = ContentAlignment.MiddleRight;
            lblDonations.ThemeName = "ControlDefault";
            lblDonations.ToolTipText = null;
            // 
            // gbCriteria
            // 
            gbCriteria.AccessibleRole = AccessibleRole.Grouping;
            gbCriteria.Controls.Add(ddAmountSource);
            gbCriteria.Controls.Add(emAmount);
            gbCriteria.Controls.Add(lblDatePosted);
            gbCriteria.Controls.Add(lblPostingType);
            gbCriteria.Controls.Add(ddPostingType);
            gbCriteria.Controls.Add(ddRecordStatus);
            gbCriteria.Controls.Add(tbCheckNumber);
            gbCriteria.Controls.Add(ddDateOperator);
            gbCriteria.Controls.Add(dtDatePosted);
            gbCriteria.Controls.Add(ddAmountOperator);
            gbCriteria.Controls.Add(lblRecordStatus);
            gbCriteria.Controls.Add(ddPostedStatus);
            gbCriteria.Controls.Add(lblCheck);
            gbCriteria.Controls.Add(lblAmount);
            gbCriteria.Controls.Add(lblPostingStatus);
            gbCriteria.Font = new Font("Segoe UI", 8.25F);
            gbCriteria.HeaderText = "Criteria";
            gbCriteria.Location = new Point(7, 3);
            gbCriteria.Name = "gbCriteria";
            gbCriteria.Size = new Size(282, 213);
            gbCriteria.TabIndex = 0;
            gbCriteria.Text = "Criteria";
            // 
            // ddAmountSource
            // 
            ddAmountSource.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            ddAmountSource.AutoSelectDefaultWhenCleared = true;
            ddAmountSource.AutoSize = false;
            ddAmountSource.DefaultItemsCountInDropDown = 20;
            ddAmountSource.Disabled = false;
            ddAmountSource.DropDownAnimationEnabled = true;
            ddAmountSource.Font = new Font("Segoe UI", 8.25F);
            ddAmountSource.Location = new Point(104, 153);
            ddAmountSource.MaxDropDownItems = 20;
            ddAmountSource.Name = "ddAmountSource";
            ddAmountSource.Size = new Size(152, 20);
            ddAmountSource.TabIndex = 7;
            ddAmountSource.ThemeName = "ControlDefault";
            ddAmountSource.ToolTipText = null;
            // 
            // emAmount
            // 
            emAmount.AutoSize = false;
            emAmount.Disabled = false;
            emAmount.EnableNullValueInput = true;
            emAmount.Font = new Font("Segoe UI", 8.25F);
            emAmount.Location = new Point(161, 179);
            emAmount.Mask = "N2";
            emAmount.MaskType = MaskType.Numeric;
            emAmount.Name = "emAmount";
            emAmount.Size = new Size(95, 20);
            emAmount.TabIndex = 9;
            emAmount.TabStop = false;
            emAmount.Text = "0.00";
            emAmount.TextAlign = HorizontalAlignment.Right;
            emAmount.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
            emAmount.ToolTipText = null;
            // 
            // lblSelectedRecordsOnly
            // 
            lblSelectedRecordsOnly.AutoSize = false;
            lblSelectedRecordsOnly.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblSelectedRecordsOnly.Location = new Point(63, 225);
            lblSelectedRecordsOnly.Name = "lblSelectedRecordsOnly";
            lblSelectedRecordsOnly.Size = new Size(267, 18);
            lblSelectedRecordsOnly.TabIndex = 49;
            lblSelectedRecordsOnly.Text = "Limit to selected records only ";
            lblSelectedRecordsOnly.ThemeName = "ControlDefault";
            lblSelectedRecordsOnly.ToolTipText = null;
            // 
            // DeletePostingsUserControl
            // 
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(lblSelectedRecordsOnly);
            Controls.Add(gbCriteria);
            Controls.Add(gbApplyTo);
            Controls.Add(tgSelectedRecordsOnly);
            Name = "DeletePostingsUserControl";
            Size = new Size(466, 252);
            ((ISupportInitialize)lblDatePosted).EndInit();
            ((ISupportInitialize)dtDatePosted).EndInit();
            ((ISupportInitialize)ddPostingType).EndInit();
            ((ISupportInitialize)lblPostingType).EndInit();
            ((ISupportInitialize)ddRecordStatus).EndInit();
            ((ISupportInitialize)lblRecordStatus).EndInit();
            ((ISupportInitialize)lblAmount).EndInit();
            ((ISupportInitialize)lblCheck).EndInit();
            ((ISupportInitialize)tbCheckNumber).EndInit();
            ((ISupportInitialize)ddPostedStatus).EndInit();
            ((ISupportInitialize)lblPostingStatus).EndInit();
            ((ISupportInitialize)ddAmountOperator).EndInit();
            ((ISupportInitialize)ddDateOperator).EndInit();
            ((ISupportInitialize)tgSelectedRecordsOnly).EndInit();
            ((ISupportInitialize)tgDues).EndInit();
            ((ISupportInitialize)tgDonations).EndInit();
            ((ISupportInitialize)tgGroup).EndInit();
            ((ISupportInitialize)tgActivity).EndInit();
            ((ISupportInitialize)gbApplyTo).EndInit();
            gbApplyTo.ResumeLayout(false);
            ((ISupportInitialize)lblActivity).EndInit();
            ((ISupportInitialize)lblGroup).EndInit();
            ((ISupportInitialize)lblDues).EndInit();
            ((ISupportInitialize)lblDonations).EndInit();
            ((ISupportInitialize)gbCriteria).EndInit();
            gbCriteria.ResumeLayout(false);
            ((ISupportInitialize)ddAmountSource).EndInit();
            ((ISupportInitialize)emAmount).EndInit();
            ((ISupportInitialize)lblSelectedRecordsOnly).EndInit();
            ResumeLayout(false);
        }
    }
}
