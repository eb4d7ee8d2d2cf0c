/*
 * A search input for one date or a date range: an operator dropdown, a start date box, and an end
 * date box with a "to:" label. InitializeStart takes a DateRangeDataDto, builds the view model
 * from it and initializes it. InitializeDataBindings reads SourceVm, so it relies on
 * InitializeStart having run first. The date boxes and operator then stay in sync with the view
 * model, and the end box and label show only while IsDateRangeEnabled holds. Validation rules
 * require both dates when the end box is visible and a start no later than the end.
 */
using prironor.Shared.Base;
using prironor.Shared.DTOs.Queries;
using prironor.Shared.Extensions;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Services;
using prironor.Shared.ViewModels;
using System.Collections.Generic;
using System.Windows.Forms;

namespace prironor.Shared.UserControls
{
    public partial class DateRangeBasicSearchUserControl : MtUserControlBase
    {
        public DateRangeBasicSearchUserControl()
        {
            InitializeComponent();
        }

        private ViewModels.DateRangeBasicViewModel SourceVm { get; set; }

        /// <summary>
        /// True only when both boxes hold a value; it gates the ordering rule.
        /// </summary>
        private bool IsBothDatesSet
        {
            get
            {
                return dtRangeStart.NullableValue != null && dtRangeEnd.NullableValue != null;
            }
        }

        /// <summary>
        /// True only when both boxes are empty, which lets the required-date rules accept a blank
        /// search.
        /// </summary>
        private bool IsNoDatesSet
        {
            get
            {
                return dtRangeStart.NullableValue == null && dtRangeEnd.NullableValue == null;
            }
        }

        /// <summary>
        /// Returns AppErrorInvalidArg unless CheckArgs accepts the args as one DateRangeDataDto. A
        /// failing view model Initialize result is passed back as is, skipping the dropdown setup
        /// and tooltips.
        /// </summary>
        protected override IResult InitializeStart(params object[] args)
        {
            if (!CheckArgs(args:args, expected: new[] { typeof(DateRangeDataDto)}))
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            var data = (DateRangeDataDto) args[0];
            this.SourceVm = new ViewModels.DateRangeBasicViewModel(VmSvcPkg, rangeData: data);
            IResult result = this.SourceVm.Initialize(this);
            if (result.IsError) return result;

            ddOperator.SetDropdownWidthPercentage(450);
            ddOperator.SetUseDropdownValue();

            this.SetTooltips();

            return new Ok();
        }

        /// <summary>
        /// The date, operator list and selected operator bindings update the view model on each
        /// property change. The end box and label Visible properties only follow
        /// IsDateRangeEnabled.
        /// </summary>
        protected override IResult InitializeDataBindings()
        {
            BindingService.Set(dtRangeStart, nameof(dtRangeStart.NullableValue), SourceVm, () => SourceVm.DateEdit1, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.SetOneWay(lblEndRange, nameof(lblEndRange.Visible), SourceVm, () => SourceVm.IsDateRangeEnabled);
            BindingService.SetOneWay(dtRangeEnd, nameof(dtRangeEnd.Visible), SourceVm, () => SourceVm.IsDateRangeEnabled);
            BindingService.Set(dtRangeEnd, nameof(dtRangeEnd.NullableValue), SourceVm, () => SourceVm.DateEdit2, DataSourceUpdateMode.OnPropertyChanged, true);
            // DisplayMember is set before the list is bound, so items show that property as soon
            // as the list arrives.
            ddOperator.DisplayMember = "DisplayValueProperty";
            BindingService.Set(ddOperator, nameof(ddOperator.DataSource), SourceVm, () => SourceVm.OperatorList, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(ddOperator, nameof(ddOperator.SelectedValue), SourceVm, () => SourceVm.SelectedOperator, DataSourceUpdateMode.OnPropertyChanged, true);
            return new Ok();
        }

        protected override IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            ValidationRule rule = new ValidationRule
            {
                TargetControl = dtRangeStart,
                ErrorMessage = "A date range must include both starting and ending dates.",
                ValidationTest = () =>
                {
                    // Applies only when the end box is visible and at least one date is set. Start
                    // empty with end set fails here; both empty passes.
                    if (dtRangeEnd.Visible && !IsNoDatesSet)
                    {
                        if (!dtRangeStart.NullableValue.HasValue)
                        {
                            return false;
                        }
                    }

                    return true;
                }
            };
            rules.Add(rule);

            rule = new ValidationRule
            {
                TargetControl = dtRangeEnd,
                ErrorMessage = "A date range must include both starting and ending dates.",
                ValidationTest = () =>
                {
                    // Mirror of the previous rule for the end box: start set with end empty fails
                    // here.
                    if (dtRangeEnd.Visible && !IsNoDatesSet)
                    {
                        if (!dtRangeEnd.NullableValue.HasValue)
                        {
                            return false;
                        }
                    }

                    return true;
                }
            };
            rules.Add(rule);

            rule = new ValidationRule
            {
                TargetControl = dtRangeEnd,
                ErrorMessage = "The start date must precede the end date.",
                ValidationTest = () =>
                {
                    // Only end < start fails, so equal dates pass. For example, start on the 5th
                    // and end on the 3rd flags the end box.
                    if (dtRangeEnd.Visible && IsBothDatesSet)
                    {
                        if (dtRangeEnd.NullableValue < dtRangeStart.NullableValue )
                        {
                            return false;
                        }
                    }

                    return true;
                }
            };
            rules.Add(rule);

            return new Ok();
        }

        /// <summary>
        /// The null-conditional call makes this a no-op before InitializeStart has created the view
        /// model; ReloadRangeData behaves the same.
        /// </summary>
        public void ResetRange()
        {
            SourceVm?.ResetRange();
        }

        public void ReloadRangeData(DateRangeDataDto newData)
        {
            SourceVm?.ReloadData(newData:newData);
        }

        private void SetTooltips()
        {
            dtRangeStart.ToolTipText = "The date, or for a range ([a,b]), the beginning date of the range.";
            dtRangeEnd.ToolTipText = "The ending date of the range.";
            ddOperator.ToolTipText = "The type of date comparison.";
        }
    }
}
