/*
 * Collects posting settings for a list of workspaces and hands them to ListPostGroupsViewModel,
 * which performs the post. The settings are entry type, dates, posting type, amount, payment
 * method, check number, comments and the print flag. InitializeStart takes the workspace list and
 * the caller's save/close bar and builds the view model. The InitializeDataBindings and
 * InitializeValidation overrides then wire the controls to that view model and its SettingsDto.
 * Those two overrides dereference SourceVm and _buttonBar, so InitializeStart must succeed before
 * they run. SaveChanges runs the registered rules and only then delegates to the view model.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq.Expressions;
using System.Windows.Forms;
using prironor.Client.Groups.ViewModels;
using prironor.Enum;
using prironor.Mef;
using prironor.Shared.Base;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;
using prironor.Shared.UserControls;
using Telerik.WinControls.UI;

namespace prironor.Client.Groups.UserControls
{
    [Export]
    public partial class ListPostGroupsUserControl : MtUserControlBase
    {
        public ListPostGroupsUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();

            // The credit dropdown is moved onto the posting-type slot at (112,73), with the debit
            // dropdown beside it at (283,73). The posting type is bound visible on
            // IsManualEntryType and the zero-balance pair on IsZeroBalanceEntryType, so the
            // stacked controls are not meant to show together.
            ddZeroBalCreditPostType.Location = ddPostingType.Location;
        }

        /// <summary>
        /// Null until InitializeStart creates it; every binding expression and validation lambda
        /// below reads through it.
        /// </summary>
        private ListPostGroupsViewModel SourceVm { get; set; }

        protected override IResult InitializeStart(object[] args)
        {
            // Expects exactly a ViewDataTDto<List<WorkspaceListDto>> followed by a
            // SaveCloseUserControl. When CheckArgs rejects them, an error result is returned and
            // neither the view model nor the button bar is set.
            if (!CheckArgs(args, typeof(ViewDataTDto<List<WorkspaceListDto>>), typeof(SaveCloseUserControl)))
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");

            var vdDto = (ViewDataTDto<List<WorkspaceListDto>>) args[0];
            _buttonBar = (SaveCloseUserControl) args[1];

            // The dues helper is resolved through MEF at this point rather than passed in, and
            // goes to the view model alongside the service package and workspace list.
            var helper = MefService.GetExportedValue<IDuesHelpers>();

            SourceVm = new ListPostGroupsViewModel(VmSvcPkg, vdDto.Value, helper);

            // The view model receives this control during initialization; if it reports an error,
            // that result is returned as is. In that case the buttons, translations and tooltips
            // are never set up, although _buttonBar is already assigned.
            var iResult = SourceVm.Initialize(this);

            if (iResult.IsError)
                return iResult;

            SetupButtons();

            SetTranslations();
            SetToolTips();

            return new Ok();
        }

        private void SetupButtons()
        {
            // Relabels the caller's shared save button as "Post" for this screen.
            _buttonBar.SaveButton.Text = "Post";
            // Lets the stored-comment button insert text into the comments box.
            btnStoredComments.SetTargetTextBox(tbComments);
        }

        private void SetToolTips()
        {
            ddZeroBalCreditPostType.ToolTipText = "The posting type to use when the balancing amount requires a Credit.";

            ddZeroBalDebitPostType.ToolTipText = "The posting type to use when the balancing amount requires a Debit.";

            ddEntryType.ToolTipText = "Indicates whether you want to post a specific amount, or have the system calculate the appropriate debit or credit entry needed to bring the balance to zero";
        }

        private void SetTranslations()
        {
            // Only the check label goes through the translation service; the other labels keep
            // their designer text.
            lblCheck.Text = TranslationService.GetTranslation(TranslationKeyword.LabelCheck, true);
        }

        protected override IResult InitializeDataBindings()
        {
            // Each combo follows the same pattern. DataSource is bound first so there are items
            // for the two-way SelectedValue binding to match, and the displayed text comes from
            // each item's DisplayValueProperty.
            BindingService.Set(ddEntryType, "DataSource", SourceVm, () => SourceVm.EntryTypeList, DataSourceUpdateMode.OnPropertyChanged, true);
            ddEntryType.DisplayMember = "DisplayValueProperty";
            BindingService.Set(ddEntryType, "SelectedValue", SourceVm, () => SourceVm.SelectedEntryType, DataSourceUpdateMode.OnPropertyChanged, true);

            BindingService.Set(dtDatePosted, "Value", SourceVm.SettingsDto, () => SourceVm.SettingsDto.DatePosted, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(dtDateRecognized, "Value", SourceVm.SettingsDto, () => SourceVm.SettingsDto.DateRecognized, DataSourceUpdateMode.OnPropertyChanged, true);

            // One-way visibility: the manual posting type shows only when the settings say the
            // entry type is manual.
            BindingService.SetOneWay(ddPostingType, "Visible", SourceVm.SettingsDto, () => SourceVm.SettingsDto.IsManualEntryType);
            BindingService.Set(ddPostingType, "DataSource", SourceVm, () => SourceVm.PostingTypeList, DataSourceUpdateMode.OnPropertyChanged, true);
            ddPostingType.DisplayMember = "DisplayValueProperty";
            BindingService.Set(ddPostingType, "SelectedValue", SourceVm, () => SourceVm.SelectedPostingType, DataSourceUpdateMode.OnPropertyChanged, true);

            // Both zero-balance dropdowns follow IsZeroBalanceEntryType, so the user picks a
            // credit type and a debit type for whichever direction the balancing entry turns out
            // to need.
            BindingService.SetOneWay(ddZeroBalCreditPostType, "Visible", SourceVm.SettingsDto, () => SourceVm.SettingsDto.IsZeroBalanceEntryType);
            BindingService.Set(ddZeroBalCreditPostType, "DataSource", SourceVm, () => SourceVm.ZeroBalanceCreditPostingTypeList, DataSourceUpdateMode.OnPropertyChanged, true);
            ddZeroBalCreditPostType.DisplayMember = "DisplayValueProperty";
            BindingService.Set(ddZeroBalCreditPostType, "SelectedValue", SourceVm, () => SourceVm.SelectedZeroBalanceCreditPostingType, DataSourceUpdateMode.OnPropertyChanged, true);

            BindingService.SetOneWay(ddZeroBalDebitPostType, "Visible", SourceVm.SettingsDto, () => SourceVm.SettingsDto.IsZeroBalanceEntryType);
            BindingService.Set(ddZeroBalDebitPostType, "DataSource", SourceVm, () => SourceVm.ZeroBalanceDebitPostingTypeList, DataSourceUpdateMode.OnPropertyChanged, true);
            ddZeroBalDebitPostType.DisplayMember = "DisplayValueProperty";
            BindingService.Set(ddZeroBalDebitPostType, "SelectedValue", SourceVm, () => SourceVm.SelectedZeroBalanceDebitPostingType, DataSourceUpdateMode.OnPropertyChanged, true);

            // Amount source is editable only for manual entries, while the amount box is gated
            // separately by IsAmountEnabled.
            BindingService.SetOneWay(ddAmountSource, "Enabled", SourceVm.SettingsDto, () => SourceVm.SettingsDto.IsManualEntryType);
            BindingService.Set(ddAmountSource, "DataSource", SourceVm, () => SourceVm.AmountSourceList, DataSourceUpdateMode.OnPropertyChanged, true);
            ddAmountSource.DisplayMember = "DisplayValueProperty";
            BindingService.Set(ddAmountSource, "SelectedValue", SourceVm, () => SourceVm.SelectedAmountSource, DataSourceUpdateMode.OnPropertyChanged, true);

            BindingService.SetOneWay(emAmount, "Enabled", SourceVm.SettingsDto, () => SourceVm.SettingsDto.IsAmountEnabled);
            // AmountEdit is nullable, and the validation rules below test it for a value.
            BindingService.Set(emAmount, "Text", SourceVm.SettingsDto, () => SourceVm.SettingsDto.AmountEdit, DataSourceUpdateMode.OnPropertyChanged, true);

            BindingService.Set(ddPaymentMethod, "DataSource", SourceVm, () => SourceVm.PaymentMethodTypeList, DataSourceUpdateMode.OnPropertyChanged, true);
            ddPaymentMethod.DisplayMember = "DisplayValueProperty";
            BindingService.Set(ddPaymentMethod, "SelectedValue", SourceVm, () => SourceVm.SelectedPaymentMethodType, DataSourceUpdateMode.OnPropertyChanged, true);

            BindingService.Set(tbCheckNumber, "Text", SourceVm.SettingsDto, () => SourceVm.SettingsDto.CheckNumber, DataSourceUpdateMode.OnPropertyChanged, true);

            BindingService.Set(tbComments, "Text", SourceVm.SettingsDto, () => SourceVm.SettingsDto.Comments, DataSourceUpdateMode.OnPropertyChanged, true);

            // The print label and toggle both follow IsManualEntryType, so marking for printing is
            // offered only for manual entries.
            BindingService.SetOneWay(lblMarkForPrint, "Visible", SourceVm.SettingsDto, () => SourceVm.SettingsDto.IsManualEntryType);
            BindingService.Set(tgMarkForPrinting, "Visible", SourceVm.SettingsDto, () => SourceVm.SettingsDto.IsManualEntryType, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(tgMarkForPrinting, "Value", SourceVm.SettingsDto, () => SourceVm.SettingsDto.IsMarkForPrinting, DataSourceUpdateMode.OnPropertyChanged, true);

            // The Post button stays disabled until the settings report changes.
            BindingService.SetOneWay(_buttonBar.SaveButton, "Enabled", SourceVm.SettingsDto, () => SourceVm.SettingsDto.IsDirty);

            return new Ok();
        }

        public override bool SaveChanges()
        {
            // If any control fails validation, the method returns false and nothing reaches the
            // view model.
            if (!ValidateChildren())
                return false;

            return SourceVm.SaveChanges();
        }

        protected override IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            // With CausesValidation off, moving focus into these controls does not validate the
            // control being left.
            dtDatePosted.CausesValidation = false;
            dtDateRecognized.CausesValidation = false;
            emAmount.CausesValidation = false;

            var rule = new ValidationRule
            {
                TargetControl   = dtDatePosted,
                ErrorMessage    = "Please enter a value.",
                ValidationTest  = () => string.IsNullOrEmpty(dtDatePosted.Text) == false
            };
            rules.Add(rule);

            rule = new ValidationRule
            {
                TargetControl   = dtDateRecognized,
                ErrorMessage    = "Please enter a value.",
                ValidationTest  = () => string.IsNullOrEmpty(dtDateRecognized.Text) == false
            };
            rules.Add(rule);

            // Passes whenever the amount box is disabled. When it is enabled, a null AmountEdit
            // fails with this message.
            rule = new ValidationRule
            {
                TargetControl   = emAmount,
                ErrorMessage    = "Please enter a value.",
                ValidationTest  = () => emAmount.Enabled == false || SourceVm.SettingsDto.AmountEdit.HasValue
            };
            rules.Add(rule);

            // Null passes here so that an empty amount is reported only once, by the previous
            // rule. Example: with the box enabled and AmountEdit = -5, this rule fails and the
            // first rule passes.
            rule = new ValidationRule
            {
                TargetControl   = emAmount,
                ErrorMessage    = "Please enter a value of 0 or greater.",
                ValidationTest  = () => emAmount.Enabled == false || SourceVm.SettingsDto.AmountEdit == null ||
                                        SourceVm.SettingsDto.AmountEdit >= 0
            };
            rules.Add(rule);

            // A hidden dropdown passes automatically, so only the posting-type controls shown for
            // the current entry type require a selection.
            rule = new ValidationRule
            {
                TargetControl   = ddPostingType,
                ErrorMessage    = "Please select a value.",
                ValidationTest  = () => ddPostingType.Visible == false || ddPostingType.SelectedItem != null
            };
            rules.Add(rule);

            rule = new ValidationRule
            {
                TargetControl   = ddZeroBalCreditPostType,
                ErrorMessage    = "Please select a value.",
                ValidationTest  = () => ddZeroBalCreditPostType.Visible == false || ddZeroBalCreditPostType.SelectedItem != null
            };
            rules.Add(rule);

            rule = new ValidationRule
            {
                TargetControl   = ddZeroBalDebitPostType,
                ErrorMessage    = "Please select a value.",
                ValidationTest  = () => ddZeroBalDebitPostType.Visible == false || ddZeroBalDebitPostType.SelectedItem != null
            };
            rules.Add(rule);

            return new Ok();
        }
    }
}
