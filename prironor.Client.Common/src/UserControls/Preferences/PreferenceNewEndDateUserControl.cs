/*
 * Edits a user preference for a suggested end date. The constructor lays out the controls.
 * InitializeStart checks the argument and builds the view model. InitializeDataBindings then ties
 * each control to that view model, and save and cancel are handed straight to it. The bindings
 * read SourceVm, so they depend on InitializeStart having already assigned it.
 */
using System.Windows.Forms;
using prironor.Client.Common.ViewModels.Preferences;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Client.Common.UserControls.Preferences
{
    [System.ComponentModel.Composition.Export]
    [System.ComponentModel.Composition.PartCreationPolicy(System.ComponentModel.Composition.CreationPolicy.NonShared)] 
    public partial class PreferenceNewEndDateUserControl : MtUserControlBase
    {
        private PreferenceDto _currentPrefSettings;

        public PreferenceNewEndDateUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();

            // Moves the months panel onto the specific-date panel's spot, since the designer
            // places it at y=147, below the 147-pixel-high control. Whichever panel the view model
            // makes visible then appears in the same place.
            pnlAdvanceMonths.Location = pnlSpecificDate.Location;
        }


        //VM binding prop
        private PreferenceNewEndDateViewModel SourceVm { get; set; }

        protected override IResult InitializeStart(params object[] args)
        {
            // If the check fails, an error result is returned before any view model exists. The
            // cast below relies on args[0] being the PreferenceDto.
            if (!CheckArgs(args, typeof(PreferenceDto)))
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");

            _currentPrefSettings = (PreferenceDto)args[0];

            //init VM
            SourceVm = new PreferenceNewEndDateViewModel(VmSvcPkg, _currentPrefSettings);
            // The view model is initialized against this control. An error result is passed back
            // unchanged, which skips the security and range steps.
            var result = SourceVm.Initialize(this);

            if (result.IsError)
            {
                return result;
            }

            //security to make control disabled
            if (!_currentPrefSettings.IsSecurityCheckPassed)
            {
                // A failed security check disables only the months spinner and the debit/credit
                // picklist. The option, day, month and year controls stay enabled.
                scMonths.Enabled = false;
                ddDebitCreditType.Enabled = false;
            }

            // Narrows the designer's -9999..9999 range to 0..60. For example, 72 months cannot be
            // entered.
            scMonths.Minimum = 0;
            scMonths.Maximum = 60;

            return new Ok();
        }

        protected override IResult InitializeDataBindings()
        {
            // Each control's existing bindings are dropped before new ones are added, so running
            // this method again does not stack a second binding on the same property.
            BindingService.Remove(lblNotice);
            BindingService.Remove(pnlAdvanceMonths);
            BindingService.Remove(pnlSpecificDate);
            BindingService.Remove(scYear);
            BindingService.Remove(ddMonth);
            BindingService.Remove(ddDay);
            BindingService.Remove(ddOption);

            BindingService.Remove(lblDebitCredit);
            BindingService.Remove(scMonths);
            BindingService.Remove(ddDebitCreditType);

            // One-way bindings let the view model drive label text and visibility. Set, used for
            // the picklists and spinners below, is where the user's choice must reach the view
            // model.
            BindingService.SetOneWay(lblNotice, nameof(lblNotice.Text), SourceVm, () => SourceVm.NoticeText);
            BindingService.SetOneWay(lblDebitCredit, nameof(lblDebitCredit.Visible), SourceVm, () => SourceVm.IsDebitCreditTypeVisible);
            BindingService.SetOneWay(ddDebitCreditType, nameof(ddDebitCreditType.Visible), SourceVm, () => SourceVm.IsDebitCreditTypeVisible);
            BindingService.SetOneWay(pnlAdvanceMonths, nameof(pnlAdvanceMonths.Visible), SourceVm, () => SourceVm.IsIncrementMonthsPanelVisible);
            BindingService.SetOneWay(pnlSpecificDate, nameof(pnlSpecificDate.Visible), SourceVm, () => SourceVm.IsSpecificDatePanelVisible);
            BindingService.SetOneWay(scYear, nameof(scYear.Visible), SourceVm, () => SourceVm.IsYearVisible);

            //Option Picklist display
            ddOption.DisplayMember = nameof(SuggestEndDateTypeDto.DisplayValueProperty);
            BindingService.Set(ddOption, nameof(ddOption.DataSource), SourceVm, () => SourceVm.OptionList);
            BindingService.Set(ddOption, nameof(ddOption.SelectedValue), SourceVm, () => SourceVm.SelectedOption);

            //Month Picklist display
            ddMonth.DisplayMember = nameof(MonthListDto.DisplayValueProperty);
            BindingService.Set(ddMonth, nameof(ddMonth.DataSource), SourceVm, () => SourceVm.MonthList);
            BindingService.Set(ddMonth, nameof(ddMonth.SelectedValue), SourceVm, () => SourceVm.SelectedMonth);

            //Day Picklist display
            ddDay.DisplayMember = nameof(DayListDto.DisplayValueProperty);
            BindingService.Set(ddDay, nameof(ddDay.DataSource), SourceVm, () => SourceVm.DayList);
            BindingService.Set(ddDay, nameof(ddDay.SelectedValue), SourceVm, () => SourceVm.SelectedDay);

            BindingService.Set(scYear, nameof(scYear.Value), SourceVm, () => SourceVm.Year);
            BindingService.Set(scMonths, nameof(scMonths.Value), SourceVm, () => SourceVm.IncrementNumber);

            //DebitCreditType Picklist display
            ddDebitCreditType.DisplayMember = nameof(DebitCreditOptionDto.DisplayValueProperty);
            BindingService.Set(ddDebitCreditType, nameof(ddDebitCreditType.DataSource), SourceVm, () => SourceVm.DebitCreditOptions);
            BindingService.Set(ddDebitCreditType, nameof(ddDebitCreditType.SelectedValue), SourceVm, () => SourceVm.SelectedDebitCreditOption);

            return new Ok();
        }

        public override bool SaveChanges()
        {
            // If validation fails, false is returned and the view model is never asked to save.
            if (!ValidateChildren())
            {
                return false;
            }

            return SourceVm.SaveChanges();
        }

        public override void CancelChanges()
        {
            // Cancelling skips validation and leaves reverting entirely to the view model.
            SourceVm.CancelChanges();
        }

        protected override IDto GetDebugPropertyDto()
        {
            // The debug view shows the view model's UserPreference, not the PreferenceDto passed
            // in at start.
            return SourceVm.UserPreference;
        }
    }
}
