/*
 * Lets the user pick a default start date option and, when the view model allows it, a month and
 * day for it. InitializeStart takes the PreferenceDto and builds the view model.
 * InitializeDataBindings ties the three combo boxes and the notice label to that view model, and
 * InitializeValidation adds rules that ValidateChildren runs from SaveChanges. The bindings, the
 * rules, saving and cancelling all read SourceVm, so InitializeStart must succeed before any of
 * them is used.
 */
using prironor.Client.Common.ViewModels.Preferences;
using prironor.Mef;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using prironor.Shared.Services;


namespace prironor.Client.Common.UserControls.Preferences
{
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class PreferenceDefaultStartDateUserControl : MtUserControlBase
    {
        /// <summary>
        /// Set from args[0] in InitializeStart, passed to the view model, and checked for
        /// IsSecurityCheckPassed.
        /// </summary>
        private prironor.Shared.DTOs.Picklists.PreferenceDto _currentPrefSettings;

        public PreferenceDefaultStartDateUserControl()
        {
            InitializeComponent();

            SetTransparentBackground();

            // Replaces the designer placeholder text, but the label only shows while the day/month
            // choice is visible (see the Visible bindings).
            lblNotice.Text = "The date will be set for the current year, even if the date has already passed.";
        }

        #region PROPERTIES 

        /// <summary>
        /// Null until InitializeStart builds it, so a failed InitializeStart leaves bindings,
        /// validation, save and cancel with nothing to work on.
        /// </summary>
        private PreferenceDefaultStartDateViewModel SourceVm { get; set; }

        #endregion PROPERTIES

        

        #region INITIALIZE


        /// <summary>
        /// Called by MtUserControlBase.DoInitialize().
        /// </summary>
        /// <param name="args">SHOULD CONTAIN ONE ITEM: [0] = Current Pref Settings (i.e., a PreferenceDto) </param>
        protected override IResult InitializeStart(object[] args)
        {
            // A wrong argument count or type is reported as an error result instead of an
            // exception, so the caller sees it as an IResult.
            if (!CheckArgs(args, new[] { typeof(PreferenceDto) }))
            { return new AppErrorInvalidArg(GetType().Name, "Invalid parameter."); }


            _currentPrefSettings = (PreferenceDto)args[0];


            SourceVm = new PreferenceDefaultStartDateViewModel(VmSvcPkg, _currentPrefSettings);

            // On error the view model's result is returned as is, and the security check below is
            // skipped.
            var r = SourceVm.Initialize(this);
            if (r.IsError) return r;


            // A failed security check disables the whole panel, so all three combo boxes become
            // read-only together while still showing the loaded values.
            if (!_currentPrefSettings.IsSecurityCheckPassed) pnlFields.Enabled = false;

            return new Ok();
        }




        /// <summary>
        /// Data bindings are set here...any before this will not work.
        /// </summary>
        protected override IResult InitializeDataBindings()
        {

            //--- removing the binding is required for any dataitems that utilize a "DataSource" property
            BindingService.Remove(ddOption);
            BindingService.Remove(ddDay);
            BindingService.Remove(ddMonth);
            BindingService.Remove(lblNotice);



            //---
            //--- DD SOURCE VM pick lists                                     
            //---
            BindingService.Set<BindingList<DefaultStartDateTypeDto>>(ddOption, "DataSource", SourceVm, () => SourceVm.OptionList, DataSourceUpdateMode.OnPropertyChanged);

            // DisplayMember is set after the DataSource binding. SelectedValue is bound to a whole
            // DTO, not to a key field.
            ddOption.DisplayMember = "DisplayValueProperty";
            BindingService.Set<DefaultStartDateTypeDto>(ddOption, "SelectedValue", SourceVm, () => SourceVm.SelectedOption, DataSourceUpdateMode.OnPropertyChanged);


            BindingService.Set<BindingList<MonthListDto>>(ddMonth, "DataSource", SourceVm, () => SourceVm.MonthList, DataSourceUpdateMode.OnPropertyChanged);
            ddMonth.DisplayMember = "DisplayValueProperty";
            BindingService.Set<MonthListDto>(ddMonth, "SelectedValue", SourceVm, () => SourceVm.SelectedMonth, DataSourceUpdateMode.OnPropertyChanged);


            BindingService.Set<BindingList<DayListDto>>(ddDay, "DataSource", SourceVm, () => SourceVm.DayList, DataSourceUpdateMode.OnPropertyChanged);
            ddDay.DisplayMember = "DisplayValueProperty";
            BindingService.Set<DayListDto>(ddDay, "SelectedValue", SourceVm, () => SourceVm.SelectedDay, DataSourceUpdateMode.OnPropertyChanged);




            //---
            //--- VISIBILITY dependencies
            //---

            BindingService.Set<bool>(ddDay, "Visible", SourceVm, () => SourceVm.IsDayMonthChoiceVisible, DataSourceUpdateMode.OnPropertyChanged);
            // Day, month and notice all follow the same flag, so they appear and disappear
            // together.
            BindingService.Set<bool>(ddMonth, "Visible", SourceVm, () => SourceVm.IsDayMonthChoiceVisible, DataSourceUpdateMode.OnPropertyChanged);
            BindingService.Set<bool>(lblNotice, "Visible", SourceVm, () => SourceVm.IsDayMonthChoiceVisible, DataSourceUpdateMode.OnPropertyChanged);


            return new Ok();
        }



        protected override IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            var rule = new ValidationRule
            {
                TargetControl = ddMonth,
                ErrorMessage = "Please select a value.",
                ValidationTest = () =>
                {
                    var isValid = true;


                    // The rule only fails while the choice is visible, so an empty, hidden month
                    // box passes.
                    if (SourceVm.IsDayMonthChoiceVisible
                        && ddMonth.SelectedItem == null)   //( vm.SelectedMonth == null ... doesnt work, this seems to encapsulate the SelectItem in the ddl.  So saying ==null is not right
                        return false;


                    return isValid;
                }

            };
            rules.Add(rule);



            rule = new ValidationRule
            {
                TargetControl = ddDay,
                ErrorMessage = "Please select a value.",
                ValidationTest = () =>
                {
                    var isValid = true;



                    if (SourceVm.IsDayMonthChoiceVisible
                        && ddDay.SelectedItem == null)   //( vm.SelectedMonth == null ... doesnt work, this seems to encapsulate the SelectItem in the ddl.  So saying ==null is not right
                        return false;


                    return isValid;
                }
            };
            rules.Add(rule);




            // Checks that the day and month form a real calendar date. It only runs when both
            // boxes have a selection, so it never repeats the "select a value" errors above.
            rule = new ValidationRule
            {
                TargetControl = ddDay,
                ErrorMessage = "The day is not valid for the selected month.",
                ValidationTest = () =>
                {
                    if (SourceVm.IsDayMonthChoiceVisible
                        && ddDay.SelectedItem != null
                        && ddMonth.SelectedItem != null)   //( vm.SelectedMonth == null ... doesnt work, this seems to encapsulate the SelectItem in the ddl.  So saying ==null is not right
                    {
                        // The view model selections are read only after both combo boxes are known
                        // to have an item.
                        var monthStr = SourceVm.SelectedMonth.MonthNumberMM;
                        var dayStr = SourceVm.SelectedDay.DayNumberDD;
                        // Year 2000 is a leap year, so 02 with 29 gives "2000-02-29", which parses
                        // and passes. 02 with 30 or 04 with 31 fails to parse, and the rule
                        // returns false.
                        var valueCheck = $"2000-{monthStr}-{dayStr}";

                        DateTime defaultDate;
                        if (!DateTime.TryParse(valueCheck, out defaultDate))
                            return false;
                    }
                    return true;
                }
            };
            rules.Add(rule);




            return new Ok();
        }


        #endregion INITIALIZE



        #region METHODS

        public override bool SaveChanges()
        {
            // ValidateChildren runs the rules added in InitializeValidation. If any rule fails,
            // the view model is not asked to save and false is returned.
            if (!ValidateChildren())
            { return false; }

            //---
            //--- VM save updated "UserPreference" with "SelectedValue(s)" and updates the DB.
            //---
            return SourceVm.SaveChanges();
        }

        public override void CancelChanges()
        {
            // Cancelling is left entirely to the view model. The control itself keeps no copy of
            // the original values.
            SourceVm.CancelChanges();
        }


        protected override IDto GetDebugPropertyDto()
        {
            // The debug view shows the view model's working preference, not the
            // _currentPrefSettings that was passed in.
            return SourceVm.UserPreference;
        }


        #endregion METHODS

        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose, not when called from
            // a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
