/*
 * Hosts a dues calculator inside a parent form. InitializeStart builds the view model from the
 * DuesCalculatorDto argument. InitializeDataBindings wires the criteria controls to it two-way and
 * the result boxes one-way, and InitializeValidation adds a date rule; both dereference SourceVm,
 * so they rely on InitializeStart having set it. Calculate recomputes the view model's results,
 * and the result boxes pick them up through their bindings. Use sends the total by message and
 * Copy puts it on the clipboard; both, like Close, then close the parent form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using prironor.Client.Members.ViewModels;
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Shared;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Members;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Messages;
using prironor.Shared.Notifications;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Client.Members.UserControls
{
    public partial class DuesCalculatorUserControl :  MtUserControlBase
    {
        public DuesCalculatorUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
        }

        #region ViewModel Injection

        /// <summary>
        /// Assigned only in InitializeStart; null until then, so every binding and the validation
        /// test below depend on that step having run first.
        /// </summary>
        private DuesCalculatorViewModel SourceVm { get; set; }

        #endregion

        #region My Overrides

        protected override IResult InitializeStart(object[] args)
        {
            // Expects exactly one argument of type DuesCalculatorDto; any other set returns an
            // invalid-argument error, which keeps the cast on the next line from failing.
            if (!CheckArgs(args, new []{typeof(DuesCalculatorDto)})) return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");

            var dto = (DuesCalculatorDto)args[0];

            SourceVm = new DuesCalculatorViewModel(VmSvcPkg, dto);
         
            // The view model's own initialization result becomes this control's result, so a
            // failure there is passed straight back to the caller.
            return SourceVm.Initialize(this);
        }

        protected override IResult InitializeDataBindings()
        {
            // These bindings are one-way: button state and the four result boxes only follow the
            // view model and never write back to it.
            BindingService.SetOneWay(btnUse, "Visible", SourceVm, () => SourceVm.IsUseButtonAvailable);
            BindingService.SetOneWay(btnUse, "Enabled", SourceVm, () => SourceVm.IsUseEnabled);
            BindingService.SetOneWay(btnCopy, "Enabled", SourceVm, () => SourceVm.IsCopyEnabled);

            BindingService.SetOneWay(emAppFeeResult, "Value", SourceVm, () => SourceVm.ResultAppFee);
            BindingService.SetOneWay(emMembershipFeeResult, "Value", SourceVm, () => SourceVm.ResultMembershipFee);
            BindingService.SetOneWay(emFeeProrationResult, "Value", SourceVm, () => SourceVm.ResultProrateFee);
            BindingService.SetOneWay(emTotalDueResult, "Value", SourceVm, () => SourceVm.ResultTotalDue);

            // Set with OnPropertyChanged pushes each control change into the view model as soon as
            // it happens, not only when focus leaves the control.
            BindingService.Set(lblCustomAmountNotice, "Text", SourceVm, () => SourceVm.CustomProrateAmountText,
                DataSourceUpdateMode.OnPropertyChanged, true);

            BindingService.Set(emAppFee, "Value", SourceVm, () => SourceVm.AppFee, DataSourceUpdateMode.OnPropertyChanged,
                true);
            
            BindingService.Set(ddStatus, "DataSource", SourceVm, ()=> SourceVm.StatusCodeList, DataSourceUpdateMode.OnPropertyChanged, true);
            // DisplayMember names the item property whose text is shown for each entry in the
            // list.
            ddStatus.DisplayMember = "DisplayValueProperty";
            BindingService.Set(ddStatus, "SelectedValue", SourceVm, ()=> SourceVm.SelectedStatus, DataSourceUpdateMode.OnPropertyChanged, true);
            ddStatus.ToolTipText = "All Statuses with a Yearly Dues amount defined.";
            BindingService.Set(ddEffectiveMonth, "DataSource", SourceVm, ()=> SourceVm.EffectiveMonthList, DataSourceUpdateMode.OnPropertyChanged, true);
            ddEffectiveMonth.DisplayMember = "DisplayValueProperty";
            BindingService.Set(ddEffectiveMonth, "SelectedValue", SourceVm, ()=> SourceVm.SelectedEffectiveMonth, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(ddEffectiveMonth, "Enabled", SourceVm, ()=> SourceVm.IsEffectiveMonthEnabled, DataSourceUpdateMode.OnPropertyChanged, true);

            BindingService.Set(emYearlyDues, "Value", SourceVm, ()=> SourceVm.YearlyDuesAmount, DataSourceUpdateMode.OnPropertyChanged, true);

            BindingService.Set(tgApplicationFee, "Value", SourceVm, ()=> SourceVm.IsUseApplicationFeeSelected, DataSourceUpdateMode.OnPropertyChanged, true);

            BindingService.Set(ddProrateType, "DataSource", SourceVm, ()=> SourceVm.ProrateTypeList, DataSourceUpdateMode.OnPropertyChanged, true);
            ddProrateType.DisplayMember = "DisplayValueProperty";
            BindingService.Set(ddProrateType, "SelectedValue", SourceVm, ()=> SourceVm.SelectedProrateType, DataSourceUpdateMode.OnPropertyChanged, true);

            BindingService.Set(dtEffectiveDate, "Value", SourceVm, ()=> SourceVm.EffectiveDate, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(dtEffectiveDate, "Enabled", SourceVm, ()=> SourceVm.IsEffectiveDayEnabled, DataSourceUpdateMode.OnPropertyChanged, true);

            btnCopy.Click += BtnCopyOnClick;
            btnUse.Click += BtnUseOnClick;
            // Calculate only updates view model properties; the new amounts reach the read-only
            // result boxes through the one-way bindings above.
            btnCalculate.Click += (e, p) => {SourceVm.Calculate();};
            btnClose.Click += (e, p) => { ParentForm?.Close(); };

            return new Ok();
        }

        protected override IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            var rule = new ValidationRule
            {
                TargetControl = dtEffectiveDate,
                ErrorMessage = "For Daily proration, the Effective Day must fall between the Fiscal Year start and today.",
                ValidationTest = () =>
                {
                    // The date check applies only to the ByDay prorate type. Both ends are
                    // inclusive, so a date equal to YearBeginDate or to Today passes, while
                    // tomorrow fails.
                    if (SourceVm.SelectedProrateType.ProrateTypeId != (int)DuesProrateTypeEnum.ByDay) return true;
                    if (dtEffectiveDate.Value < SourceVm.YearBeginDate || dtEffectiveDate.Value > DateTime.Today) return false;
                    return true;
                }

            };
            rules.Add(rule);

            return new Ok();
        }

        public override void SetInitialCursorPosition()
        {
            // Focus starts on the status list, the first criterion in the Criteria group.
            ddStatus.Focus();
        }

        #endregion

        #region Event Handlers

        private void BtnUseOnClick(object sender, EventArgs e)
        {
            // The total is parsed from its string form. If parsing fails, no message is sent, but
            // the form still closes on the next line.
            if (decimal.TryParse(emTotalDueResult.Value.ToString(), out var value))
            {
                Messenger.Default.Send<DuesCalculatorAmountMessage>(new DuesCalculatorAmountMessage(value));
            }

            ParentForm?.Close();
        }

        private void BtnCopyOnClick(object sender, EventArgs e)
        {
            // Copies the text form of the current total, whether or not Calculate has been run,
            // then shows a brief notice and closes the form.
            Clipboard.SetText(emTotalDueResult.Value.ToString());

            Messenger.Default.Send(new NotificationOkMessage("Copied!"));

            ParentForm?.Close();
        }

        #endregion
    }
}
