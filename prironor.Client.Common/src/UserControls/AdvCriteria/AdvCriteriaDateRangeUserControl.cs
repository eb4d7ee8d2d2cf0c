/*
 * Lets the user enter a date range as criteria through two date boxes bound to an
 * AdvCriteriaDateRangeViewModel. InitializeStart creates that view model without reading its
 * arguments, InitializeDataBindings ties each box to DateEdit1 and DateEdit2, and
 * InitializeValidation adds rules that read the boxes directly.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Client.Common.UserControls.AdvCriteria
{
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class AdvCriteriaDateRangeUserControl : MtAdvCriteriaUserControlBase
    {
        public AdvCriteriaDateRangeUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
        }

        #region Protected

        protected override IResult InitializeStart(object[] args)
        {
            SourceVm = new ViewModels.AdvCriteria.AdvCriteriaDateRangeViewModel(VmSvcPkg);
            return SourceVm.Initialize(this);
        }

        protected override IResult InitializeDataBindings()
        {
            var vm = SourceVm as ViewModels.AdvCriteria.AdvCriteriaDateRangeViewModel;
            // NullableValue is the bound property, so an empty box can be carried to the view
            // model as null.
            BindingService.Set(dtStartDate, "NullableValue", vm, () => vm.DateEdit1, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(dtEndDate, "NullableValue", vm, () => vm.DateEdit2, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, true);

            return new Ok();
        }

        /// <summary>
        /// Rules are appended to the list passed in, so any rules already in it are kept.
        /// </summary>
        protected override IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            // Each box has its own required rule with the same message, so every empty box is
            // flagged on its own control.
            var newRule = new ValidationRule()
            {
                TargetControl = dtStartDate,
                ErrorMessage = @"A date range must include both starting and ending dates.",
                ValidationTest = () =>
                {
                    if (dtStartDate.NullableValue == null)
                    {
                        return false;
                    }

                    return true;
                }
            };
            rules.Add(newRule);

            newRule = new ValidationRule()
            {
                TargetControl = dtEndDate,
                ErrorMessage = @"A date range must include both starting and ending dates.",
                ValidationTest = () =>
                {
                    if (dtEndDate.NullableValue == null)
                    {
                        return false;
                    }

                    return true;
                }
            };
            rules.Add(newRule);

            newRule = new ValidationRule()
            {
                TargetControl = dtEndDate,
                ErrorMessage = @"The start date must precede the end date.",
                ValidationTest = () =>
                {
                    // Fails only when both dates are present and the end is earlier; equal dates
                    // pass, and a missing date is left to the required rules. For example, a start
                    // on the 10th and an end on the 3rd of the same month fails, while both on the
                    // 10th passes.
                    if (dtStartDate.NullableValue != null && dtEndDate.NullableValue != null
                        && dtEndDate.NullableValue < dtStartDate.NullableValue)
                    {
                        return false;
                    }

                    return true;
                }
            };
            rules.Add(newRule);
            return new Ok();
        }

        #endregion
    }

}
