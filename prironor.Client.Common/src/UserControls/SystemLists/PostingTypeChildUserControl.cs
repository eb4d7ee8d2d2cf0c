/*
 * Edits a single posting-type record inside a list-maintenance screen. InitializeStart takes the
 * save/close button control from its arguments, builds and initializes the
 * PostingTypeChildViewModel, and subscribes to its record-change event. InitializeDataBindings
 * binds the two dropdowns and the control's enabled state to the view model. InitializeValidation
 * registers rules that read the current record's amounts. Each time the view model switches
 * records, the handler drops the old per-record bindings and binds the name, amount and toggle
 * controls to the new record.
 */
using System.Collections.Generic;
using prironor.Shared.Interfaces.Exceptions;
using System.ComponentModel.Composition;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Services;
using System;
using System.Windows.Forms;
using prironor.Shared.Extensions;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Client.Common.ViewModels.SystemLists;
using prironor.Shared.Results;

namespace prironor.Client.Common.UserControls.SystemLists
{
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class PostingTypeChildUserControl : MtListMaintChildUserControl
    {
        /// <summary>
        /// Supplied as the first initialization argument. Its SaveButton is enabled from the
        /// record's IsDirty flag, and its cancel text follows the view model's edit mode.
        /// </summary>
        private ISaveCloseButtonControl _saveCloseButtons;

        public PostingTypeChildUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
            // Replaces the designer's placeholder "Note:" text with the full explanation shown
            // beside the amount fields.
            lblNote.Text = $"Note: Debits and Credits are negative or positive when applied to an account according to the \"Debit/Credit Action\" setting in Preferences.";
        }

        /// <summary>
        /// Stays null until InitializeStart creates it, so the bindings, rules and handlers below
        /// depend on that method having succeeded.
        /// </summary>
        private PostingTypeChildViewModel SourceVm { get; set; }

        /// <summary>
        /// Removes every per-record binding first so no control stays tied to the previous record.
        /// If RecordToEdit is null, the controls are left unbound, including the Save button's
        /// Enabled binding. The dropdowns are not touched here because they bind to the view model
        /// rather than to the record.
        /// </summary>
        protected override void SourceVm_OnRecordToEditChanged(object sender, EventArgs e)
        {
            BindingService.Remove(_saveCloseButtons.SaveButton);
            BindingService.Remove(tbName);
            BindingService.Remove(emMinimum);
            BindingService.Remove(emMaximum);
            BindingService.Remove(emDefaultAmount);
            BindingService.Remove(tgIsDefault);
            BindingService.Remove(tgActive);
            BindingService.Remove(tgReceipt);

            if (SourceVm.RecordToEdit != null)
            {
                BindingService.Set(tbName, "Text", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.PostingTypeName, DataSourceUpdateMode.OnPropertyChanged, true);
                BindingService.Set(emMinimum, "Text", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.MinAmount, DataSourceUpdateMode.OnPropertyChanged, true);
                BindingService.Set(emMaximum, "Text", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.MaxAmount, DataSourceUpdateMode.OnPropertyChanged, true);
                BindingService.Set(emDefaultAmount, "Text", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.DefaultAmount, DataSourceUpdateMode.OnPropertyChanged, true);

                BindingService.Set(tgActive, "Value", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsActive, DataSourceUpdateMode.OnPropertyChanged, true);
                BindingService.Set(tgReceipt, "Value", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsGenerateReceipt, DataSourceUpdateMode.OnPropertyChanged, true);
                BindingService.Set(tgIsDefault, "Value", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsDefault, DataSourceUpdateMode.OnPropertyChanged, true);

                // One-way binding, so Save is enabled only while the bound record reports unsaved
                // changes.
                BindingService.SetOneWay(_saveCloseButtons.SaveButton, "Enabled", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsDirty);
            }
        }

        #region Setup

        protected override IResult InitializeStart(object[] args)
        {
            // If the arguments do not match a single ISaveCloseButtonControl, an error result is
            // returned before any view model is created.
            if (!CheckArgs(args, typeof(ISaveCloseButtonControl)))
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            _saveCloseButtons = (ISaveCloseButtonControl)args[0];

            SourceVm = new PostingTypeChildViewModel(VmSvcPkg);

            // On failure this result is returned before the event subscription, tooltips and
            // button wiring, so nothing is hooked to a half-initialized view model.
            IResult result = SourceVm.Initialize(this);
            if (result.IsError)
            {
                return result;
            }

            // Subscribed only after Initialize succeeds. From then on, every record switch rebinds
            // the editing controls through the override above.
            SourceVm.OnRecordToEditChanged += SourceVm_OnRecordToEditChanged;

            SetupToolTips();
            SetupButtons();

            // Returns the successful Initialize result rather than a new Ok.
            return result;
        }

        protected override IResult InitializeDataBindings()
        {
            // The whole control, and so every field on it, is enabled only while the view model is
            // in edit mode.
            BindingService.SetOneWay(this, "Enabled", SourceVm, () => SourceVm.IsEditMode);
            // The item list is bound before DisplayMember and SelectedValue, so the selected-value
            // binding has items to match against.
            BindingService.Set(ddDebitCredit, "DataSource", SourceVm, () => SourceVm.DebitCreditTypes, DataSourceUpdateMode.OnPropertyChanged, true);
            ddDebitCredit.DisplayMember = nameof(DebitCreditOptionDto.DisplayValueProperty);
            BindingService.Set(ddDebitCredit, "SelectedValue", SourceVm, () => SourceVm.SelectedDebitCreditType, DataSourceUpdateMode.OnPropertyChanged, true);
            // The Available To dropdown is enabled only when the view model's
            // IsAvailabilityEnabled is true.
            BindingService.SetOneWay(ddAvailableTo, "Enabled", SourceVm, () => SourceVm.IsAvailabilityEnabled);
            BindingService.Set(ddAvailableTo, "DataSource", SourceVm, () => SourceVm.AvailabilityTypes, DataSourceUpdateMode.OnPropertyChanged, true);
            ddAvailableTo.DisplayMember = nameof(PostingAvailabilityTypeListDto.DisplayValueProperty);
            BindingService.Set(ddAvailableTo, "SelectedValue", SourceVm, () => SourceVm.SelectedAvailabilityType, DataSourceUpdateMode.OnPropertyChanged, true);

            return new Ok();
        }

