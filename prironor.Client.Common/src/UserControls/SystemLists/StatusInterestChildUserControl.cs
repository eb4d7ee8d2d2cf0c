/*
 * Lets the user edit one status-interest record by wiring the designer's controls to a
 * StatusInterestChildViewModel. InitializeStart takes the save/close button control from its
 * arguments, creates and initializes the view model, subscribes to its record-change event, then
 * sets up the comment button, cancel text and tooltips. InitializeDataBindings ties the dropdowns,
 * visibility flags and the control's Enabled state to the view model.
 * SourceVm_OnRecordToEditChanged rebinds the record-specific fields each time the edited record
 * changes. Every one of these reads SourceVm or _saveCloseButtons, which are set only in
 * InitializeStart, so they rely on that call having succeeded first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using prironor.Client.Common.ViewModels.SystemLists;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Services;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.UserControls;

namespace prironor.Client.Common.UserControls.SystemLists
{
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class StatusInterestChildUserControl : MtListMaintChildUserControl
    {

        #region Private Properties
        
        /// <summary>
        /// Save/close button control taken from the first argument of InitializeStart; its
        /// SaveButton is rebound for each record and its cancel text follows the child record's
        /// edit mode.
        /// </summary>
        private ISaveCloseButtonControl _saveCloseButtons;
        /// <summary>
        /// Created in InitializeStart and null before it; GetSourceViewModel returns it as is.
        /// </summary>
        private StatusInterestChildViewModel SourceVm { get; set; }

        #endregion

        #region Constructors

        public StatusInterestChildUserControl()
        {
            InitializeComponent();

            SetTransparentBackground();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Every record-bound control is unbound first, so no control keeps tracking the previous
        /// record; when the new record is null, they all stay unbound.
        /// </summary>
        protected override void SourceVm_OnRecordToEditChanged(object sender, EventArgs e)
        {
            BindingService.Remove(_saveCloseButtons.SaveButton);
            BindingService.Remove(emApr);
            BindingService.Remove(emMinAmt);
            BindingService.Remove(dtLastCheck);
            BindingService.Remove(tbLastPostText);
            BindingService.Remove(tbComments);

            if (SourceVm.RecordToEdit != null)
            {
                // These two-way bindings write edits back to the record on each property change,
                // which is what lets the record's IsDirty flag change as the user types.
                BindingService.Set(emApr, "Text", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.AnnualPercentageRate, DataSourceUpdateMode.OnPropertyChanged, true);
                BindingService.Set(emMinAmt, "Text", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.MinimumAmount, DataSourceUpdateMode.OnPropertyChanged, true);
                BindingService.Set(dtLastCheck, "NullableValue", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.LastCheckDate, DataSourceUpdateMode.OnPropertyChanged, true);
                // One-way only: the last-post text is display-only, and Save is enabled only while
                // the current record reports IsDirty.
                BindingService.SetOneWay(tbLastPostText, "Text", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.LastPostedDateDisplayText);
                BindingService.Set(tbComments, "Text", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.Comment, DataSourceUpdateMode.OnPropertyChanged, true);
                BindingService.SetOneWay(_saveCloseButtons.SaveButton, "Enabled", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsDirty);
            }
        }

        protected override IResult InitializeStart(object[] args)
        {
            // Arguments that fail the check return an error before any field is assigned, leaving
            // the control without a view model.
            if (!CheckArgs(args, typeof(ISaveCloseButtonControl)))
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter."); 
            }

            _saveCloseButtons = (ISaveCloseButtonControl)args[0];

            // A new view model is built on each call, using the service package from the base
            // class.
            SourceVm = new StatusInterestChildViewModel(VmSvcPkg);

            // On failure its error result is returned, and the record-change handler, buttons and
            // tooltips are never set up.
            var result = SourceVm.Initialize(this);
            if (result.IsError)
            {
                return result;
            }

            SourceVm.OnRecordToEditChanged += SourceVm_OnRecordToEditChanged;

            // Keeps prompt and literal characters out of the APR box's Text, which is the property
            // bound to AnnualPercentageRate.
            emApr.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;

            //Child Methods
            SetupButtons();
            SetupToolTips();

            // Returns the view model's own successful result rather than a new Ok.
            return result;
        }
       
        protected override IResult InitializeDataBindings()
        {

            BindingService.SetOneWay(ddStatus, "Enabled", SourceVm, () => SourceVm.IsStatusEnabled);
            // DisplayMember names the DTO field each item shows, so the dropdown lists names
            // rather than object text.
            ddStatus.DisplayMember = nameof(StatusCodeListDto.StatusName);
            BindingService.Set(ddStatus, "DataSource", SourceVm, () => SourceVm.StatusList, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(ddStatus, "SelectedValue", SourceVm, () => SourceVm.SelectedStatus, DataSourceUpdateMode.OnPropertyChanged, true);

            ddPostingType.DisplayMember = nameof(PostingTypeListDto.PostingTypeName);
            BindingService.Set(ddPostingType, "DataSource", SourceVm, () => SourceVm.PostingTypeList, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(ddPostingType, "SelectedValue", SourceVm, () => SourceVm.SelectedPostingType, DataSourceUpdateMode.OnPropertyChanged, true);

            ddCompoundingPeriod.DisplayMember = nameof(CompoundingPeriodDto.PeriodName);
            BindingService.Set(ddCompoundingPeriod, "DataSource", SourceVm, () => SourceVm.CompoundingPeriods, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(ddCompoundingPeriod, "SelectedValue", SourceVm, () => SourceVm.SelectedCompoundingPeriod, DataSourceUpdateMode.OnPropertyChanged, true);

            // The "On" label and the month and day dropdowns each follow their own visibility
            // flag; the month and day rules below check Visible, so a hidden dropdown never fails
            // validation.
            BindingService.SetOneWay(lblOn, "Visible", SourceVm, () => SourceVm.IsAccrualLabelVisible);

            BindingService.SetOneWay(ddAccrualMonth, "Visible", SourceVm, () => SourceVm.IsAccrualMonthVisible);
            ddAccrualMonth.DisplayMember = nameof(MonthListDto.MonthName);
            BindingService.Set(ddAccrualMonth, "DataSource", SourceVm, () => SourceVm.MonthList, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(ddAccrualMonth, "SelectedValue", SourceVm, () => SourceVm.SelectedMonth, DataSourceUpdateMode.OnPropertyChanged, true);

            BindingService.SetOneWay(ddAccrualDay, "Visible", SourceVm, () => SourceVm.IsAccrualDayVisible);
            ddAccrualDay.DisplayMember = nameof(DayListDto.DayName);
            BindingService.Set(ddAccrualDay, "DataSource", SourceVm, () => SourceVm.DayList, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(ddAccrualDay, "SelectedValue", SourceVm, () => SourceVm.SelectedDay, DataSourceUpdateMode.OnPropertyChanged, true);

            // The whole control, and every input in it, is enabled only while the view model is in
            // edit mode.
            BindingService.SetOneWay(this, "Enabled", SourceVm, () => SourceVm.IsEditMode);

            return new Ok();
        }

        protected override IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            ValidationRule tempRule;

            // Each rule pairs a control and message with a test that returns true when the value
            // is acceptable.
            tempRule = new ValidationRule
            {
                TargetControl = ddStatus,
                ErrorMessage = "Please select a value.",
                ValidationTest = () => ddStatus.SelectedItem != null
            };
            rules.Add(tempRule);

            tempRule = new ValidationRule
            {
                TargetControl = ddPostingType,
                ErrorMessage = "Please select a value.",
                ValidationTest = () => ddPostingType.SelectedItem != null
            };
            rules.Add(tempRule);

            tempRule = new ValidationRule
            {
                TargetControl = ddCompoundingPeriod,
                ErrorMessage = "Please select a value.",
                ValidationTest = () => ddCompoundingPeriod.SelectedItem != null
            };
            rules.Add(tempRule);

            // Fails only when the rate is exactly 0. With no record loaded, the null-conditional
            // gives null, null == 0 is false, and the test passes.
            tempRule = new ValidationRule
            {
                TargetControl = emApr,
                ErrorMessage = "Please enter a value greater than 0.",
                ValidationTest = () => 
                SourceVm?.RecordToEdit?.AnnualPercentageRate == 0 ? false : true
            };
            rules.Add(tempRule);
           
            // Fails only when the dropdown is visible and nothing is selected.
            tempRule = new ValidationRule
            {
                TargetControl = ddAccrualMonth,
                ErrorMessage = "Please select a value.",
                ValidationTest = () => ddAccrualMonth.Visible && ddAccrualMonth.SelectedItem == null ? false : true
            };
            rules.Add(tempRule);

            tempRule = new ValidationRule
            {
                TargetControl = ddAccrualDay,
                ErrorMessage = "Please select a value.",
                ValidationTest = () => ddAccrualDay.Visible && ddAccrualDay.SelectedItem == null ? false : true
            };
            rules.Add(tempRule);

            // Fails only for a negative amount; 0 passes, and with no record null < 0 is false, so
            // the test passes.
            tempRule = new ValidationRule
            {
                TargetControl = emMinAmt,
                ErrorMessage = "Please enter a value of 0 or greater.",
                ValidationTest = () =>
                SourceVm?.RecordToEdit?.MinimumAmount < 0 ? false : true
            };
            rules.Add(tempRule);


            return new Ok();
        }

        #endregion

        #region IListMaintChildUserControl implementation

        /// <summary>
        /// Exposes the view model to list-maintenance code working through the
        /// IListMaintChildUserControl interface.
        /// </summary>
        public override IListMaintChildViewModelBase GetSourceViewModel()
        {
            return SourceVm;
        }

        #endregion

        #region Child overrides


        private void SetupButtons()
        {
            // Lets the stored-comments button place its chosen text into the comments box.
            btnStoredComments.SetTargetTextBox(tbComments);
            // The lambda keeps the save/close control's cancel text in step with each edit-mode
            // change the view model reports.
            SourceVm.OnChildRecordEditModeChanged += (sender, args) =>{ _saveCloseButtons.SetListMaintCancelText(args.IsEditMode); };
        }
        

        private void SetupToolTips()
        {
            // Tooltips are set here because the designer leaves them null.
            emApr.ToolTipText = "Annual Percentage Rate. Example: for 9.5%, enter the value as 9.5, not .095.";
            tbLastPostText.ToolTipText = "The last date interest charges defined for this status were posted to an account.";
            dtLastCheck.ToolTipText = "The date through which interest charges on this status should be considered to be current.";
        }

        #endregion
    }
}
