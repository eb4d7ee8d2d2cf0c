/*
 * Lets a user pick an activity and enter attendance data (check-in and check-out dates and times,
 * role, status, comments) plus optional posting data (type, payment method, amount, check,
 * comments), with results shown in a read-only output box. InitializeStart checks its two
 * arguments, builds a ListAssignActivityViewModel from the passed list of workspace entries and a
 * dues helper, and listens for activity changes. InitializeDataBindings then ties the controls to
 * that view model and to its AttendanceDto and PostingDto, and InitializeValidation registers
 * rules that read the same view model. SaveChanges runs those rules through ValidateChildren
 * before handing the save to the view model.
 */
#region Using Directives

using prironor.Client.Members.ViewModels;
using prironor.Enum;
using prironor.Mef;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Database;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Extensions;
using prironor.Shared.Helpers;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Results;
using prironor.Shared.Services;
using prironor.Shared.UserControls;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Windows.Forms;

#endregion


namespace prironor.Client.Members.UserControls
{
    [Export()]
    public partial class ListAssignActivityUserControl : MtUserControlBase
    {
        /// <summary>
        /// Save/close bar passed in as the second argument. Its SaveButton is enabled by a binding
        /// to AttendanceDto.IsDirty rather than being managed here.
        /// </summary>
        private SaveCloseUserControl _buttonBar;
        /// <summary>
        /// Resolved through MefService in InitializeStart. Only the two enforced-date validation
        /// rules use it.
        /// </summary>
        private IActivityService _activitySvc;

        public ListAssignActivityUserControl()
        {
            // Must run first, because every control field used below is created here.
            InitializeComponent();
            // Called after InitializeComponent, so it runs once the designer controls already
            // exist.
            SetTransparentBackground();
        }

        /// <summary>
        /// Null until InitializeStart creates it. Several validation rules check for null before
        /// using it.
        /// </summary>
        private ListAssignActivityViewModel SourceVm { get; set; }
 
        protected override IResult InitializeStart(object[] args)
        {
            // Expects exactly a ViewDataTDto<List<WorkspaceListDto>> followed by a
            // SaveCloseUserControl. On a mismatch it returns an AppErrorInvalidArg before any
            // field is set.
            if (!CheckArgs(args, new Type[] { typeof(ViewDataTDto<List<WorkspaceListDto>>), typeof(SaveCloseUserControl) }))
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");

            var result = (ViewDataTDto<List<WorkspaceListDto>>) args[0];

            _buttonBar = (SaveCloseUserControl)args[1];

            _activitySvc = MefService.GetExportedValue<IActivityService>();
            var duesHelpers = MefService.GetExportedValue<IDuesHelpers>();

            SourceVm = new ListAssignActivityViewModel(VmSvcPkg, result.Value, duesHelpers);
            // Removing the handler before adding it keeps SourceVm_OnActivityChanged attached only
            // once to this view model.
            SourceVm.OnActivityChanged -= SourceVm_OnActivityChanged;
            SourceVm.OnActivityChanged += SourceVm_OnActivityChanged;

            // A failed view model initialization is returned unchanged, and in that case the
            // comment buttons and translations are not set up.
            IResult retVal = SourceVm.Initialize(this);
            if (retVal.IsError)
                return retVal;

            SetupButtons();
            SetTranslations();

            return new Ok();
        }

