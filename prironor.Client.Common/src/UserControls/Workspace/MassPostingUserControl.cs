/*
 * Gathers the settings for one bulk posting run and passes them to MassPostingViewModel, whose
 * SaveChanges does the posting. InitializeStart receives the view data and the parent's save/close
 * bar, builds the view model and relabels the bar. InitializeDataBindings then reads both and ties
 * each control to the view model's lists and selections, or to SettingsDto values and flags. Those
 * flags switch fields on and off as the entry type and record set change. Most validation rules
 * test a control's Enabled or Visible state, so the required fields move with the same flags, and
 * SaveChanges posts only when every rule passes.
 */
using prironor.Client.Common.ViewModels.Workspace;
using prironor.Enum;
using prironor.Mef;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Results;
using prironor.Shared.Services;
using prironor.Shared.UserControls;
using System;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace prironor.Client.Common.UserControls.Workspace
{
    /// <summary>
    /// This panel enters posting settings for a bulk dues charge or payment, sent either to a
    /// chosen set of records or to one member. Settings live in SourceVm.SettingsDto, and
    /// SaveChanges posts them after validation.
    /// </summary>
    [Export]
    public class MassPostingUserControl : MtUserControlBase
    {
        //Variables
        private SaveCloseUserControl _buttonBar;

        //Controls
        private IContainer components;
        /// <summary>
        /// Created with the components container in InitializeComponent, so disposing that
        /// container also disposes this tooltip.
        /// </summary>
        private ToolTip toolTip1;
        private MtLabel lblType;
        private MtLabel lblDatePosted;
        private MtLabel lblDateRecognized;
        /// <summary>
        /// Its selection writes back to SelectedEntryType. Posting type, the zero-balance combos,
        /// amount source and mark-for-printing all follow flags that depend on it.
        /// </summary>
        private MtComboBox ddEntryType;
        private MtDateBox dtDateRecognized;
        private MtDateBox dtDatePosted;
        /// <summary>
        /// After the constructor runs, this combo and ddZeroBalCreditPostType occupy the same spot,
        /// so their Visible bindings must not both be true at once.
        /// </summary>
        private MtComboBox ddPostingType;
        private MtLabel lblPostingType;
        private MtComboBox ddStatus;
        private MtLabel lblStatus;
        private MtComboBox ddStatusSource;
        private MtLabel lblAmount;
        /// <summary>
        /// Designer sets a numeric currency mask and allows null input. That means its Value can be
        /// empty, which the size rule checks for.
        /// </summary>
        private MtMaskedEditBox emAmount;
        private MtComboBox ddAmountSource;
        private MtComboBox ddPaymentMethod;
        private MtLabel lblPaymentMethod;
        private MtLabel lblCheck;
        private MtLabel lblNewEndDate;
        private MtTextBoxControl tbCheckNumber;
        private MtLabel lblNewDates;
        private MtDateBox dtNewStartDate;
        private MtDateBox dtNewEndDate;
        private MtLabel lblComments;
        private MtTextBoxControl tbComments;
        private LoadStoredCommentButton btnStoredComments;
        private MtToggle tgMarkForPrinting;
        private MtLabel lblMarkForPrint;
        private MtGroupBox gbDuesInfo;
        private MtComboBox ddZeroBalDebitPostType;
        private MtLabel lblUpdateStatus;
        private MtComboBox ddZeroBalCreditPostType;
        private MtToggle tgUpdateStatus;
        private MtGroupBox gbInclude;
        private MtComboBox ddIncludeOnlyStatus;
        private MtComboBox ddIncludeChoice;
        private MtLabel lblAvailabilityType;
        private MtComboBox ddAvailabilityType;
        /// <summary>
        /// Holds the placeholder text "[Specific Member Name]" from the designer until
        /// single-member mode binds its Text. In multi-record mode it stays hidden.
        /// </summary>
        private MtLabelTitle lblSpecificMember;

        //Properties
        private MassPostingViewModel SourceVm { get; set; }

        #region Startup

        /// <summary>
        /// This is the only constructor and it takes no arguments. All data setup waits for
        /// InitializeStart, because the view model does not exist yet here.
        /// </summary>
        public MassPostingUserControl()
        {
            // Must come first: it creates every control, and the relocation below would fail on a
            // null combo otherwise.
            InitializeComponent();
            SetTransparentBackground();

            // The credit combo is moved onto the posting-type slot because the two never show
            // together: the posting type is visible only for manual entries, and the credit type
            // only for zero-balance entries. The debit combo keeps its own position beside it.
            ddZeroBalCreditPostType.Location = ddPostingType.Location;
        }

        /// <summary>
        /// Initialized the view model and data transfer objects.
        /// </summary>
        /// <param name="args">
        /// The data transfer object(s) passed in for initializing this control.
        ///     0 > backend data passed to viewmodel (DTO)
        ///     1 > the SaveCloseButtons control from the parent
        /// </param>
        /// <returns>An IResult containing any error information.</returns>
        protected override IResult InitializeStart(params object[] args)
        {
            // Argument order is fixed: index 0 is the view data and index 1 is the parent's
            // save/close bar. A mismatch returns an error before anything is set up.
            if (!CheckArgs(args, typeof(ViewDataMassPostingDto), typeof(SaveCloseUserControl)))
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");

            // Parameters received
            ViewDataMassPostingDto viewData = (ViewDataMassPostingDto)args[0];
            // The button bar belongs to the parent. This control relabels its save button and
            // binds the button's Enabled state to IsDirty.
            _buttonBar = (SaveCloseUserControl)args[1];

            // Resolve services imported from MEF container.
            var duesHelpers = MefService.GetExportedValue<IDuesHelpers>();

            // Initialize Viewmodel
            SourceVm = new MassPostingViewModel(VmSvcPkg, viewData, duesHelpers);
            // An error from the view model returns at once, so the buttons, translations and
            // tooltips are left untouched.
            var rtn = SourceVm.Initialize(this);
            // IsError is the only check made on the result. Any non-error result lets setup
            // continue.
            if (rtn.IsError)
                return rtn;

            // These steps run after the view model exists, because nothing in them depends on
            // bindings.
            SetupButtons();
            // Only the check label is translated. Other labels keep their designer text.
            SetTranslations();
            // The tooltip texts are fixed English strings and are not passed through
            // TranslationService.
            SetToolTips();

            // SourceVm and _buttonBar are both set once this point is reached.
            // InitializeDataBindings dereferences both and would throw if it ran before a
            // successful start.
            return new Ok();
        }

        /// <summary>
        /// Every list, selection and enabled/visible flag comes from SourceVm or SettingsDto. The
        /// Include section binds differently for single-member and multi-record modes.
        /// </summary>
        protected override IResult InitializeDataBindings()
        {
            // Availability Area choice
            BindingService.Set(ddAvailabilityType, "DataSource", SourceVm, () => SourceVm.AvailabilityTypeList,
                DataSourceUpdateMode.OnPropertyChanged);
            // Each combo's DataSource is bound before its SelectedValue, so the selection has
            // items to match against.
            ddAvailabilityType.DisplayMember = "DisplayValueProperty";      // Name that is shown.
            // SelectedValue bindings use OnPropertyChanged, so each pick reaches the view model as
            // soon as it changes, not when focus leaves the combo.
            BindingService.Set(ddAvailabilityType, "SelectedValue", SourceVm, () => SourceVm.SelectedAvailabilityType, DataSourceUpdateMode.OnPropertyChanged);

            // Entry type - allow Debits/Credits (Zero Balanace)
            BindingService.SetOneWay(ddEntryType, "Enabled", SourceVm.SettingsDto, () => SourceVm.SettingsDto.IsEntryTypeEnabled);
            // The entry type picks fixed-amount or zero-balancing posting. SettingsDto flags
            // derived from it drive most of the Visible and Enabled bindings below.
            BindingService.Set(ddEntryType, "DataSource", SourceVm, () => SourceVm.EntryTypeList, 
                DataSourceUpdateMode.OnPropertyChanged);
            ddEntryType.DisplayMember = "DisplayValueProperty";      // Name that is shown.
            // Selection goes to SourceVm rather than SettingsDto. The Visible and Enabled flags
            // below are read from SettingsDto through one-way bindings, so the controls only
            // follow them and never set them.
            BindingService.Set(ddEntryType, "SelectedValue", SourceVm, () => SourceVm.SelectedEntryType, DataSourceUpdateMode.OnPropertyChanged);

            // Posting DateTime
            BindingService.Set(dtDatePosted, "Value", SourceVm.SettingsDto, () => SourceVm.SettingsDto.DatePosted,
                DataSourceUpdateMode.OnPropertyChanged);
            // Both date boxes bind Value two-way to SettingsDto. Their rules, however, check the
            // control's Text rather than these bound values.
            BindingService.Set(dtDateRecognized, "Value", SourceVm.SettingsDto, () => SourceVm.SettingsDto.DateRecognized,
                DataSourceUpdateMode.OnPropertyChanged);
            
            // Entry Type drives the availability of the other settings.
            BindingService.SetOneWay(ddPostingType, "Visible", SourceVm.SettingsDto, () => SourceVm.SettingsDto.IsManualEntryType);
            // One-way binding: hiding or showing the combo from code cannot change
            // IsManualEntryType.
            BindingService.Set(ddPostingType, "DataSource", SourceVm, () => SourceVm.PostingTypeList,
                 DataSourceUpdateMode.OnPropertyChanged);
            ddPostingType.DisplayMember = "DisplayValueProperty";      // Name that is shown.
            BindingService.Set(ddPostingType, "SelectedValue", SourceVm, () => SourceVm.SelectedPostingType, DataSourceUpdateMode.OnPropertyChanged);

            // The credit and debit combos share the IsZeroBalanceEntryType flag, so they appear
            // and hide together.
            BindingService.SetOneWay(ddZeroBalCreditPostType, "Visible", SourceVm.SettingsDto, () => SourceVm.SettingsDto.IsZeroBalanceEntryType);
            // The credit list is separate from PostingTypeList and from the debit list, so each
            // combo keeps its own selection.
            BindingService.Set(ddZeroBalCreditPostType, "DataSource", SourceVm, () => SourceVm.ZeroBalanceCreditPostingTypeList,
                 DataSourceUpdateMode.OnPropertyChanged);
            ddZeroBalCreditPostType.DisplayMember = "DisplayValueProperty";      // Name that is shown.
            BindingService.Set(ddZeroBalCreditPostType, "SelectedValue", SourceVm, () => SourceVm.SelectedZeroBalanceCreditPostingType, DataSourceUpdateMode.OnPropertyChanged);

            BindingService.SetOneWay(ddZeroBalDebitPostType, "Visible", SourceVm.SettingsDto, () => SourceVm.SettingsDto.IsZeroBalanceEntryType);
            // The debit combo stays at its designer position beside the posting-type slot. Only
            // the credit combo is moved.
            BindingService.Set(ddZeroBalDebitPostType, "DataSource", SourceVm, () => SourceVm.ZeroBalanceDebitPostingTypeList,
                 DataSourceUpdateMode.OnPropertyChanged);
            ddZeroBalDebitPostType.DisplayMember = "DisplayValueProperty";      // Name that is shown.
            BindingService.Set(ddZeroBalDebitPostType, "SelectedValue", SourceVm, () => SourceVm.SelectedZeroBalanceDebitPostingType, DataSourceUpdateMode.OnPropertyChanged);

            // Status (Payment Status vs. Custom)
            BindingService.SetOneWay(ddStatusSource, "Enabled", SourceVm.SettingsDto, () => SourceVm.SettingsDto.IsStatusSourceEnabled);
            // The same IsStatusSourceEnabled flag also enables both new date boxes further down.
            // Turning the status source off therefore locks those dates as well.
            BindingService.Set(ddStatusSource, "DataSource", SourceVm, () => SourceVm.StatusSourceList,
                 DataSourceUpdateMode.OnPropertyChanged);
            ddStatusSource.DisplayMember = "DisplayValueProperty";      // Name that is shown.
            BindingService.Set(ddStatusSource, "SelectedValue", SourceVm, () => SourceVm.SelectedStatusSource, DataSourceUpdateMode.OnPropertyChanged);

            // The status combo and the update-status toggle share IsStatusChoiceEnabled, so the
            // toggle can only change while a status can be chosen.
            BindingService.SetOneWay(ddStatus, "Enabled", SourceVm.SettingsDto, () => SourceVm.SettingsDto.IsStatusChoiceEnabled);
            // Because the status rule checks ddStatus.Enabled, IsStatusChoiceEnabled decides
            // whether a status code is required at save.
            BindingService.Set(ddStatus, "DataSource", SourceVm, () => SourceVm.StatusCodeList, DataSourceUpdateMode.OnPropertyChanged);
            ddStatus.DisplayMember = "DisplayValueProperty";      // Name that is shown.
            BindingService.Set(ddStatus, "SelectedValue", SourceVm, () => SourceVm.SelectedStatusCode, DataSourceUpdateMode.OnPropertyChanged);

            BindingService.SetOneWay(tgUpdateStatus, "Enabled", SourceVm.SettingsDto, () => SourceVm.SettingsDto.IsStatusChoiceEnabled);
            // Two-way, so flipping the toggle writes IsUpdateStatus straight into SettingsDto.
            BindingService.Set(tgUpdateStatus, "Value", SourceVm.SettingsDto, () => SourceVm.SettingsDto.IsUpdateStatus, DataSourceUpdateMode.OnPropertyChanged);

            // Amount
            BindingService.SetOneWay(ddAmountSource, "Enabled", SourceVm.SettingsDto, () => SourceVm.SettingsDto.IsManualEntryType);
            // The amount-source combo is enabled by IsManualEntryType, the same flag that shows
            // the posting-type combo and the mark-for-printing pair.
            BindingService.Set(ddAmountSource, "DataSource", SourceVm, () => SourceVm.AmountSourceList,
                 DataSourceUpdateMode.OnPropertyChanged);
            ddAmountSource.DisplayMember = "DisplayValueProperty";      // Name that is shown.
            BindingService.Set(ddAmountSource, "SelectedValue", SourceVm, () => SourceVm.SelectedAmountSource, DataSourceUpdateMode.OnPropertyChanged);

            // Visible and Enabled are bound separately. The amount rules look only at Enabled, so
            // a hidden but enabled box is still validated.
            BindingService.SetOneWay(emAmount, "Visible", SourceVm.SettingsDto, () => SourceVm.SettingsDto.IsAmountVisible);
            // Both amount rules check only this Enabled state. Whatever IsAmountEnabled says
            // therefore decides whether the amount is validated at all.
            BindingService.SetOneWay(emAmount, "Enabled", SourceVm.SettingsDto, () => SourceVm.SettingsDto.IsAmountEnabled);
            // The amount text is bound two-way. The non-negative rule reads the bound AmountEdit,
            // while the size rule reads the control's Value.
            BindingService.Set(emAmount, "Text", SourceVm.SettingsDto, () => SourceVm.SettingsDto.AmountEdit, DataSourceUpdateMode.OnPropertyChanged);

            // Payment Method/Check Number
            BindingService.Set(ddPaymentMethod, "DataSource", SourceVm, () => SourceVm.PaymentMethodTypeList,
                 DataSourceUpdateMode.OnPropertyChanged);
            // This class attaches no Enabled or Visible binding and no validation rule to the
            // payment method or the check number.
            ddPaymentMethod.DisplayMember = "DisplayValueProperty";      // Name that is shown.
            BindingService.Set(ddPaymentMethod, "SelectedValue", SourceVm, () => SourceVm.SelectedPaymentMethodType, DataSourceUpdateMode.OnPropertyChanged);

            // The designer caps this box at 100 characters, which is the only limit this class
            // puts on the check number.
            BindingService.Set(tbCheckNumber, "Text", SourceVm.SettingsDto, () => SourceVm.SettingsDto.CheckNumber,
                DataSourceUpdateMode.OnPropertyChanged);

            // New Start/End Dates
            BindingService.SetOneWay(dtNewStartDate, "Enabled", SourceVm.SettingsDto, () => SourceVm.SettingsDto.IsStatusSourceEnabled);
            // Bound through NullableValue, so a cleared box can reach NewStartDate as null. The
            // order rule treats null as "not set" and passes it.
            BindingService.Set(dtNewStartDate, "NullableValue", SourceVm.SettingsDto, () => SourceVm.SettingsDto.NewStartDate,
                DataSourceUpdateMode.OnPropertyChanged);

            // Start and end dates share one flag, so they are always enabled or disabled together.
            BindingService.SetOneWay(dtNewEndDate, "Enabled", SourceVm.SettingsDto, () => SourceVm.SettingsDto.IsStatusSourceEnabled);
            BindingService.Set(dtNewEndDate, "NullableValue", SourceVm.SettingsDto, () => SourceVm.SettingsDto.NewEndDate,
                DataSourceUpdateMode.OnPropertyChanged);

            // Comments
            BindingService.Set(tbComments, "Text", SourceVm.SettingsDto, () => SourceVm.SettingsDto.Comments,
                DataSourceUpdateMode.OnPropertyChanged);

            // Mark for Printing
            BindingService.SetOneWay(lblMarkForPrint, "Visible", SourceVm.SettingsDto, () => SourceVm.SettingsDto.IsManualEntryType);
            // Unlike its label, the toggle's Visible is bound two-way.
            BindingService.Set(tgMarkForPrinting, "Visible", SourceVm.SettingsDto, () => SourceVm.SettingsDto.IsManualEntryType,
                DataSourceUpdateMode.OnPropertyChanged);
            // The toggle's Value is two-way, so its on or off state is written to
            // IsMarkForPrinting as it changes.
            BindingService.Set(tgMarkForPrinting, "Value", SourceVm.SettingsDto, () => SourceVm.SettingsDto.IsMarkForPrinting,
                DataSourceUpdateMode.OnPropertyChanged);

            // Include
            if (SourceVm.IsSingleMember)
            { 
                // Single-member mode shows the member's name in place of the record-set and status
                // choices. Those two combos are never bound in this mode.
                lblSpecificMember.Visible = true;
                // These Visible values are set directly rather than bound. They keep this state
                // for the rest of the control's life unless other code changes them.
                ddIncludeChoice.Visible = false;
                ddIncludeOnlyStatus.Visible = false;

                // Setup window for specific member
                lblSpecificMember.Location = ddIncludeChoice.Location;
                // The name label is placed where the record-set combo would sit, and its text
                // follows SingleMemberName one way.
                BindingService.SetOneWay(lblSpecificMember, "Text", SourceVm, () => SourceVm.SingleMemberName);
            }
            else
            {
                // The designer leaves all three controls visible. This branch states each one
                // explicitly so the placeholder label never shows in multi-record mode.
                lblSpecificMember.Visible = false;
                ddIncludeChoice.Visible = true;
                ddIncludeOnlyStatus.Visible = true;

                // The record-set list is bound here only. In single-member mode SelectedRecordSet
                // is never tied to a control.
                BindingService.Set(ddIncludeChoice, "DataSource", SourceVm, () => SourceVm.RecordsSetList,
                     DataSourceUpdateMode.OnPropertyChanged);
                ddIncludeChoice.DisplayMember = "DisplayValueProperty";      // Name that is shown.
                BindingService.Set(ddIncludeChoice, "SelectedValue", SourceVm, () => SourceVm.SelectedRecordSet, DataSourceUpdateMode.OnPropertyChanged);

                // The status filter is enabled through SettingsDto, so whether it needs a value
                // depends on the record set chosen.
                BindingService.SetOneWay(ddIncludeOnlyStatus, "Enabled", SourceVm.SettingsDto, () => SourceVm.SettingsDto.IsIncludeOnlyStatusChoiceEnabled);
                // The status filter reads its items from RecordSetStatusList. Its rule later
                // treats a selection with DataValueProperty 0 as empty.
                BindingService.Set(ddIncludeOnlyStatus, "DataSource", SourceVm, () => SourceVm.RecordSetStatusList, DataSourceUpdateMode.OnPropertyChanged);
                ddIncludeOnlyStatus.DisplayMember = "DisplayValueProperty";      // Name that is shown.
                BindingService.Set(ddIncludeOnlyStatus, "SelectedValue", SourceVm, () => SourceVm.SelectedRecordSetStatus, DataSourceUpdateMode.OnPropertyChanged);

            }

            // Save/Close buttons
            BindingService.SetOneWay(_buttonBar.SaveButton, "Enabled", SourceVm.SettingsDto, () => SourceVm.SettingsDto.IsDirty);

            // The save button tracks IsDirty, so posting stays unavailable until a setting
            // changes.
            return new Ok();
        }

        /// <summary>
        /// Save changes to the current item.
        /// </summary>
        /// <returns>True/False if the item was saved.</returns>
        public override bool SaveChanges()
        {
            // When any rule fails, nothing is posted and false goes back to the caller.
            if (!ValidateChildren())
                return false;

            //Save changes
            return SourceVm.SaveChanges();
        }

        /// <summary>
        /// Configures the validation rules for the data entry fields.
        /// </summary>
        protected override IResult InitializeValidation(ref System.Collections.Generic.List<ValidationRule> rules)
        {
            // Turning off CausesValidation here means moving focus into these date and amount
            // fields does not validate the field being left. The rules below run when SaveChanges
            // calls ValidateChildren.
            dtDatePosted.CausesValidation = false;
            dtDateRecognized.CausesValidation = false;
            emAmount.CausesValidation = false;
            dtNewStartDate.CausesValidation = false;
            dtNewEndDate.CausesValidation = false;

            // Each rule names one TargetControl, a message and a test that returns true to pass.
            // The rules are appended to the list passed in by reference.
            var rule = new ValidationRule()
            {
                TargetControl = dtDatePosted,
                ErrorMessage = "Please enter a value.",
                ValidationTest = () =>
                {
                    // Tests the control's Text rather than the bound DatePosted, so only what the
                    // box shows counts.
                    if (string.IsNullOrEmpty(dtDatePosted.Text))
                        return false;
                    return true;
                }
            };
            rules.Add(rule);

            rule = new ValidationRule()
            {
                TargetControl = dtDateRecognized,
                ErrorMessage = "Please enter a value.",
                ValidationTest = () =>
                {
                    // Same check as the posted-date rule, applied to the recognized date's text.
                    if (string.IsNullOrEmpty(dtDateRecognized.Text))
                        return false;
                    return true;
                }
            };
            rules.Add(rule);

            // This rule reads the nullable AmountEdit from SettingsDto rather than the control.
            // The size rule below reads the control instead.
            rule = new ValidationRule()
            {
                TargetControl = emAmount,
                ErrorMessage = "Please enter a value of 0 or greater.",
                ValidationTest = () =>
                {
                    // Rules for the amount are checked only while the box is enabled. A disabled
                    // amount is never rejected, whatever it holds.
                    if (emAmount.Enabled)
                    {
                        // An empty amount passes this rule; only a value below zero fails it. Zero
                        // itself is accepted.
                        if (SourceVm.SettingsDto.AmountEdit.HasValue)
                        {
                            // For example, -0.01 fails here, while 0 and 25.00 pass.
                            if (SourceVm.SettingsDto.AmountEdit < 0)
                                return false;
                        }
                    }
                    return true;
                }
            };
            rules.Add(rule);

            //Check validation of this amount - and warn when the number is too large
            rule = new ValidationRule()
            {
                TargetControl = emAmount,
                ErrorMessage = "The number entered is too large.",
                ValidationTest = () =>
                {
                    // If Value is null, null?.ToString() is null and TryParse returns false. An
                    // enabled box with no value therefore fails this rule, even though the
                    // non-negative rule passes it.
                    if (emAmount.Enabled)
                    {
                        // Text that will not parse as a decimal fails this rule whenever the
                        // amount box is enabled.
                        if (decimal.TryParse(emAmount.Value?.ToString(), out decimal d))
                        {
                            // This is an absolute limit, so it applies to both signs. For example,
                            // 9999999999.99 passes, while 10000000000.00 and -10000000000.00 fail.
                            if (Math.Abs(d) > 9999999999.99m)
                                return false;
                        }
                        else return false;
                    }

                    return true;
                }
            };
            // Two rules now target emAmount, so either the sign check or the size check can flag
            // it.
            rules.Add(rule);

            // The rule is attached to the end-date box even though it reads both dates, so any
            // error shows beside the end date.
            rule = new ValidationRule()
            {
                TargetControl = dtNewEndDate,
                ErrorMessage = "The start date must precede the end date.",
                ValidationTest = () =>
                {
                    // The order is checked only when both new dates are set. Equal dates pass, and
                    // a single date or none passes.
                    if (SourceVm.SettingsDto.NewStartDate != null && SourceVm.SettingsDto.NewEndDate != null)
                    {
                        // For example, a start one day after the end fails, while the same day for
                        // both passes.
                        if (SourceVm.SettingsDto.NewStartDate > SourceVm.SettingsDto.NewEndDate)
                            return false;
                    }
                    return true;
                }
            };
            rules.Add(rule);

            // Required only while ddStatus is enabled. A disabled status combo passes whatever it
            // holds.
            rule = new ValidationRule()
            {
                TargetControl = ddStatus,
                ErrorMessage = "Please select a value.",
                ValidationTest = () =>
                {
                    // Enabled here follows IsStatusChoiceEnabled, which also enables
                    // tgUpdateStatus.
                    if (ddStatus.Enabled)
                    {
                        // A selected code whose DataValueProperty is 0 counts the same as no
                        // selection.
                        if (SourceVm.SelectedStatusCode == null || SourceVm.SelectedStatusCode.DataValueProperty == 0)
                            return false;
                    }
                    return true;
                }
            };
            rules.Add(rule);

            // Must select a value when visible.
            rule = new ValidationRule()
            {
                TargetControl = ddIncludeOnlyStatus,
                ErrorMessage = "Please select a value.",
                ValidationTest = () =>
                {
                    // In single-member mode this combo is hidden, so the rule is skipped. It is
                    // also skipped while the view model keeps the combo disabled.
                    if (ddIncludeOnlyStatus.Visible && ddIncludeOnlyStatus.Enabled)
                    {
                        // A DataValueProperty of 0 counts as no selection here, as it does for
                        // status.
                        if (SourceVm.SelectedRecordSetStatus == null || SourceVm.SelectedRecordSetStatus?.DataValueProperty == 0)
                            return false;
                    }

                    // If either condition is false, the rule passes without looking at the
                    // selection.
                    return true;
                }
            };
            rules.Add(rule);

            rule = new ValidationRule()
            {
                TargetControl = ddPostingType,
                ErrorMessage = "Please select a value.",
                ValidationTest = () =>
                {
                    // Visibility follows the entry type, so only the posting-type combos shown for
                    // the current entry type must have a selection.
                    if (ddPostingType.Visible && ddPostingType.SelectedItem == null)
                        return false;
                    // Unlike the status rules, this checks only for a null SelectedItem, so an
                    // item whose value is 0 still passes.
                    return true;
                }
            };
            rules.Add(rule);

            rule = new ValidationRule()
            {
                TargetControl = ddZeroBalCreditPostType,
                ErrorMessage = "Please select a value.",
                ValidationTest = () =>
                {
                    // This combo is visible only for zero-balance entries, through the same
                    // binding as the debit combo.
                    if (ddZeroBalCreditPostType.Visible && ddZeroBalCreditPostType.SelectedItem == null)
                        return false;
                    // The credit rule mirrors the posting-type rule: a hidden combo always passes,
                    // and a visible one needs any selected item.
                    return true;
                }
            };
            rules.Add(rule);

            rule = new ValidationRule()
            {
                TargetControl = ddZeroBalDebitPostType,
                ErrorMessage = "Please select a value.",
                ValidationTest = () =>
                {
                    // Shares IsZeroBalanceEntryType with the credit combo, so both zero-balance
                    // selections become required together.
                    if (ddZeroBalDebitPostType.Visible && ddZeroBalDebitPostType.SelectedItem == null)
                        return false;
                    return true;
                }
            };
            rules.Add(rule);

            // Reaching here always returns Ok. Failures show up only later, when the rules are
            // evaluated.
            return new Ok();
        }

        //Private Methods
        private void SetupButtons()
        {
            // The shared save button is relabelled because this panel posts entries rather than
            // saving a record.
            _buttonBar.SaveButton.Text = "Post";
            // The stored-comment button inserts its text into the comments box.
            btnStoredComments.SetTargetTextBox(tbComments);
        }

        /// <summary>
        /// Setup any user tooltip messages.
        /// </summary>
        private void SetToolTips()
        {
            // The credit and debit tooltips are set here; in the designer both combos have null
            // tooltips and only their NullText labels.
            ddZeroBalCreditPostType.ToolTipText = "The posting type to use when the balancing amount requires a Credit.";
            ddZeroBalDebitPostType.ToolTipText = "The posting type to use when the balancing amount requires a Debit.";
            // The entry-type tooltip replaces the designer's null value. No other control gets a
            // tooltip in this method.
            ddEntryType.ToolTipText =
                "Indicates whether you want to post a specific amount, or have the system calculate the appropriate debit or credit entry needed to bring the balance to zero";
        }

        /// <summary>
        /// Update field translations.
        /// </summary>
        private void SetTranslations()
        {
            //Update translation for check
            lblCheck.Text = TranslationService.GetTranslation(TranslationKeyword.CHECK);
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only designer components are disposed here. The button bar belongs to the parent and
            // is not disposed.
            if (disposing && (components != null))
            {
                // Disposing the container also disposes toolTip1, which was registered with it in
                // InitializeComponent.
                components.Dispose();
            }
            // Base disposal also disposes the child controls, including both group boxes and
            // everything inside them. The shared button bar is not among them.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The two zero-balance combos are positioned beside the posting type
        /// here, and the credit combo is moved again in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MassPostingUserControl));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lblType = new MtLabel();
            this.lblDatePosted = new MtLabel();
            this.lblDateRecognized = new MtLabel();
            this.ddEntryType = new MtComboBox();
            this.dtDateRecognized = new MtDateBox();
            this.dtDatePosted = new MtDateBox();
            this.ddPostingType = new MtComboBox();
            this.lblPostingType = new MtLabel();
            this.ddStatus = new MtComboBox();
            this.lblStatus = new MtLabel();
            this.ddStatusSource = new MtComboBox();
            this.lblAmount = new MtLabel();
            this.emAmount = new MtMaskedEditBox();
            this.ddAmountSource = new MtComboBox();
            this.ddPaymentMethod = new MtComboBox();
            this.lblPaymentMethod = new MtLabel();
            this.lblCheck = new MtLabel();
            this.tbCheckNumber = new MtTextBoxControl();
            this.lblNewDates = new MtLabel();
            this.dtNewStartDate = new MtDateBox();
            this.dtNewEndDate = new MtDateBox();
            this.lblComments = new MtLabel();
            this.tbComments = new MtTextBoxControl();
            this.btnStoredComments = new LoadStoredCommentButton();
            this.tgMarkForPrinting = new MtToggle();
            this.lblMarkForPrint = new MtLabel();
            this.gbDuesInfo = new MtGroupBox();
            this.lblAvailabilityType = new MtLabel();
            this.ddAvailabilityType = new MtComboBox();
            this.lblNewEndDate = new MtLabel();
            this.ddZeroBalDebitPostType = new MtComboBox();
            this.lblUpdateStatus = new MtLabel();
            this.ddZeroBalCreditPostType = new MtComboBox();
            this.tgUpdateStatus = new MtToggle();
            this.gbInclude = new MtGroupBox();
            this.lblSpecificMember = new MtLabelTitle();
            this.ddIncludeOnlyStatus = new MtComboBox();
            this.ddIncludeChoice = new MtComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.lblType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDatePosted)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDateRecognized)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddEntryType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDateRecognized)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDatePosted)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddPostingType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPostingType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddStatusSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddAmountSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddPaymentMethod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPaymentMethod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCheck)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCheckNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNewDates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNewStartDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNewEndDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblComments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbComments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnStoredComments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgMarkForPrinting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMarkForPrint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbDuesInfo)).BeginInit();
            this.gbDuesInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblAvailabilityType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddAvailabilityType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNewEndDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddZeroBalDebitPostType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUpdateStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddZeroBalCreditPostType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgUpdateStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbInclude)).BeginInit();
            this.gbInclude.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblSpecificMember)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddIncludeOnlyStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddIncludeChoice)).BeginInit();
            this.SuspendLayout();
            // 
            // lblType
            // 
            this.lblType.AutoSize = false;
            this.lblType.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblType.Location = new System.Drawing.Point(19, 56);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(90, 20);
            this.lblType.TabIndex = 12;
            this.lblType.Text = "Entry Type";
            this.lblType.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblType.ThemeName = "ControlDefault";
            this.lblType.ToolTipText = null;
            // 
            // lblDatePosted
            // 
            this.lblDatePosted.AutoSize = false;
            this.lblDatePosted.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblDatePosted.Location = new System.Drawing.Point(19, 82);
            this.lblDatePosted.Name = "lblDatePosted";
            this.lblDatePosted.Size = new System.Drawing.Size(90, 20);
            this.lblDatePosted.TabIndex = 13;
            this.lblDatePosted.Text = "Date Posted";
            this.lblDatePosted.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDatePosted.ThemeName = "ControlDefault";
            this.lblDatePosted.ToolTipText = null;
            // 
            // lblDateRecognized
            // 
            this.lblDateRecognized.AutoSize = false;
            this.lblDateRecognized.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblDateRecognized.Location = new System.Drawing.Point(226, 82);
            this.lblDateRecognized.Name = "lblDateRecognized";
            this.lblDateRecognized.Size = new System.Drawing.Size(78, 20);
            this.lblDateRecognized.TabIndex = 13;
            this.lblDateRecognized.Text = "Recognized";
            this.lblDateRecognized.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDateRecognized.ThemeName = "ControlDefault";
            this.lblDateRecognized.ToolTipText = null;
            // 
            // ddEntryType
            // 
            this.ddEntryType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddEntryType.AutoSize = false;
            this.ddEntryType.DefaultItemsCountInDropDown = 20;
            this.ddEntryType.Disabled = false;
            this.ddEntryType.DropDownAnimationEnabled = true;
            this.ddEntryType.Location = new System.Drawing.Point(115, 56);
            this.ddEntryType.MaxDropDownItems = 20;
            this.ddEntryType.Name = "ddEntryType";
            this.ddEntryType.Size = new System.Drawing.Size(225, 20);
            this.ddEntryType.TabIndex = 1;
            this.ddEntryType.ThemeName = "ControlDefault";
            this.ddEntryType.ToolTipText = null;
            // 
            // dtDateRecognized
            // 
            this.dtDateRecognized.AutoSize = false;
            this.dtDateRecognized.Disabled = false;
            this.dtDateRecognized.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtDateRecognized.Location = new System.Drawing.Point(310, 82);
            this.dtDateRecognized.Name = "dtDateRecognized";
            this.dtDateRecognized.Size = new System.Drawing.Size(95, 20);
            this.dtDateRecognized.TabIndex = 3;
            this.dtDateRecognized.TabStop = false;
            this.dtDateRecognized.ThemeName = "ControlDefault";
            this.dtDateRecognized.ToolTipText = null;
            this.dtDateRecognized.Value = new System.DateTime(((long)(0)));
            // 
            // dtDatePosted
            // 
            this.dtDatePosted.AutoSize = false;
            this.dtDatePosted.Disabled = false;
            this.dtDatePosted.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtDatePosted.Location = new System.Drawing.Point(115, 82);
            this.dtDatePosted.Name = "dtDatePosted";
            this.dtDatePosted.Size = new System.Drawing.Size(95, 20);
            this.dtDatePosted.TabIndex = 2;
            this.dtDatePosted.TabStop = false;
            this.dtDatePosted.ThemeName = "ControlDefault";
            this.dtDatePosted.ToolTipText = null;
            this.dtDatePosted.Value = new System.DateTime(((long)(0)));
            // 
            // ddPostingType
            // 
            this.ddPostingType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddPostingType.AutoSize = false;
            this.ddPostingType.DefaultItemsCountInDropDown = 20;
            this.ddPostingType.Disabled = false;
            this.ddPostingType.DropDownAnimationEnabled = true;
            this.ddPostingType.Location = new System.Drawing.Point(115, 108);
            this.ddPostingType.MaxDropDownItems = 20;
            this.ddPostingType.Name = "ddPostingType";
            this.ddPostingType.Size = new System.Drawing.Size(165, 20);
            this.ddPostingType.TabIndex = 4;
            this.ddPostingType.ThemeName = "ControlDefault";
            this.ddPostingType.ToolTipText = null;
            // 
            // lblPostingType
            // 
            this.lblPostingType.AutoSize = false;
            this.lblPostingType.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblPostingType.Location = new System.Drawing.Point(19, 108);
            this.lblPostingType.Name = "lblPostingType";
            this.lblPostingType.Size = new System.Drawing.Size(90, 20);
            this.lblPostingType.TabIndex = 15;
            this.lblPostingType.Text = "Posting Type";
            this.lblPostingType.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPostingType.ThemeName = "ControlDefault";
            this.lblPostingType.ToolTipText = null;
            // 
            // ddStatus
            // 
            this.ddStatus.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddStatus.AutoSize = false;
            this.ddStatus.DefaultItemsCountInDropDown = 20;
            this.ddStatus.Disabled = false;
            this.ddStatus.DropDownAnimationEnabled = true;
            this.ddStatus.Location = new System.Drawing.Point(115, 160);
            this.ddStatus.MaxDropDownItems = 20;
            this.ddStatus.Name = "ddStatus";
            this.ddStatus.Size = new System.Drawing.Size(165, 20);
            this.ddStatus.TabIndex = 8;
            this.ddStatus.ThemeName = "ControlDefault";
            this.ddStatus.ToolTipText = null;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = false;
            this.lblStatus.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblStatus.Location = new System.Drawing.Point(19, 134);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(90, 20);
            this.lblStatus.TabIndex = 17;
            this.lblStatus.Text = "Status";
            this.lblStatus.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblStatus.ThemeName = "ControlDefault";
            this.lblStatus.ToolTipText = null;
            // 
            // ddStatusSource
            // 
            this.ddStatusSource.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddStatusSource.AutoSize = false;
            this.ddStatusSource.DefaultItemsCountInDropDown = 20;
            this.ddStatusSource.Disabled = false;
            this.ddStatusSource.DropDownAnimationEnabled = true;
            this.ddStatusSource.Location = new System.Drawing.Point(115, 134);
            this.ddStatusSource.MaxDropDownItems = 20;
            this.ddStatusSource.Name = "ddStatusSource";
            this.ddStatusSource.Size = new System.Drawing.Size(165, 20);
            this.ddStatusSource.TabIndex = 7;
            this.ddStatusSource.ThemeName = "ControlDefault";
            this.ddStatusSource.ToolTipText = null;
            // 
            // lblAmount
            // 
            this.lblAmount.AutoSize = false;
            this.lblAmount.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblAmount.Location = new System.Drawing.Point(19, 186);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(90, 20);
            this.lblAmount.TabIndex = 21;
            this.lblAmount.Text = "Amount";
            this.lblAmount.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblAmount.ThemeName = "ControlDefault";
            this.lblAmount.ToolTipText = null;
            // 
            // emAmount
            // 
            this.emAmount.AutoSize = false;
            this.emAmount.Disabled = false;
            this.emAmount.EnableNullValueInput = true;
            this.emAmount.Location = new System.Drawing.Point(328, 186);
            this.emAmount.Mask = "C";
            this.emAmount.MaskType = Telerik.WinControls.UI.MaskType.Numeric;
            this.emAmount.Name = "emAmount";
            this.emAmount.Size = new System.Drawing.Size(91, 20);
            this.emAmount.TabIndex = 11;
            this.emAmount.TabStop = false;
            this.emAmount.Text = "$0.00";
            this.emAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.emAmount.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.emAmount.ToolTipText = null;
            // 
            // ddAmountSource
            // 
            this.ddAmountSource.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddAmountSource.AutoSize = false;
            this.ddAmountSource.DefaultItemsCountInDropDown = 20;
            this.ddAmountSource.Disabled = false;
            this.ddAmountSource.DropDownAnimationEnabled = true;
            this.ddAmountSource.Location = new System.Drawing.Point(115, 186);
            this.ddAmountSource.MaxDropDownItems = 20;
            this.ddAmountSource.Name = "ddAmountSource";
            this.ddAmountSource.Size = new System.Drawing.Size(206, 20);
            this.ddAmountSource.TabIndex = 10;
            this.ddAmountSource.ThemeName = "ControlDefault";
            this.ddAmountSource.ToolTipText = null;
            // 
            // ddPaymentMethod
            // 
            this.ddPaymentMethod.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddPaymentMethod.AutoSize = false;
            this.ddPaymentMethod.DefaultItemsCountInDropDown = 20;
            this.ddPaymentMethod.Disabled = false;
            this.ddPaymentMethod.DropDownAnimationEnabled = true;
            this.ddPaymentMethod.Location = new System.Drawing.Point(115, 212);
            this.ddPaymentMethod.MaxDropDownItems = 20;
            this.ddPaymentMethod.Name = "ddPaymentMethod";
            this.ddPaymentMethod.Size = new System.Drawing.Size(133, 20);
            this.ddPaymentMethod.TabIndex = 12;
            this.ddPaymentMethod.ThemeName = "ControlDefault";
            this.ddPaymentMethod.ToolTipText = null;
            // 
            // lblPaymentMethod
            // 
            this.lblPaymentMethod.AutoSize = false;
            this.lblPaymentMethod.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblPaymentMethod.Location = new System.Drawing.Point(38, 212);
            this.lblPaymentMethod.Name = "lblPaymentMethod";
            this.lblPaymentMethod.Size = new System.Drawing.Size(71, 20);
            this.lblPaymentMethod.TabIndex = 25;
            this.lblPaymentMethod.Text = "Method";
            this.lblPaymentMethod.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPaymentMethod.ThemeName = "ControlDefault";
            this.lblPaymentMethod.ToolTipText = null;
            // 
            // lblCheck
            // 
            this.lblCheck.AutoSize = false;
            this.lblCheck.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblCheck.Location = new System.Drawing.Point(38, 238);
            this.lblCheck.Name = "lblCheck";
            this.lblCheck.Size = new System.Drawing.Size(71, 20);
            this.lblCheck.TabIndex = 26;
            this.lblCheck.Text = "Check";
            this.lblCheck.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCheck.ThemeName = "ControlDefault";
            this.lblCheck.ToolTipText = null;
            // 
            // tbCheckNumber
            // 
            this.tbCheckNumber.Disabled = false;
            this.tbCheckNumber.IsReadOnlyMt = false;
            this.tbCheckNumber.Location = new System.Drawing.Point(115, 237);
            this.tbCheckNumber.MaxLength = 100;
            this.tbCheckNumber.Name = "tbCheckNumber";
            this.tbCheckNumber.ShowNullText = true;
            this.tbCheckNumber.Size = new System.Drawing.Size(133, 20);
            this.tbCheckNumber.TabIndex = 13;
            this.tbCheckNumber.ToolTipText = null;
            // 
            // lblNewDates
            // 
            this.lblNewDates.AutoSize = false;
            this.lblNewDates.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblNewDates.Location = new System.Drawing.Point(19, 264);
            this.lblNewDates.Name = "lblNewDates";
            this.lblNewDates.Size = new System.Drawing.Size(90, 20);
            this.lblNewDates.TabIndex = 28;
            this.lblNewDates.Text = "Set New Start";
            this.lblNewDates.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblNewDates.ThemeName = "ControlDefault";
            this.lblNewDates.ToolTipText = null;
            // 
            // dtNewStartDate
            // 
            this.dtNewStartDate.AutoSize = false;
            this.dtNewStartDate.Disabled = false;
            this.dtNewStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtNewStartDate.Location = new System.Drawing.Point(115, 264);
            this.dtNewStartDate.Name = "dtNewStartDate";
            this.dtNewStartDate.Size = new System.Drawing.Size(95, 20);
            this.dtNewStartDate.TabIndex = 14;
            this.dtNewStartDate.TabStop = false;
            this.dtNewStartDate.ThemeName = "ControlDefault";
            this.dtNewStartDate.ToolTipText = null;
            this.dtNewStartDate.Value = new System.DateTime(((long)(0)));
            // 
            // dtNewEndDate
            // 
            this.dtNewEndDate.AutoSize = false;
            this.dtNewEndDate.Disabled = false;
            this.dtNewEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtNewEndDate.Location = new System.Drawing.Point(273, 264);
            this.dtNewEndDate.Name = "dtNewEndDate";
            this.dtNewEndDate.Size = new System.Drawing.Size(95, 20);
            this.dtNewEndDate.TabIndex = 15;
            this.dtNewEndDate.TabStop = false;
            this.dtNewEndDate.ThemeName = "ControlDefault";
            this.dtNewEndDate.ToolTipText = null;
            this.dtNewEndDate.Value = new System.DateTime(((long)(0)));
            // 
            // lblComments
            // 
            this.lblComments.AutoSize = false;
            this.lblComments.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblComments.Location = new System.Drawing.Point(19, 290);
            this.lblComments.Name = "lblComments";
            this.lblComments.Size = new System.Drawing.Size(90, 20);
            this.lblComments.TabIndex = 31;
            this.lblComments.Text = "Comments";
            this.lblComments.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblComments.ThemeName = "ControlDefault";
            this.lblComments.ToolTipText = null;
            // 
            // tbComments
            // 
            this.tbComments.AcceptsReturn = true;
            this.tbComments.Disabled = false;
            this.tbComments.IsReadOnlyMt = false;
            this.tbComments.Location = new System.Drawing.Point(115, 290);
            this.tbComments.MaxLength = 100;
            this.tbComments.Multiline = true;
            this.tbComments.Name = "tbComments";
            this.tbComments.ShowNullText = true;
            this.tbComments.Size = new System.Drawing.Size(304, 46);
            this.tbComments.TabIndex = 16;
            this.tbComments.ToolTipText = null;
            // 
            // btnStoredComments
            // 
            this.btnStoredComments.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStoredComments.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnStoredComments.Image = ((System.Drawing.Image)(resources.GetObject("btnStoredComments.Image")));
            this.btnStoredComments.Location = new System.Drawing.Point(426, 313);
            this.btnStoredComments.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.btnStoredComments.Name = "btnStoredComments";
            this.btnStoredComments.SecurityKeyword = SecurityKey.None;
            this.btnStoredComments.Size = new System.Drawing.Size(22, 22);
            this.btnStoredComments.TabIndex = 17;
            this.btnStoredComments.Text = "loadStoredCommentButton1";
            this.btnStoredComments.ThemeName = "ControlDefault";
            this.btnStoredComments.ToolTipText = "";
            // 
            // tgMarkForPrinting
            // 
            this.tgMarkForPrinting.AllowAnimation = false;
            this.tgMarkForPrinting.Disabled = false;
            this.tgMarkForPrinting.Location = new System.Drawing.Point(115, 343);
            this.tgMarkForPrinting.Name = "tgMarkForPrinting";
            this.tgMarkForPrinting.OffText = "NO";
            this.tgMarkForPrinting.OnText = "YES";
            this.tgMarkForPrinting.Size = new System.Drawing.Size(50, 20);
            this.tgMarkForPrinting.SwitchElasticity = 0.2D;
            this.tgMarkForPrinting.TabIndex = 18;
            this.tgMarkForPrinting.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.ClickAndDrag;
            this.tgMarkForPrinting.ToolTipText = null;
            this.tgMarkForPrinting.Value = false;
            // 
            // lblMarkForPrint
            // 
            this.lblMarkForPrint.AutoSize = false;
            this.lblMarkForPrint.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblMarkForPrint.Location = new System.Drawing.Point(10, 342);
            this.lblMarkForPrint.Name = "lblMarkForPrint";
            this.lblMarkForPrint.Size = new System.Drawing.Size(99, 20);
            this.lblMarkForPrint.TabIndex = 35;
            this.lblMarkForPrint.Text = "Mark for Printing";
            this.lblMarkForPrint.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblMarkForPrint.ThemeName = "ControlDefault";
            this.lblMarkForPrint.ToolTipText = null;
            // 
            // gbDuesInfo
            // 
            this.gbDuesInfo.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gbDuesInfo.Controls.Add(this.lblAvailabilityType);
            this.gbDuesInfo.Controls.Add(this.ddAvailabilityType);
            this.gbDuesInfo.Controls.Add(this.dtNewEndDate);
            this.gbDuesInfo.Controls.Add(this.lblNewEndDate);
            this.gbDuesInfo.Controls.Add(this.ddZeroBalDebitPostType);
            this.gbDuesInfo.Controls.Add(this.lblUpdateStatus);
            this.gbDuesInfo.Controls.Add(this.ddZeroBalCreditPostType);
            this.gbDuesInfo.Controls.Add(this.tgUpdateStatus);
            this.gbDuesInfo.Controls.Add(this.lblType);
            this.gbDuesInfo.Controls.Add(this.lblMarkForPrint);
            this.gbDuesInfo.Controls.Add(this.dtDateRecognized);
            this.gbDuesInfo.Controls.Add(this.tgMarkForPrinting);
            this.gbDuesInfo.Controls.Add(this.dtDatePosted);
            this.gbDuesInfo.Controls.Add(this.btnStoredComments);
            this.gbDuesInfo.Controls.Add(this.lblDateRecognized);
            this.gbDuesInfo.Controls.Add(this.tbComments);
            this.gbDuesInfo.Controls.Add(this.ddEntryType);
            this.gbDuesInfo.Controls.Add(this.lblComments);
            this.gbDuesInfo.Controls.Add(this.lblDatePosted);
            this.gbDuesInfo.Controls.Add(this.ddPostingType);
            this.gbDuesInfo.Controls.Add(this.dtNewStartDate);
            this.gbDuesInfo.Controls.Add(this.lblPostingType);
            this.gbDuesInfo.Controls.Add(this.lblNewDates);
            this.gbDuesInfo.Controls.Add(this.ddStatus);
            this.gbDuesInfo.Controls.Add(this.tbCheckNumber);
            this.gbDuesInfo.Controls.Add(this.lblStatus);
            this.gbDuesInfo.Controls.Add(this.lblCheck);
            this.gbDuesInfo.Controls.Add(this.ddStatusSource);
            this.gbDuesInfo.Controls.Add(this.lblPaymentMethod);
            this.gbDuesInfo.Controls.Add(this.lblAmount);
            this.gbDuesInfo.Controls.Add(this.ddPaymentMethod);
            this.gbDuesInfo.Controls.Add(this.emAmount);
            this.gbDuesInfo.Controls.Add(this.ddAmountSource);
            this.gbDuesInfo.HeaderText = "Posting Settings";
            this.gbDuesInfo.Location = new System.Drawing.Point(8, 3);
            this.gbDuesInfo.Name = "gbDuesInfo";
            this.gbDuesInfo.Size = new System.Drawing.Size(464, 380);
            this.gbDuesInfo.TabIndex = 0;
            this.gbDuesInfo.Text = "Posting Settings";
            // 
            // lblAvailabilityType
            // 
            this.lblAvailabilityType.AutoSize = false;
            this.lblAvailabilityType.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblAvailabilityType.Location = new System.Drawing.Point(19, 30);
            this.lblAvailabilityType.Name = "lblAvailabilityType";
            this.lblAvailabilityType.Size = new System.Drawing.Size(90, 20);
            this.lblAvailabilityType.TabIndex = 42;
            this.lblAvailabilityType.Text = "Area";
            this.lblAvailabilityType.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblAvailabilityType.ThemeName = "ControlDefault";
            this.lblAvailabilityType.ToolTipText = null;
            // 
            // ddAvailabilityType
            // 
            this.ddAvailabilityType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddAvailabilityType.AutoSize = false;
            this.ddAvailabilityType.DefaultItemsCountInDropDown = 20;
            this.ddAvailabilityType.Disabled = false;
            this.ddAvailabilityType.DropDownAnimationEnabled = true;
            this.ddAvailabilityType.Location = new System.Drawing.Point(115, 30);
            this.ddAvailabilityType.MaxDropDownItems = 20;
            this.ddAvailabilityType.Name = "ddAvailabilityType";
            this.ddAvailabilityType.Size = new System.Drawing.Size(137, 20);
            this.ddAvailabilityType.TabIndex = 0;
            this.ddAvailabilityType.ThemeName = "ControlDefault";
            this.ddAvailabilityType.ToolTipText = null;
            // 
            // lblNewEndDate
            // 
            this.lblNewEndDate.AutoSize = false;
            this.lblNewEndDate.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblNewEndDate.Location = new System.Drawing.Point(216, 264);
            this.lblNewEndDate.Name = "lblNewEndDate";
            this.lblNewEndDate.Size = new System.Drawing.Size(51, 20);
            this.lblNewEndDate.TabIndex = 40;
            this.lblNewEndDate.Text = "End";
            this.lblNewEndDate.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblNewEndDate.ThemeName = "ControlDefault";
            this.lblNewEndDate.ToolTipText = null;
            // 
            // ddZeroBalDebitPostType
            // 
            this.ddZeroBalDebitPostType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddZeroBalDebitPostType.AutoSize = false;
            this.ddZeroBalDebitPostType.DefaultItemsCountInDropDown = 20;
            this.ddZeroBalDebitPostType.Disabled = false;
            this.ddZeroBalDebitPostType.DropDownAnimationEnabled = true;
            this.ddZeroBalDebitPostType.Location = new System.Drawing.Point(286, 108);
            this.ddZeroBalDebitPostType.MaxDropDownItems = 20;
            this.ddZeroBalDebitPostType.Name = "ddZeroBalDebitPostType";
            this.ddZeroBalDebitPostType.NullText = "Debit Type";
            this.ddZeroBalDebitPostType.Size = new System.Drawing.Size(165, 20);
            this.ddZeroBalDebitPostType.TabIndex = 6;
            this.ddZeroBalDebitPostType.ThemeName = "ControlDefault";
            this.ddZeroBalDebitPostType.ToolTipText = null;
            // 
            // lblUpdateStatus
            // 
            this.lblUpdateStatus.AutoSize = false;
            this.lblUpdateStatus.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblUpdateStatus.Location = new System.Drawing.Point(286, 160);
            this.lblUpdateStatus.Name = "lblUpdateStatus";
            this.lblUpdateStatus.Size = new System.Drawing.Size(83, 20);
            this.lblUpdateStatus.TabIndex = 37;
            this.lblUpdateStatus.Text = "Update Status";
            this.lblUpdateStatus.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblUpdateStatus.ThemeName = "ControlDefault";
            this.lblUpdateStatus.ToolTipText = null;
            // 
            // ddZeroBalCreditPostType
            // 
            this.ddZeroBalCreditPostType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddZeroBalCreditPostType.AutoSize = false;
            this.ddZeroBalCreditPostType.DefaultItemsCountInDropDown = 20;
            this.ddZeroBalCreditPostType.Disabled = false;
            this.ddZeroBalCreditPostType.DropDownAnimationEnabled = true;
            this.ddZeroBalCreditPostType.Location = new System.Drawing.Point(286, 134);
            this.ddZeroBalCreditPostType.MaxDropDownItems = 20;
            this.ddZeroBalCreditPostType.Name = "ddZeroBalCreditPostType";
            this.ddZeroBalCreditPostType.NullText = "Credit Type";
            this.ddZeroBalCreditPostType.Size = new System.Drawing.Size(165, 20);
            this.ddZeroBalCreditPostType.TabIndex = 5;
            this.ddZeroBalCreditPostType.ThemeName = "ControlDefault";
            this.ddZeroBalCreditPostType.ToolTipText = null;
            // 
            // tgUpdateStatus
            // 
            this.tgUpdateStatus.AllowAnimation = false;
            this.tgUpdateStatus.Disabled = false;
            this.tgUpdateStatus.Location = new System.Drawing.Point(375, 160);
            this.tgUpdateStatus.Name = "tgUpdateStatus";
            this.tgUpdateStatus.OffText = "NO";
            this.tgUpdateStatus.OnText = "YES";
            this.tgUpdateStatus.Size = new System.Drawing.Size(50, 20);
            this.tgUpdateStatus.SwitchElasticity = 0.2D;
            this.tgUpdateStatus.TabIndex = 9;
            this.tgUpdateStatus.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.ClickAndDrag;
            this.tgUpdateStatus.ToolTipText = null;
            this.tgUpdateStatus.Value = false;
            // 
            // gbInclude
            // 
            this.gbInclude.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gbInclude.Controls.Add(this.lblSpecificMember);
            this.gbInclude.Controls.Add(this.ddIncludeOnlyStatus);
            this.gbInclude.Controls.Add(this.ddIncludeChoice);
            this.gbInclude.HeaderText = "Records to Include";
            this.gbInclude.Location = new System.Drawing.Point(8, 389);
            this.gbInclude.Name = "gbInclude";
            this.gbInclude.Size = new System.Drawing.Size(463, 83);
            this.gbInclude.TabIndex = 0;
            this.gbInclude.Text = "Records to Include";
            // 
            // lblSpecificMember
            // 
            this.lblSpecificMember.AutoSize = false;
            this.lblSpecificMember.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSpecificMember.Location = new System.Drawing.Point(10, 17);
            this.lblSpecificMember.Name = "lblSpecificMember";
            this.lblSpecificMember.Size = new System.Drawing.Size(415, 18);
            this.lblSpecificMember.TabIndex = 2;
            this.lblSpecificMember.Text = "[Specific Member Name]";
            this.lblSpecificMember.ThemeName = "ControlDefault";
            this.lblSpecificMember.ToolTipText = null;
            // 
            // ddIncludeOnlyStatus
            // 
            this.ddIncludeOnlyStatus.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddIncludeOnlyStatus.AutoSize = false;
            this.ddIncludeOnlyStatus.DefaultItemsCountInDropDown = 20;
            this.ddIncludeOnlyStatus.Disabled = false;
            this.ddIncludeOnlyStatus.DropDownAnimationEnabled = true;
            this.ddIncludeOnlyStatus.Location = new System.Drawing.Point(258, 44);
            this.ddIncludeOnlyStatus.MaxDropDownItems = 20;
            this.ddIncludeOnlyStatus.Name = "ddIncludeOnlyStatus";
            this.ddIncludeOnlyStatus.Size = new System.Drawing.Size(165, 20);
            this.ddIncludeOnlyStatus.TabIndex = 1;
            this.ddIncludeOnlyStatus.ThemeName = "ControlDefault";
            this.ddIncludeOnlyStatus.ToolTipText = null;
            // 
            // ddIncludeChoice
            // 
            this.ddIncludeChoice.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddIncludeChoice.AutoSize = false;
            this.ddIncludeChoice.DefaultItemsCountInDropDown = 20;
            this.ddIncludeChoice.Disabled = false;
            this.ddIncludeChoice.DropDownAnimationEnabled = true;
            this.ddIncludeChoice.Location = new System.Drawing.Point(12, 44);
            this.ddIncludeChoice.MaxDropDownItems = 20;
            this.ddIncludeChoice.Name = "ddIncludeChoice";
            this.ddIncludeChoice.Size = new System.Drawing.Size(240, 20);
            this.ddIncludeChoice.TabIndex = 0;
            this.ddIncludeChoice.ThemeName = "ControlDefault";
            this.ddIncludeChoice.ToolTipText = null;
            // 
            // MassPostingUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.gbInclude);
            this.Controls.Add(this.gbDuesInfo);
            this.Name = "MassPostingUserControl";
            this.Size = new System.Drawing.Size(480, 475);
            ((System.ComponentModel.ISupportInitialize)(this.lblType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDatePosted)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDateRecognized)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddEntryType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDateRecognized)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDatePosted)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddPostingType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPostingType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddStatusSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddAmountSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddPaymentMethod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPaymentMethod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCheck)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCheckNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNewDates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNewStartDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNewEndDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblComments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbComments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnStoredComments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgMarkForPrinting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMarkForPrint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbDuesInfo)).EndInit();
            this.gbDuesInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblAvailabilityType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddAvailabilityType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNewEndDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddZeroBalDebitPostType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUpdateStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddZeroBalCreditPostType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgUpdateStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbInclude)).EndInit();
            this.gbInclude.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblSpecificMember)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddIncludeOnlyStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddIncludeChoice)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