        protected override IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            ValidationRule rule;

            rule = new ValidationRule
            {
                TargetControl = tbName,
                ErrorMessage = "Please enter a value.",
                ValidationTest = () =>
                {
                    // IsNullOrEmpty lets a whitespace-only name pass this rule.
                    if (string.IsNullOrEmpty(tbName.Text))
                    {
                        return false;
                    }
                    return true;
                }
            };
            rules.Add(rule);
                               
            rule = new ValidationRule
            {
                TargetControl = emMinimum,
                ErrorMessage = "Please enter a value of 0 or greater.",
                ValidationTest = () =>
                {
                    // The amount rules test the record's values, not the control text. For
                    // example, MinAmount -1 against a MinAmountAllowed of 0 fails, and 0 passes.
                    if (SourceVm.RecordToEdit.MinAmount < SourceVm.MinAmountAllowed)
                    {
                        return false;
                    }
                    return true;
                }
            };
            rules.Add(rule);
                               
            rule = new ValidationRule
            {
                TargetControl = emMaximum,
                ErrorMessage = "Please enter a value of 0 or greater.",
                ValidationTest = () =>
                {
                    if (SourceVm.RecordToEdit.MaxAmount < SourceVm.MinAmountAllowed)
                    {
                        return false;
                    }
                    return true;
                }
            };
            rules.Add(rule);

            // A second rule on the same control checks the upper bound against MaxAmountAllowed,
            // with the message built by the CurrencyLimitExceededText extension.
            rule = new ValidationRule
            {
                TargetControl = emMaximum,
                ErrorMessage = 0m.CurrencyLimitExceededText(),
                ValidationTest = () =>
                {
                    if (SourceVm.RecordToEdit.MaxAmount > SourceVm.MaxAmountAllowed)
                    {
                        return false;
                    }
                    return true;
                }
            };
            rules.Add(rule);

            // Default Amount
            rule = new ValidationRule
            {
                TargetControl = emDefaultAmount,
                ErrorMessage = "Please enter a value of 0 or greater.",
                ValidationTest = () =>
                {
                    if (SourceVm.RecordToEdit.DefaultAmount < SourceVm.MinAmountAllowed)
                    {
                        return false;
                    }
                    return true;
                }
            };
            rules.Add(rule);
                           
            rule = new ValidationRule
            {
                TargetControl = emDefaultAmount,
                ErrorMessage = 0m.CurrencyLimitExceededText(),
                ValidationTest = () =>
                {
                    if (SourceVm.RecordToEdit.DefaultAmount > SourceVm.MaxAmountAllowed)
                    {
                        return false;
                    }
                    return true;
                }
            };
            rules.Add(rule);

            rule = new ValidationRule
            {
                TargetControl = emDefaultAmount,
                ErrorMessage = "The Default Amount must fall within the minimum/maximum amount range.",
                ValidationTest = () =>
                {
                    // The range check applies only when MaxAmount is above zero, since zero means
                    // no maximum. With Min 10 and Max 100, a Default of 150 or 5 fails. With Max 0
                    // this rule passes any Default, even one below Min, because only the two rules
                    // above then constrain the Default.
                    if (SourceVm.RecordToEdit.MaxAmount > 0 &&
                        (SourceVm.RecordToEdit.MaxAmount < SourceVm.RecordToEdit.DefaultAmount || 
                        SourceVm.RecordToEdit.MinAmount > SourceVm.RecordToEdit.DefaultAmount ))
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

        #region IMtListMaintChildView Overrides

        /// <summary>
        /// Gives the base list-maintenance class access to the view model created in
        /// InitializeStart.
        /// </summary>
        public override IListMaintChildViewModelBase GetSourceViewModel()
        {
            return SourceVm;
        }

        #endregion

        private void SetupButtons()
        {
            // Keeps the cancel button's text in step with each edit-mode change the view model
            // raises for this child record.
            SourceVm.OnChildRecordEditModeChanged += (sender, args) =>
            {
                _saveCloseButtons.SetListMaintCancelText(args.IsEditMode);                              
            };
        }

        private void SetupToolTips()
        {
            // The designer leaves these tooltips null, so they are only set here. The Maximum
            // tooltip documents that zero means no limit, which matches the rule on the Default
            // Amount range.
            emMinimum.ToolTipText = $"The minimum amount that can be entered when posting dues/donations/etc., using this posting type. Value must be zero or greater.";
            emMaximum.ToolTipText = $"The maximum amount that can be entered when posting dues/donations/etc., using this posting type. A value of zero (0) indicates no maximum.";
            emDefaultAmount.ToolTipText = $"The default amount that is automatically entered when this posting type is selected on a new record. Value must be zero or greater."; 
            ddAvailableTo.ToolTipText = $"Determines the type of record on which this posting type can be used. This cannot be changed once saved.";
        }
    }
}