        protected override IResult InitializeDataBindings()
        {
            // MasterList
            BindingService.Set(ddActivity, "DataSource", SourceVm, () => SourceVm.ActivityList);
            // Each combo box shows its items through DisplayValueProperty, while its SelectedValue
            // is bound two-way to the matching Selected... property on the view model.
            ddActivity.DisplayMember = "DisplayValueProperty";
            BindingService.Set(ddActivity, "SelectedValue", SourceVm, () => SourceVm.SelectedActivity);

            // Check-in and check-out each use separate date and time controls backed by separate
            // view model properties. The start/end range rule recombines them.
            BindingService.Set(dtStartDateDate, "NullableValue", SourceVm, () => SourceVm.SelectedAttendanceStartDate);
            BindingService.Set(dtStartDateTime, "Value", SourceVm, () => SourceVm.SelectedAttendanceStartTime);
            BindingService.Set(dtEndDateDate, "NullableValue", SourceVm, () => SourceVm.SelectedAttendanceEndDate);
            BindingService.Set(dtEndDateTime, "Value", SourceVm, () => SourceVm.SelectedAttendanceEndTime);

            BindingService.Set(ddRole, "DataSource", SourceVm, () => SourceVm.AttendanceRoleList);
            ddRole.DisplayMember = "DisplayValueProperty";
            BindingService.Set(ddRole, "SelectedValue", SourceVm, () => SourceVm.SelectedAttendanceRole);

            BindingService.Set(ddStatus, "DataSource", SourceVm, () => SourceVm.AttendanceStatusList);
            ddStatus.DisplayMember = "DisplayValueProperty";
            BindingService.Set(ddStatus, "SelectedValue", SourceVm, () => SourceVm.SelectedAttendanceStatus);

            // Bound directly on AttendanceDto, which is the object whose IsDirty drives the Save
            // button below.
            BindingService.Set(tbAttendanceComments, "Text", SourceVm.AttendanceDto, () => SourceVm.AttendanceDto.AttendanceComments);

            // posting
            BindingService.Set(ddPostingType, "DataSource", SourceVm, () => SourceVm.PostingTypeList);
            ddPostingType.DisplayMember = "DisplayValueProperty";
            BindingService.Set(ddPostingType, "SelectedValue", SourceVm, () => SourceVm.SelectedPostingType);

            // enable/disable posting data controls
            BindingService.SetOneWay(ddPaymentMethod, "Enabled", SourceVm, () => SourceVm.IsPostingDataEnabled);
            // Every posting input except ddPostingType is enabled and disabled together through
            // IsPostingDataEnabled. The posting validation rules check the same flag.
            BindingService.SetOneWay(tbAmount, "Enabled", SourceVm, () => SourceVm.IsPostingDataEnabled);
            BindingService.SetOneWay(tbCheck, "Enabled", SourceVm, () => SourceVm.IsPostingDataEnabled);
            BindingService.SetOneWay(tbPostingComments, "Enabled", SourceVm, () => SourceVm.IsPostingDataEnabled);
            BindingService.SetOneWay(tbPrivateComments, "Enabled", SourceVm, () => SourceVm.IsPostingDataEnabled);
            BindingService.SetOneWay(btnPostingStoredComment, "Enabled", SourceVm, () => SourceVm.IsPostingDataEnabled);
            BindingService.SetOneWay(btnPostingPrivateComment, "Enabled", SourceVm, () => SourceVm.IsPostingDataEnabled);

            BindingService.Set(ddPaymentMethod, "DataSource", SourceVm, () => SourceVm.PaymentMethodList);
            ddPaymentMethod.DisplayMember = "DisplayValueProperty";
            BindingService.Set(ddPaymentMethod, "SelectedValue", SourceVm, () => SourceVm.SelectedPaymentMethod);
            // The amount text is bound to AmountEdit, which is the value the three amount rules
            // compare against the posting type limits.
            BindingService.Set(tbAmount, "Text", SourceVm.PostingDto, () => SourceVm.PostingDto.AmountEdit);
            BindingService.Set(tbCheck, "Text", SourceVm.PostingDto, () => SourceVm.PostingDto.CheckNumber);
            BindingService.Set(tbPostingComments, "Text", SourceVm.PostingDto, () => SourceVm.PostingDto.Comments);
            BindingService.Set(tbPrivateComments, "Text", SourceVm.PostingDto, () => SourceVm.PostingDto.PrivateComments);

            // output
            BindingService.SetOneWay(tbOutput, "Text", SourceVm, () => SourceVm.OutputText);

            // Only attendance changes enable Save through this binding. Editing the posting fields
            // does not affect it here.
            BindingService.SetOneWay(_buttonBar.SaveButton, "Enabled", SourceVm.AttendanceDto, () => SourceVm.AttendanceDto.IsDirty);

            return new Ok();
        }

        public override bool SaveChanges()
        {
            // If any registered rule fails, the method returns false and SourceVm.SaveChanges is
            // never called.
            if (!ValidateChildren())
                return false;

            return SourceVm.SaveChanges();
        }

        protected override IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            // NOTE: These need to be after bindings because
            // they will break the binding in effect.
            dtStartDateDate.CausesValidation = false;
            // The four date and time controls stop triggering validation themselves. The rules
            // below that target dtStartDateDate and dtEndDateDate are still registered.
            dtStartDateTime.CausesValidation = false;
            dtEndDateDate.CausesValidation = false;
            dtEndDateTime.CausesValidation = false;

            // required
            var rule = new ValidationRule()
            {
                TargetControl = ddActivity,
                ErrorMessage = "Please select a value.",
                ValidationTest = () => ddActivity.SelectedItem != null
            };
            // Required activity: passes only once the combo box has a selected item.
            rules.Add(rule);

            // checkin/out range
            rule = new ValidationRule()
            {
                TargetControl = dtStartDateDate,
                ErrorMessage = "The start date must precede the end date.",
                ValidationTest = () =>
                {
                    if (SourceVm == null)
                        return true;

                    // Example: start 5:00 PM and end 9:00 AM on the same date gives a combined
                    // start later than the combined end, so the rule fails.
                    var combinedStart = DateTimeHelper.GetCombinedDateTimeFromComponents(SourceVm.SelectedAttendanceStartDate, SourceVm.SelectedAttendanceStartTime);
                    var combinedEnd = DateTimeHelper.GetCombinedDateTimeFromComponents(SourceVm.SelectedAttendanceEndDate, SourceVm.SelectedAttendanceEndTime);

                    // If either combined value is null, the rule passes. Ordering is only enforced
                    // when both ends are known.
                    if (combinedStart.HasValue && combinedEnd.HasValue)
                    {
                        if (combinedStart > combinedEnd)
                            return false;
                    }

                    return true;
                }
            };
            rules.Add(rule);

