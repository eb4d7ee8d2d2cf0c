/*
 * A preference editor for how a default end date is derived: an option dropdown plus either a
 * day/month pair or a month-count spinner, which share one position. InitializeStart takes a
 * PreferenceDto, builds the view model from it and disables the fields when the preference's
 * security check has not passed. InitializeDataBindings then ties every control to view-model
 * properties, and two visibility flags decide which inputs show. Validation checks day and month
 * only while they are visible, and SaveChanges runs control validation before handing off to the
 * view model.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using prironor.Client.Common.ViewModels.Preferences;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Services;

#endregion

namespace prironor.Client.Common.UserControls.Preferences
{
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class PreferenceDefaultEndDateUserControl : MtUserControlBase
    {
        /// <summary>
        /// The preference received as args[0]; the view model is built from it and its security
        /// flag is read afterwards.
        /// </summary>
        private PreferenceDto _currentPrefSettings;

        public PreferenceDefaultEndDateUserControl()
        {
            this.InitializeComponent();
            this.SetTransparentBackground();

            // Replaces the designer's placeholder "Notice" text.
            this.lblNotice.Text = "If the desired month/day has already passed, the date will be moved to the following year.";

            // We pick between the days list and the month count control.  We use the same spot.
            this.scMonthCount.Location = this.ddDay.Location;
        }

        #region Local Properties

        /// <summary>
        /// Set only in InitializeStart; every later override dereferences it, so they assume
        /// initialization has already succeeded.
        /// </summary>
        private PreferenceDefaultEndDateViewModel SourceVm { get; set; }

        #endregion

        protected override IResult InitializeStart(object[] args)
        {
            // On a mismatch nothing else is set up, and SourceVm stays null.
            if (!this.CheckArgs(args, typeof (PreferenceDto)))
                return new AppErrorInvalidArg(this.GetType().Name, "Invalid parameter.");

            this._currentPrefSettings = (PreferenceDto) args[0];

            this.SourceVm = new PreferenceDefaultEndDateViewModel(this.VmSvcPkg, this._currentPrefSettings);

            // A view-model error is returned before the security check, so the panel is left
            // enabled in that case.
            var result = this.SourceVm.Initialize(this);

            if (result.IsError)
                return result;

            if (!this._currentPrefSettings.IsSecurityCheckPassed)
            {
                // Disabling the panel locks all four inputs at once; lblNotice sits outside the
                // panel and is unaffected.
                this.pnlFields.Enabled = false;
            }

            return new Ok();
        }

        protected override IResult InitializeDataBindings()
        {
            // Clearing existing bindings first means a repeated call starts from none rather than
            // adding a second binding to the same property.
            BindingService.Remove(this.ddOption);
            BindingService.Remove(this.ddDay);
            BindingService.Remove(this.ddMonth);
            BindingService.Remove(this.lblNotice);
            BindingService.Remove(this.scMonthCount);

            // DataSource is bound before SelectedValue so the selection has items to match
            // against; DisplayMember picks the text shown for each item.
            BindingService.Set(this.ddOption, "DataSource", this.SourceVm, () => this.SourceVm.OptionList, DataSourceUpdateMode.OnPropertyChanged, true);
            this.ddOption.DisplayMember = "DisplayValueProperty";
            BindingService.Set(this.ddOption, "SelectedValue", this.SourceVm, () => this.SourceVm.SelectedOption, DataSourceUpdateMode.OnPropertyChanged, true);

            BindingService.Set(this.ddMonth, "DataSource", this.SourceVm, () => this.SourceVm.MonthList, DataSourceUpdateMode.OnPropertyChanged, true);
            this.ddMonth.DisplayMember = "DisplayValueProperty";
            BindingService.Set(this.ddMonth, "SelectedValue", this.SourceVm, () => this.SourceVm.SelectedMonth, DataSourceUpdateMode.OnPropertyChanged, true);

            BindingService.Set(this.ddDay, "DataSource", this.SourceVm, () => this.SourceVm.DayList, DataSourceUpdateMode.OnPropertyChanged, true);
            this.ddDay.DisplayMember = "DisplayValueProperty";
            BindingService.Set(this.ddDay, "SelectedValue", this.SourceVm, () => this.SourceVm.SelectedDay, DataSourceUpdateMode.OnPropertyChanged, true);
            // ddDay, ddMonth and lblNotice follow IsDayMonthChoiceVisible while the spinner
            // follows IsMonthCountVisible, so these two flags decide which of the overlapping
            // controls appears.
            BindingService.Set(this.ddDay, "Visible", this.SourceVm, () => this.SourceVm.IsDayMonthChoiceVisible, DataSourceUpdateMode.OnPropertyChanged, true);

            BindingService.Set(this.ddMonth, "Visible", this.SourceVm, () => this.SourceVm.IsDayMonthChoiceVisible, DataSourceUpdateMode.OnPropertyChanged, true);

            BindingService.Set(this.lblNotice, "Visible", this.SourceVm, () => this.SourceVm.IsDayMonthChoiceVisible, DataSourceUpdateMode.OnPropertyChanged, true);

            // The spinner's Maximum is 999, set in the designer.
            BindingService.Set(this.scMonthCount, "Value", this.SourceVm, () => this.SourceVm.IncrementMonths, DataSourceUpdateMode.OnPropertyChanged, true);

            BindingService.Set(this.scMonthCount, "Visible", this.SourceVm, () => this.SourceVm.IsMonthCountVisible, DataSourceUpdateMode.OnPropertyChanged, true);

            return new Ok();
        }

        protected override IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            // Month
            var rule = new ValidationRule
            {
                TargetControl = this.ddMonth,
                ErrorMessage = "Please select a value.",
                ValidationTest = () =>
                {
                    // A hidden control always passes, so an option that uses the month count saves
                    // without any day or month.
                    if (this.SourceVm.IsDayMonthChoiceVisible && this.ddMonth.SelectedItem == null)
                        return false;

                    return true;
                }
            };
            rules.Add(rule);

            // Day
            rule = new ValidationRule
            {
                TargetControl = this.ddDay,
                ErrorMessage = "Please select a value.",
                ValidationTest = () =>
                {
                    if (this.SourceVm.IsDayMonthChoiceVisible && this.ddDay.SelectedItem == null)
                        return false;

                    return true;
                }
            };
            rules.Add(rule);

            // Day&Month
            rule = new ValidationRule
            {
                TargetControl = this.ddDay,
                ErrorMessage = "The day is not valid for the selected month.",
                ValidationTest = () =>
                {
                    if (this.SourceVm.IsDayMonthChoiceVisible && this.ddDay.SelectedItem != null && this.ddMonth.SelectedItem != null)
                    {
                        // Reads the view model's selections, while the null checks above are made
                        // on the combo boxes.
                        string month = this.SourceVm.SelectedMonth.MonthNumberMM;
                        string day = this.SourceVm.SelectedDay.DayNumberDD;
                        DateTime date;

                        // Year 2000 is a leap year, so month "02" with day "29" parses and passes,
                        // while "02" with "30" builds "2000-02-30", fails to parse and fails the
                        // rule.
                        if (!DateTime.TryParse("2000-"+month+"-"+day, out date))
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
        /// A failed ValidateChildren stops the save before the view model is touched.
        /// </summary>
        public override bool SaveChanges()
        {
            // Validate our local controls
            if (!this.ValidateChildren())
                return false;

            return this.SourceVm.SaveChanges();
        }

        public override void CancelChanges()
        {
            // Reverting is left entirely to the view model.
            this.SourceVm.CancelChanges();
        }

        #region DEBUG ONLY - System Related Properties

        protected override IDto GetDebugPropertyDto()
        {
            // The debug view shows the view model's UserPreference rather than the DTO passed in.
            return this.SourceVm.UserPreference;
        }

        #endregion
    }
}
