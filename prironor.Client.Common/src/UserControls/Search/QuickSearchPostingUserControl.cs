/*
 * Hosts a posting quick search: date range, include and posting-type criteria are bound to a
 * QuickSearchPostingViewModel, whose RecordList fills the grid. InitializeStart takes the host's
 * "use selected" button, creates the view model and wires the buttons. InitializeDataBindings
 * reads SourceVm and _useSelectedButton, so it works only after InitializeStart has set them. Grid
 * selection is pushed to the view model, and the host then reads the chosen records through
 * GetResult.
 */
using prironor.Client.Common.ViewModels.Search;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Notifications;
using prironor.Shared.Results;
using prironor.Shared.Services;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace prironor.Client.Common.UserControls.Search
{
    public partial class QuickSearchPostingUserControl : MtUserControlBase
    {
        /// <summary>
        /// Supplied by the host in args; its Enabled state follows grid selection once bindings are
        /// set.
        /// </summary>
        private MtButton _useSelectedButton;
        /// <summary>
        /// Always true here, so the append toggle is shown, the grid multiselects and GetResult
        /// fills ResultList rather than Result.
        /// </summary>
        private readonly bool _allowMultiSelect = true;
        public QuickSearchPostingUserControl()
        {
            InitializeComponent();
        }


        private QuickSearchPostingViewModel<PostingQuickSearchResultDto> SourceVm { get; set; }

        protected override IResult InitializeStart(object[] args)
        {
            // Returns an error result before any field is set when the args do not pass the check
            // for a single MtButton.
            if (!CheckArgs(args, new[] { typeof(MtButton) }))
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");

            _useSelectedButton = (MtButton)args[0];
            // The designer turns AutoGenerateColumns off, so the grid's columns must be built from
            // the result DTO type before RecordList is bound.
            gvMain.CreateColumns<PostingQuickSearchResultDto>();

            SourceVm = new QuickSearchPostingViewModel<PostingQuickSearchResultDto>(VmSvcPkg);
            gvMain.AllowColumnResize = true;
            gvMain.EnableSorting = true;
            gvMain.MultiSelect = _allowMultiSelect;
            ToggleAppendOption(_allowMultiSelect);
            // On a failed view model init the error is returned before the no-data handler and
            // button clicks are attached.
            var result = SourceVm.Initialize(this);
            if (result.IsError) return result;
            SourceVm.OnNoDataFound += SourceVm_OnNoDataFound;

            SetupButtons();

            return new Ok();
        }


        #region Handlers

        /// <summary>
        /// Static because it only sends a notification and touches no instance state.
        /// </summary>
        private static void SourceVm_OnNoDataFound(object sender, EventArgs e)
        {
            Messenger.Default.Send(new NotificationOkMessage("No records found matching search criteria."));
        }

        #endregion

        private void ToggleAppendOption(bool allowMultiSelect)
        {
            lblAppend.Visible = allowMultiSelect;
            tgAppend.Visible = allowMultiSelect;
        }

        protected override IResult InitializeDataBindings()
        {
            // Search criteria
            BindingService.Set(dtFromDate, "NullableValue", SourceVm, () => SourceVm.FromDate, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(dtToDate, "NullableValue", SourceVm, () => SourceVm.ToDate, DataSourceUpdateMode.OnPropertyChanged, true);
            // Binds the toggle only in multiselect mode, matching the visibility set by
            // ToggleAppendOption.
            if (_allowMultiSelect)
            {
                BindingService.Set(tgAppend, "Value", SourceVm, () => SourceVm.IsAppendResults, DataSourceUpdateMode.OnPropertyChanged, true);
            }



            BindingService.Set(gvMain, "DataSource", SourceVm, () => SourceVm.RecordList, DataSourceUpdateMode.OnPropertyChanged, true);
            // Each selection change sends the grid's selected rows to the view model, which keeps
            // SelectedRecords and SelectedRecord in step with the grid.
            gvMain.SelectionChanged += (b, e) =>
           {
                SourceVm.ListSelectionChanged(gvMain.SelectedRows);
           };

            BindingService.Set(ddInclude, "DataSource", SourceVm, () => SourceVm.AvailabilityTypeList, DataSourceUpdateMode.OnPropertyChanged, true);
            // Shows each item's DisplayValueProperty in the dropdown while SelectedValue is bound
            // separately to the view model.
            ddInclude.DisplayMember = nameof(PostingAvailabilityTypeListDto.DisplayValueProperty);
            BindingService.Set(ddInclude, "SelectedValue", SourceVm, () => SourceVm.SelectedAvailabilityType, DataSourceUpdateMode.OnPropertyChanged, true);

            BindingService.Set(ddDebitCredit, "DataSource", SourceVm, () => SourceVm.DebitCreditList, DataSourceUpdateMode.OnPropertyChanged, true);
            ddDebitCredit.DisplayMember = nameof(DebitCreditOptionDto.DisplayValueProperty);
            BindingService.Set(ddDebitCredit, "SelectedValue", SourceVm, () => SourceVm.SelectedDebitCredit, DataSourceUpdateMode.OnPropertyChanged, true);

            // Result list
            BindingService.Set(_useSelectedButton, "Enabled", gvMain, () => gvMain.IsOneOrMoreRowsSelected, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(btnRemove, "Enabled", gvMain, () => gvMain.IsOneOrMoreRowsSelected, DataSourceUpdateMode.OnPropertyChanged, true);


            return new Ok();
        }

        /// <summary>
        /// Fills the caller's DTO instead of returning a value, using the field that matches the
        /// selection mode.
        /// </summary>
        public void GetResult(ViewDataQuickSelectDto viewData)
        {
            if(_allowMultiSelect)
            {
                viewData.ResultList = GetSelectedRecords();
            }
            else
            {
                viewData.Result = GetSelectedRecord();
            }
        }

        /// <summary>
        /// Lets the Enter key in the parent run the same search as the Search button.
        /// </summary>
        public void ParentEnterKeyPress()
        {
            SourceVm.Search();
        }

        private List<IQuickSearchResultDto> GetSelectedRecords()
        {
            // A null selection becomes an empty list, and the copy is typed as the interface so it
            // fits ResultList.
            var list = SourceVm.SelectedRecords ?? new List<PostingQuickSearchResultDto>();
            return new List<IQuickSearchResultDto>(list);
        }
        private IQuickSearchResultDto GetSelectedRecord()
        {
            return SourceVm.SelectedRecord;
        }

        /// <summary>
        /// Each button only forwards to the view model, which does the search, reset and removal.
        /// </summary>
        private void SetupButtons()
        {
            btnRemove.Click += (b, e) => { SourceVm.RemoveSelected(); };
            btnSearch.Click += (b, e) => { SourceVm.Search(); };
            btnReset.Click += (b, e) => { SourceVm.Reset(); };
        }
    }
}
