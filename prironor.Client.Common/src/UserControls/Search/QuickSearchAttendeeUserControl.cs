/*
 * Code-behind for an attendee quick-search panel that hands its search fields, result grid and
 * buttons to a view model. InitializeStart checks two arguments, builds the grid columns, creates
 * the view model and wires the buttons. InitializeDataBindings relies on the view model and mode
 * set there, and binds each text box, dropdown and the grid to view model properties, with grid
 * selection flowing back to it. The selection mode, taken from the quick-select type, decides
 * whether the append toggle shows, whether the grid allows several rows, and whether GetResult
 * fills ResultList or Result. The host passes in its own use-selected button, whose Enabled state
 * is bound to the grid selection here.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Windows.Forms;
using prironor.Client.Common.ViewModels.Search;
using prironor.Enum;
using prironor.Mef;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.Activities;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Notifications;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Client.Common.UserControls.Search
{
    public partial class QuickSearchAttendeeUserControl : MtUserControlBase
    {

        /// <summary>
        /// Set true only for SelectMultiple and otherwise left false; InitializeDataBindings and
        /// GetResult both read it again.
        /// </summary>
        private bool _allowMultiSelect;
        /// <summary>
        /// Button supplied by the host as the second argument; this control only binds its Enabled
        /// state.
        /// </summary>
        private MtButton _useSelectedButton;

        public QuickSearchAttendeeUserControl()
        {
            InitializeComponent();
        }

        QuickSearchAttendeeViewModel<AttendeeQuickSearchResultDto> SourceVm { get; set; }

        protected override IResult InitializeStart(params object[] args)
        {
            // CheckArgs tests the arguments against these two types; on failure an error result is
            // returned before any field is assigned.
            if (!CheckArgs(args, typeof(ViewDataQuickSelectDto), typeof(MtButton)))
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");

            var viewData = (ViewDataQuickSelectDto)args[0];
            _useSelectedButton = (MtButton)args[1];
            

            gvMain.CreateColumns<AttendeeQuickSearchResultDto>();

            SourceVm = new QuickSearchAttendeeViewModel<AttendeeQuickSearchResultDto>(VmSvcPkg, viewData.QuickSelectType);

            // Only SelectMultiple turns on multi-select; every other quick-select type keeps
            // single-row selection and hides the append controls.
            if (viewData.QuickSelectType == QuickSelectTypeEnum.SelectMultiple)
                _allowMultiSelect = true;

            gvMain.AllowColumnResize = true;
            gvMain.EnableSorting = true;
            gvMain.MultiSelect = _allowMultiSelect;
            
            ToggleAppendOption(_allowMultiSelect);

            // The no-data handler and button wiring are attached only after the view model
            // initializes without error, so a failed init leaves the buttons inert.
            var result = SourceVm.Initialize(this);
            if (result.IsError) return result;

            SourceVm.OnNoDataFound += SourceVm_OnNoDataFound;

            SetupButtons();
            
            return new Ok();
        }

        /// <summary>
        /// Posts an OK notification when the view model reports that a search returned nothing.
        /// </summary>
        private static void SourceVm_OnNoDataFound(object sender, EventArgs e)
        {
            Messenger.Default.Send(new NotificationOkMessage("No records found matching search criteria."));
        }

        private void ToggleAppendOption(bool allowMultiSelect)
        {
            lblAppend.Visible = allowMultiSelect;
            tgAppend.Visible = allowMultiSelect;
        }

        protected override IResult InitializeDataBindings()
        {
            BindingService.Set(tbFirstName, "Text", SourceVm, () => SourceVm.FirstName, DataSourceUpdateMode.OnPropertyChanged);
            BindingService.Set(tbLastName, "Text", SourceVm, () => SourceVm.LastName, DataSourceUpdateMode.OnPropertyChanged);
            BindingService.Set(tbCompanyName, "Text", SourceVm, () => SourceVm.CompanyName, DataSourceUpdateMode.OnPropertyChanged);
            BindingService.Set(tbPostalCode, "Text", SourceVm, () => SourceVm.PostalCode, DataSourceUpdateMode.OnPropertyChanged);
           
            // The toggle is bound only in multi-select mode, where it is visible; otherwise
            // IsAppendResults keeps whatever value the view model holds.
            if (_allowMultiSelect)
                BindingService.Set(tgAppend, "Value", SourceVm, () => SourceVm.IsAppendResults, DataSourceUpdateMode.OnPropertyChanged);

            BindingService.Set(gvMain, "DataSource", SourceVm, () => SourceVm.RecordList, DataSourceUpdateMode.OnPropertyChanged);
            // Each grid selection change passes the current selected rows to the view model, which
            // is where SelectedRecords and SelectedRecord later come from.
            gvMain.SelectionChanged += (b,e) => SourceVm.ListSelectionChanged(gvMain.SelectedRows);
            
            BindingService.Set(ddCity, "DataSource", SourceVm, () => SourceVm.CityList, DataSourceUpdateMode.OnPropertyChanged);
            // Each dropdown shows the item's DisplayValueProperty text while its SelectedValue
            // stays bound to the matching view model property.
            ddCity.DisplayMember = nameof(CityListDto.DisplayValueProperty);
            BindingService.Set(ddCity, "SelectedValue", SourceVm, () => SourceVm.SelectedCity, DataSourceUpdateMode.OnPropertyChanged);
            
            BindingService.Set(ddState, "DataSource", SourceVm, () => SourceVm.StateList, DataSourceUpdateMode.OnPropertyChanged);
            ddState.DisplayMember = nameof(StateListDto.DisplayValueProperty);
            BindingService.Set(ddState, "SelectedValue", SourceVm, () => SourceVm.SelectedState, DataSourceUpdateMode.OnPropertyChanged);

            BindingService.Set(ddCounty, "DataSource", SourceVm, () => SourceVm.CountyList, DataSourceUpdateMode.OnPropertyChanged);
            ddCounty.DisplayMember = nameof(CountyListDto.DisplayValueProperty);
            BindingService.Set(ddCounty, "SelectedValue", SourceVm, () => SourceVm.SelectedCounty, DataSourceUpdateMode.OnPropertyChanged);

            // The host's button and Remove are enabled only while at least one grid row is
            // selected.
            BindingService.Set(_useSelectedButton, "Enabled", gvMain, () => gvMain.IsOneOrMoreRowsSelected, DataSourceUpdateMode.OnPropertyChanged);
            BindingService.Set(btnRemove, "Enabled", gvMain, () => gvMain.IsOneOrMoreRowsSelected, DataSourceUpdateMode.OnPropertyChanged);

            return new Ok();
        }

        /// <summary>
        /// Writes into the caller's object: in multi-select mode ResultList receives a list that is
        /// never null, otherwise Result receives the view model's single selected record.
        /// </summary>
        public void GetResult(ViewDataQuickSelectDto viewData)
        {
            if (_allowMultiSelect)
            {
                var selectedRecords = GetSelectedRecords();
                viewData.ResultList = selectedRecords;
            }
            else
            {
                var result = GetSelectedRecord();
                viewData.Result = result;
            }
        }

        /// <summary>
        /// Lets the host run a search when Enter is pressed in the parent.
        /// </summary>
        public void ParentEnterKeyPress()
        {
            SourceVm.Search();
        }

        private List<IQuickSearchResultDto> GetSelectedRecords()
        {
            var result = SourceVm.SelectedRecords;
            // A null selection becomes an empty list, so callers get zero items instead of null;
            // the new list also converts the elements to the interface type.
            if (result == null) result = new List<AttendeeQuickSearchResultDto>();
            return new List<IQuickSearchResultDto>(result);
        }

        private IQuickSearchResultDto GetSelectedRecord()
        {
            return SourceVm.SelectedRecord;
        }

        private void SetupButtons()
        {
            // Remove, Search and Reset call straight into the view model with no checks in this
            // control.
            btnRemove.Click += (b,e) => SourceVm.RemoveSelected();
            btnSearch.Click += (b, e) => SourceVm.Search();
            btnReset.Click += (b, e) => SourceVm.Reset();
        }

    }
}
