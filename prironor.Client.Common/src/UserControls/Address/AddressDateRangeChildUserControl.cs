/*
 * Provides the edit panel for one address date range, with combo boxes for the first and last day
 * of the year. InitializeStart stores the save/close button control passed in by the caller,
 * builds the view model and hooks its events. InitializeDataBindings reads that view model, so it
 * relies on InitializeStart having run first. Whenever the view model changes the record being
 * edited, the save button's Enabled state is bound again to that record's IsDirty flag. The panel
 * itself is enabled only while the view model is in edit mode.
 */
using System;
using prironor.Client.Common.ViewModels.Address;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;
using System.Windows.Forms;

namespace prironor.Client.Common.UserControls.Address
{
    [System.ComponentModel.Composition.Export]
    [System.ComponentModel.Composition.PartCreationPolicy(System.ComponentModel.Composition.CreationPolicy.NonShared)]
    public partial class AddressDateRangeChildUserControl : MtListMaintChildUserControl
    {
        /// <summary>
        /// Comes from the only argument to InitializeStart. Its save button is rebound on each
        /// record change, and its cancel text follows the edit mode.
        /// </summary>
        private ISaveCloseButtonControl _saveCloseButtons;

        private AddressDateRangeChildViewModel SourceVm { get; set; }

        public AddressDateRangeChildUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
        }

        /// <summary>
        /// The previous binding is removed before a new one is made, so the save button does not
        /// stay tied to a record that is no longer being edited. When RecordToEdit is null, the
        /// button is left unbound.
        /// </summary>
        protected override void SourceVm_OnRecordToEditChanged(object sender, EventArgs e)
        {
            BindingService.Remove(_saveCloseButtons.SaveButton);

            if (SourceVm.RecordToEdit != null)
            {
                BindingService.SetOneWay(_saveCloseButtons.SaveButton, "Enabled",
                    SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsDirty);
            }
        }

        /// <summary>
        /// Returns an invalid-argument error unless CheckArgs accepts args against the single type
        /// ISaveCloseButtonControl. A failing view-model result is returned before any event is
        /// hooked.
        /// </summary>
        protected override IResult InitializeStart(object[] args)
        {
            if (!CheckArgs(args, new[] { typeof(ISaveCloseButtonControl) }))
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            _saveCloseButtons = (ISaveCloseButtonControl)args[0];

            SourceVm = new AddressDateRangeChildViewModel(VmSvcPkg);

            IResult result = SourceVm.Initialize(this);

            if (result.IsError)
            {
                return result;
            }

            // Detaching before attaching stops the handler from being added twice if
            // InitializeStart runs again on this control.
            SourceVm.OnRecordToEditChanged -= SourceVm_OnRecordToEditChanged;
            SourceVm.OnRecordToEditChanged += SourceVm_OnRecordToEditChanged;

            SetupButtons();

            return result;
        }

        public override IListMaintChildViewModelBase GetSourceViewModel()
        {
            return SourceVm;
        }

        /// <summary>
        /// Each combo box gets its list as DataSource before SelectedValue is bound, and its items
        /// show their MonthDayDisplay text.
        /// </summary>
        protected override IResult InitializeDataBindings()
        {
            BindingService.Set(ddFromDay, "DataSource",
                SourceVm, () => SourceVm.FromDayOfYearList,
                DataSourceUpdateMode.OnPropertyChanged, true);

            ddFromDay.DisplayMember = "MonthDayDisplay";

            BindingService.Set(ddFromDay, "SelectedValue",
                SourceVm, () => SourceVm.SelectedFromDayOfYearDto,
                DataSourceUpdateMode.OnPropertyChanged, true);

            BindingService.Set(ddToDay, "DataSource",
                SourceVm, () => SourceVm.ToDayOfYearList,
                DataSourceUpdateMode.OnPropertyChanged, true);

            ddToDay.DisplayMember = "MonthDayDisplay";

            BindingService.Set(ddToDay, "SelectedValue",
                SourceVm, () => SourceVm.SelectedToDayOfYearDto,
                DataSourceUpdateMode.OnPropertyChanged, true);

            BindingService.SetOneWay(this, "Enabled",
                SourceVm, () => SourceVm.IsEditMode);

            return new Ok();
        }

        private void SetupButtons()
        {
            SourceVm.OnChildRecordEditModeChanged -= (sender, args) =>
                _saveCloseButtons.SetListMaintCancelText(args.IsEditMode);

            SourceVm.OnChildRecordEditModeChanged += (sender, args) =>
                _saveCloseButtons.SetListMaintCancelText(args.IsEditMode);
        }
    }
}
