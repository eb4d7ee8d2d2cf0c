/*
 * A child editor for one status record in a list-maintenance screen: it shows the record's name,
 * code, flags, dues and expiration settings and keeps them in sync with a StatusChildViewModel.
 * InitializeStart must succeed first, since it takes the save/close buttons from its arguments,
 * creates the view model and subscribes to its record-change event. InitializeDataBindings then
 * binds the picklists and edit mode, which depend only on the view model. After that, each time
 * the view model switches records, SourceVm_OnRecordToEditChanged drops the previous record's
 * bindings and binds every field to the new record. The validation rules read the controls and
 * RecordToEdit directly.
 */
using prironor.Client.Common.ViewModels.SystemLists;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Members;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Windows.Forms;

namespace prironor.Client.Common.UserControls.SystemLists
{
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class StatusChildUserControl : MtListMaintChildUserControl
    {
        public StatusChildUserControl()
        {
            InitializeComponent();

            SetTransparentBackground();

            // The age and days spin controls share one spot; their Visible properties are bound
            // per record to IsExpireAgeVisible and IsExpireDaysVisible.
            scExpireAge.Location = scExpireDays.Location;
        }

        #region private properties

        /// <summary>
        /// Null until InitializeStart creates it; every handler, binding and validation rule below
        /// reads it.
        /// </summary>
        private StatusChildViewModel SourceVm { get; set; }

        /// <summary>
        /// Taken from the first argument of InitializeStart; its SaveButton is rebound for each
        /// record so its Enabled state follows that record's IsDirty.
        /// </summary>
        private ISaveCloseButtonControl _saveCloseButtons;

        #endregion

        #region event handlers
        /// <summary>
        /// The Remove calls match the Set calls below, control for control, so each record switch
        /// starts with no bindings left from the previous record. The picklists bound in
        /// InitializeDataBindings are not touched here because they bind to the view model, not to
        /// the record.
        /// </summary>
        protected override void SourceVm_OnRecordToEditChanged(object sender, EventArgs e)
        {
            BindingService.Remove(_saveCloseButtons.SaveButton);

            BindingService.Remove(tbStatusName);
            BindingService.Remove(tbDisplayCode);
            BindingService.Remove(tgIncludeMailings);
            BindingService.Remove(tgIncludeReports);
            BindingService.Remove(tgActiveMemberType);
            BindingService.Remove(tgIsDefault);
            BindingService.Remove(tgIsHidden);
            BindingService.Remove(scExpireAge);
            BindingService.Remove(scExpireDays);
            BindingService.Remove(scAttendanceLimit);
            BindingService.Remove(scGracePeriod);
            BindingService.Remove(emYearlyDues);
            BindingService.Remove(emCustomAmount);
            BindingService.Remove(ddNextStatus);

            // With no record to edit, the controls stay unbound after the removals above.
            if (SourceVm.RecordToEdit != null)
            {
                BindingService.Set(tbStatusName, nameof(tbStatusName.Text), SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.StatusName, DataSourceUpdateMode.OnPropertyChanged, true);
                BindingService.Set(tbDisplayCode, nameof(tbDisplayCode.Text), SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.StatusDisplayCode, DataSourceUpdateMode.OnPropertyChanged, true);

                BindingService.Set(tgIncludeMailings, nameof(tgIncludeMailings.Value), SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsDefaultMailFlag, DataSourceUpdateMode.OnPropertyChanged, true);
                BindingService.Set(tgIncludeReports, nameof(tgIncludeReports.Value), SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsDefaultReportFlag, DataSourceUpdateMode.OnPropertyChanged, true);
                BindingService.Set(tgActiveMemberType, nameof(tgActiveMemberType.Value), SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsActiveStatusType, DataSourceUpdateMode.OnPropertyChanged, true);
                BindingService.Set(tgIsDefault, nameof(tgIsDefault.Value), SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsDefault, DataSourceUpdateMode.OnPropertyChanged, true);
                BindingService.Set(tgIsHidden, nameof(tgIsHidden.Value), SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsHidden, DataSourceUpdateMode.OnPropertyChanged, true);

                // Visibility and value are bound separately for both expiration spin controls, so
                // the hidden one still holds its record value.
                BindingService.Set(scExpireAge, nameof(scExpireAge.Visible), SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsExpireAgeVisible, DataSourceUpdateMode.OnPropertyChanged, true);
                BindingService.Set(scExpireAge, nameof(scExpireAge.NullableValue), SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.ExpireAge, DataSourceUpdateMode.OnPropertyChanged, true);
                BindingService.Set(scExpireDays, nameof(scExpireDays.Visible), SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsExpireDaysVisible, DataSourceUpdateMode.OnPropertyChanged, true);
                BindingService.Set(scExpireDays, nameof(scExpireDays.NullableValue), SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.ExpireDays, DataSourceUpdateMode.OnPropertyChanged, true);

                BindingService.Set(scAttendanceLimit, nameof(scAttendanceLimit.NullableValue), SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.AttendanceLimit, DataSourceUpdateMode.OnPropertyChanged, true);

                // One-way: the record drives Enabled and the control never writes it back. Grace
                // period and next status are editable only when the record has expiration
                // behavior.
                BindingService.SetOneWay(scGracePeriod, nameof(scGracePeriod.Enabled), SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsHasExpirationBehavior);
                BindingService.Set(scGracePeriod, nameof(scGracePeriod.Value), SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.NextStatusDelay, DataSourceUpdateMode.OnPropertyChanged, true);

                BindingService.Set(emYearlyDues, nameof(emYearlyDues.Text), SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.YearlyDues, DataSourceUpdateMode.OnPropertyChanged, true);
                // The custom prorate amount can be edited only when IsProrateDues is true.
                BindingService.SetOneWay(emCustomAmount, nameof(emCustomAmount.Enabled), SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsProrateDues);
                BindingService.Set(emCustomAmount, nameof(emCustomAmount.Text), SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.CustomProrateAmount, DataSourceUpdateMode.OnPropertyChanged, true);

                BindingService.SetOneWay(ddNextStatus, nameof(ddNextStatus.Enabled), SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsHasExpirationBehavior);
                // nameof yields the text "DisplayValueProperty", so the dropdown shows that
                // property of each list item. It is set before DataSource is bound.
                ddNextStatus.DisplayMember = nameof(StatusCodeListDto.DisplayValueProperty);
                // Both the list and the selection bind to the view model, yet they are rebound
                // here along with the record fields.
                BindingService.Set(ddNextStatus, nameof(ddNextStatus.DataSource), SourceVm, () => SourceVm.NextStatusList, DataSourceUpdateMode.OnPropertyChanged, true);
                BindingService.Set(ddNextStatus, nameof(ddNextStatus.SelectedValue), SourceVm, () => SourceVm.SelectedNextStatus, DataSourceUpdateMode.OnPropertyChanged, true);

                BindingService.SetOneWay(_saveCloseButtons.SaveButton, nameof(_saveCloseButtons.SaveButton.Enabled), SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsDirty);
            }
        }

        #endregion

        #region register events

        #endregion

        #region initialize
        /// <summary>
        /// Expects exactly the argument types passed to CheckArgs, one ISaveCloseButtonControl. On
        /// a mismatch it returns an error before any field is assigned.
        /// </summary>
        protected override IResult InitializeStart(object[] args)
        {
            if (!CheckArgs(args, new Type[] { typeof(ISaveCloseButtonControl) }))
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            _saveCloseButtons = (ISaveCloseButtonControl)args[0];

            SourceVm = new StatusChildViewModel(VmSvcPkg);
            // If view model initialization fails, that result is returned before the event
            // subscription and control setup, so the control stays unwired.
            var result = SourceVm.Initialize(this);
            if (result.IsError)
            {
                return result;
            }

            // Subscribed only after a successful initialize, so the rebinding handler never runs
            // against a half-built view model.
            SourceVm.OnRecordToEditChanged += SourceVm_OnRecordToEditChanged;

            SetFieldLimits();
            SetupButtons();
            SetupToolTips();

            return result;
        }

        /// <summary>
        /// Runs once. These bindings target the view model, so they survive record switches. The
        /// whole control is enabled only while IsEditMode is true.
        /// </summary>
        protected override IResult InitializeDataBindings()
        {
            BindingService.SetOneWay(this, nameof(this.Enabled), SourceVm, () => SourceVm.IsEditMode);

            ddAssociations.DisplayMember = nameof(RelationshipRuleDto.DisplayValueProperty);
            BindingService.Set(ddAssociations, nameof(ddAssociations.DataSource), SourceVm, () => SourceVm.RelationshipRuleList, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(ddAssociations, nameof(ddAssociations.SelectedValue), SourceVm, () => SourceVm.SelectedRelationshipRule, DataSourceUpdateMode.OnPropertyChanged, true);

            ddProrateType.DisplayMember = nameof(DuesProrateTypeDto.DisplayValueProperty);
            BindingService.Set(ddProrateType, nameof(ddProrateType.DataSource), SourceVm, () => SourceVm.ProrateTypeList, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(ddProrateType, nameof(ddProrateType.SelectedValue), SourceVm, () => SourceVm.SelectedProrateType, DataSourceUpdateMode.OnPropertyChanged, true);

            ddExpirationRule.DisplayMember = nameof(StatusExpirationRuleListDto.DisplayValueProperty);
            BindingService.Set(ddExpirationRule, nameof(ddExpirationRule.DataSource), SourceVm, () => SourceVm.StatusExpirationRuleList, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(ddExpirationRule, nameof(ddExpirationRule.SelectedValue), SourceVm, () => SourceVm.SelectedStatusExpirationRule, DataSourceUpdateMode.OnPropertyChanged, true);

            // The caption beside the expire-days field comes from the view model's
            // ExpireOnExtraText rather than the designer's fixed "Days".
            BindingService.SetOneWay(lblExpireExt, nameof(lblExpireExt.Text), SourceVm, () => SourceVm.ExpireOnExtraText);

            return new Ok();
        }

        /// <summary>
        /// Appends six rules to the caller's list. Each test returns false to flag its
        /// TargetControl with the ErrorMessage.
        /// </summary>
        protected override IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            var rule = new ValidationRule()
            {
                TargetControl = tbStatusName,
                ErrorMessage = $"Please enter a value.",
                ValidationTest = new Func<bool>(() =>
                {
                    // IsNullOrEmpty lets whitespace-only text pass; only an empty or null name
                    // fails.
                    if (string.IsNullOrEmpty(tbStatusName.Text))
                    {
                        return false;
                    }
                    else return true;
                })
            };
            rules.Add(rule);

            rule = new ValidationRule()
            {
                TargetControl = tbDisplayCode,
                ErrorMessage = $"Please enter a value.",
                ValidationTest = new Func<bool>(() =>
                {
                    if (string.IsNullOrEmpty(tbDisplayCode.Text))
                    {
                        return false;
                    }
                    else return true;
                })
            };
            rules.Add(rule);

            rule = new ValidationRule()
            {
                TargetControl = emYearlyDues,
                ErrorMessage = $"Please enter a value greater than 0.",
                ValidationTest = new Func<bool>(() =>
                {
                    // Dues are required only when prorating. For example, IsProrateDues true with
                    // YearlyDues 0 fails, while YearlyDues 0 without prorating passes. Only
                    // exactly zero fails. RecordToEdit must be non-null when this runs.
                    if(SourceVm.RecordToEdit.IsProrateDues 
                        && SourceVm.RecordToEdit.YearlyDues == 0M)
                    {
                        return false;
                    }
                    else return true;
                })
            };
            rules.Add(rule);

            rule = new ValidationRule()
            {
                TargetControl = ddNextStatus,
                ErrorMessage = $"Please select a value.",
                ValidationTest = new Func<bool>(() =>
                {
                    if (SourceVm.RecordToEdit.IsHasExpirationBehavior)
                    {
                        // When SelectedNextStatus is null, the null-conditional comparison yields
                        // false, so only the SelectedItem check decides. A selected entry whose
                        // DataValueProperty is 0 counts as no selection.
                        if (ddNextStatus.SelectedItem == null || SourceVm?.SelectedNextStatus?.DataValueProperty == 0)
                        {
                            return false;
                        }
                    }

                    return true;
                })
            };
            rules.Add(rule);

            rule = new ValidationRule()
            {
                TargetControl = scExpireAge,
                ErrorMessage = $"Please enter a value.",
                ValidationTest = new Func<bool>(() =>
                {
                    // A hidden spin control is skipped, so only the visible expiration input is
                    // required. A null NullableValue means the field was left empty, which the
                    // designer allows through EnableNullValueInput.
                    if (scExpireAge.Visible)
                    {
                        if (scExpireAge.NullableValue == null)
                        {
                            return false;
                        }
                    }

                    return true;
                })
            };
            rules.Add(rule);

            rule = new ValidationRule()
            {
                TargetControl = scExpireDays,
                ErrorMessage = $"Please enter a value.",
                ValidationTest = new Func<bool>(() =>
                {
                    if (scExpireDays.Visible)
                    {
                        if (scExpireDays.NullableValue == null)
                        {
                            return false;
                        }
                    }

                    return true;
                })
            };
            rules.Add(rule);

            return new Ok();
        }
        #endregion

        public override IListMaintChildViewModelBase GetSourceViewModel()
        {
            // Returns null if called before InitializeStart has run.
            return SourceVm;
        }

        #region private

        private void SetupButtons()
        {
            // Keeps the cancel button's text in step with the view model's edit mode each time the
            // child record enters or leaves edit mode.
            SourceVm.OnChildRecordEditModeChanged += new EventHandler<ListMaintEditModeChangedEventArgs>((object sender, ListMaintEditModeChangedEventArgs args) =>
            {
                _saveCloseButtons.SetListMaintCancelText(args.IsEditMode);
            });
        }

        private void SetupToolTips()
        {
            // Set in code, so these texts replace the null tooltips assigned in
            // InitializeComponent.
            tgIncludeMailings.ToolTipText = "Indicates the setting for the Include in Mailings flag on the member record when this status is assigned.";
            tgIncludeReports.ToolTipText = "Indicates the setting for the Include on Reports flag on the member record when this status is assigned.";
            scGracePeriod.ToolTipText = "The number of days to wait after the expiration date before initiating a change to the Next Status.";
            scExpireAge.ToolTipText = "The age that triggers a change to the Next Status.";
            scExpireDays.ToolTipText = "The number of days after the start date that triggers a change to the Next Status";

            tgIsHidden.ToolTipText = "Indicates the status should no longer be available to select on member records. Existing records will still use it, but it will be \"retired\" and unavailable for other records.";
        }

        /// <summary>
        /// Runs after InitializeComponent and replaces its designer ranges. Attendance drops from
        /// 0–9999 to 0–999. Grace period narrows from -9999–9999 to 0–9999; the designer minimum
        /// uses a set sign bit in the decimal flags, which makes it negative. Age becomes 1–120,
        /// and days widen from 1–9999 to 1–99999.
        /// </summary>
        private void SetFieldLimits()
        {
            scAttendanceLimit.SetMinMax(0, 999);
            scGracePeriod.SetMinMax(0, 9999);
            scExpireAge.SetMinMax(1, 120);
            scExpireDays.SetMinMax(1, 99999);
        }

        #endregion

    }
}