            // checkin start date required
            rule = new ValidationRule()
            {
                TargetControl = dtStartDateDate,
                ErrorMessage = "A start date is required when the end date is set.",
                ValidationTest = () =>
                {
                    // The check only runs when an end date is set. Having an end time alone does
                    // not require a start date.
                    if (SourceVm?.SelectedAttendanceEndDate != null)
                    {
                        if (SourceVm.SelectedAttendanceStartDate == null)
                            return false;
                    }

                    return true;
                }
            };
            rules.Add(rule);

            // checkin start date range if enforced
            rule = new ValidationRule()
            {
                TargetControl = dtStartDateDate,
                ErrorMessage = "The date is outside the allowed date range.",
                ValidationTest = () =>
                {
                    if (SourceVm?.SelectedActivity == null)
                        return true;

                    // Only activities with IsEnforceDates are range-checked. The check uses
                    // AttendanceDto.AttendanceStartDate, not the combined start value used by the
                    // ordering rule.
                    if (SourceVm.SelectedActivity.IsEnforceDates)
                    {
                        if (!_activitySvc.IsAttendanceDateInActivityDateRange(SourceVm.SelectedActivity, SourceVm.AttendanceDto.AttendanceStartDate))
                            return false;
                    }

                    return true;
                }
            };
            rules.Add(rule);

            // checkin end date range if enforced
            rule = new ValidationRule()
            {
                TargetControl = dtEndDateDate,
                ErrorMessage = "The date is outside the allowed date range.",
                ValidationTest = () =>
                {
                    if (SourceVm?.SelectedActivity == null)
                        return true;

                    if (SourceVm.SelectedActivity.IsEnforceDates)
                    {
                        // Same as the start-date rule, but applied to
                        // AttendanceDto.AttendanceEndDate and attached to dtEndDateDate.
                        if (!_activitySvc.IsAttendanceDateInActivityDateRange(SourceVm.SelectedActivity, SourceVm.AttendanceDto.AttendanceEndDate))
                            return false;
                    }

                    return true;
                }
            };
            rules.Add(rule);


            // posting amount min value
            rule = new ValidationRule()
            {
                TargetControl = tbAmount,
                ErrorMessage = "The amount entered is less than the minimum amount allowed for this posting type.",
                ValidationTest = () =>
                {
                    // Only checked while posting data is enabled. An amount below the selected
                    // posting type's MinAmount fails.
                    if (SourceVm.IsPostingDataEnabled)
                    {
                        var newValue = SourceVm.PostingDto.AmountEdit;
                        var minValue = SourceVm.SelectedPostingType.MinAmount;

                        if (newValue < minValue)
                        {
                            return false;
                        }
                    }
                    return true;
                }
            };
            rules.Add(rule);

            // posting amount max value
            rule = new ValidationRule()
            {
                TargetControl = tbAmount,
                ErrorMessage = "The amount entered is greater than the maximum amount allowed for this posting type.",
                ValidationTest = () =>
                {
                    if (SourceVm.IsPostingDataEnabled)
                    {
                        var newValue = SourceVm.PostingDto.AmountEdit;
                        var maxValue = SourceVm.SelectedPostingType.MaxAmount;

                        // A MaxAmount of 0 or less means there is no upper limit. Example: max 0
                        // with amount 500 passes, while max 100 with amount 150 fails.
                        if (maxValue > 0)
                        {
                            if (newValue > maxValue)
                            {
                                return false;
                            }
                        }
                    }
                    return true;
                }
            };
            rules.Add(rule);

            // posting amount required if positive posting type
            rule = new ValidationRule()
            {
                TargetControl = tbAmount,
                ErrorMessage = "Please enter a value of 0 or greater.",
                ValidationTest = () =>
                {
                    if (SourceVm.IsPostingDataEnabled)
                    {
                        // Because of the null-conditional access, a null PostingDto makes the
                        // lifted comparison false, so the rule passes.
                        if (SourceVm?.PostingDto?.AmountEdit < 0)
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

        private void SetupButtons()
        {
            // Each stored-comment button is paired with the text box it fills.
            btnAttendanceStoredComment.SetTargetTextBox(tbAttendanceComments);
            btnPostingStoredComment.SetTargetTextBox(tbPostingComments);
            btnPostingPrivateComment.SetTargetTextBox(tbPrivateComments);
        }

        #region ViewModel Event Handlers

        /// <summary>
        /// Sets the date-range hint on both date controls when the activity changes.
        /// </summary>
        private void SourceVm_OnActivityChanged(object sender, ActivityListDto e)
        {
            // The tooltips are cleared first, so switching to an activity that does not enforce
            // dates removes the previous hint.
            dtStartDateDate.ToolTipText = String.Empty;
            dtEndDateDate.ToolTipText = String.Empty;

            if (e.IsEnforceDates)
            {
                dtStartDateDate.ToolTipText = "Dates are restricted to Activity start and end date range.";
                dtEndDateDate.ToolTipText = "Dates are restricted to Activity start and end date range.";
            }
        }

        #endregion

        private void SetTranslations()
        {
            // Only the Check label is replaced with a translated string. The other labels keep
            // their designer text.
            lblCheck.Text = TranslationService.GetTranslation(TranslationKeyword.Check);
        }
    }
}
