/*
 * Edits a date criterion as either a specific date or a relative date option with an adjustment in
 * days. InitializeStart creates the view model. InitializeDataBindings ties the radio buttons,
 * date box, drop-down and adjustment controls to that view model. InitializeValidation adds one
 * rule for each mode. The bindings method casts SourceVm, so it relies on InitializeStart having
 * set it first.
 */
using prironor.Client.Common.ViewModels.AdvCriteria;
using prironor.Mef;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace prironor.Client.Common.UserControls.AdvCriteria
{
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class AdvCriteriaDateUserControl : MtAdvCriteriaUserControlBase
    {
        #region Constructor

        public AdvCriteriaDateUserControl()
        {
            // Runs before SetTransparentBackground so the child controls it affects already exist.
            InitializeComponent();

            //stop the black background on controls when using transparency on this usercontrol
            SetTransparentBackground();
        }

        #endregion

        #region Control Data Initialization

        protected override IResult InitializeStart(object[] args)
        {
            // The view model is created from the control's service package, and its Initialize
            // result is returned as is, so an error there reaches the caller.
            SourceVm = new AdvCriteriaDateViewModel(VmSvcPkg);

            // The control passes itself to the view model's Initialize.
            return SourceVm.Initialize(this);
        }

        protected override IResult InitializeDataBindings()
        {
            //strongly typed bindings with LINQ expressions
            //convert to AdvCriteriaDateViewModel
            var vm = (SourceVm) as AdvCriteriaDateViewModel;

            //enable/disable specific date
            BindingService.Set<bool>(rbSpecificDate, nameof(RadToggleButton.IsChecked), vm, () => vm.IsSpecificDate);
            //show/hide the specific date control
            BindingService.Set<bool>(dtSpecificDate, nameof(Control.Visible), vm, () => vm.IsSpecificDate);
            //selected specific date
            BindingService.Set<DateTime?>(dtSpecificDate, nameof(dtSpecificDate.NullableValue), vm, () => vm.SelectedSpecificDate);

            //relative date is checked
            BindingService.Set<bool>(rbRelativeDate, nameof(RadToggleButton.IsChecked), vm, () => vm.IsRelativeDate);
            //populate relative date drop down list
            BindingService.Set<BindingList<RelativeDateListDto>>(ddRelativeDateOptions, nameof(ddRelativeDateOptions.DataSource), vm, () => vm.RelativeDateOptions);
            //show/hide the relative date control
            BindingService.Set<bool>(ddRelativeDateOptions, nameof(Control.Visible), vm, () => vm.IsRelativeDate);
            
            // Set directly rather than bound, so each item in the drop-down shows the DTO's
            // DisplayValueProperty.
            ddRelativeDateOptions.DisplayMember = nameof(RelativeDateListDto.DisplayValueProperty);

            //selected relative date
            BindingService.Set<RelativeDateListDto>(ddRelativeDateOptions, nameof(ddRelativeDateOptions.SelectedValue), vm, () => vm.SelectedRelativeDate);

            //set adjustment
            //show/hide the "Adjust: X Days" controls depending upon what dating option is selected
            BindingService.Set<bool>(lblAdjust, nameof(tbAdjDays.Visible), vm, () => vm.IsDateAdjustmentVisible);
            // The adjustment label, spin box and "Days" label all bind Visible to the same flag,
            // so the "Adjust: X Days" row shows or hides as one unit.
            BindingService.Set<bool>(tbAdjDays, nameof(tbAdjDays.Visible), vm, () => vm.IsDateAdjustmentVisible);
            BindingService.Set<bool>(lblDays, nameof(tbAdjDays.Visible), vm, () => vm.IsDateAdjustmentVisible);
            // The designer limits this spin box to -9999 through 9999, so the adjustment can move
            // the relative date back or forward by up to 9999 days.
            BindingService.Set<int>(tbAdjDays, nameof(tbAdjDays.Value), vm, () => vm.DateAdjustmentDays);

            return new Ok();
        }
       
        protected override IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            //specific date must have a valid date
            var vr = new ValidationRule
            {
                TargetControl = rbSpecificDate,
                ErrorMessage = "The date is not valid.",
                ValidationTest = () =>
                {
                    // A missing date fails only in specific-date mode. If relative date is chosen,
                    // an empty date box still passes.
                    if (rbSpecificDate.IsChecked)
                    {
                        if (!dtSpecificDate.NullableValue.HasValue)
                            return false;
                    }
                    return true;
                }
            };
            // The error for this rule is shown on the specific-date radio button, not on the date
            // box.
            rules.Add(vr);

            //relative date must have a selection
            vr = new ValidationRule
            {
                TargetControl = rbRelativeDate,
                ErrorMessage = "Please select a value.",
                ValidationTest = () =>
                {
                    // For example, if relative date is checked and no option is selected, the test
                    // returns false and "Please select a value." appears on rbRelativeDate.
                    if (rbRelativeDate.IsChecked && ddRelativeDateOptions.SelectedItem == null)
                        return false;
                    return true;
                }
            };
            rules.Add(vr);

            return new Ok();
        }
        
        #endregion
    }
}
