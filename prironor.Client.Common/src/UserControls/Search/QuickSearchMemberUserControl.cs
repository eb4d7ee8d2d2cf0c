/*
 * Runs a member quick search and hands the chosen members back to the host screen. InitializeStart
 * needs a QuickSelectTypeEnum and a host-owned MtButton. From the type it picks single- or
 * multi-select mode, builds the grid columns and view model, and wires the buttons.
 * InitializeDataBindings uses the SourceVm created there to bind the fields, dropdowns, append
 * toggle and result grid to the view model. The host starts searches through ParentEnterKeyPress
 * or the Search button and reads the selection back with GetResult.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using prironor.Client.Common.ViewModels.Search;
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Shared;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.Members;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Extensions;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Notifications;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Client.Common.UserControls.Search
{
    public partial class QuickSearchMemberUserControl : MtUserControlBase
    {
        /// <summary>
        /// Set from args[0] in InitializeStart and passed on to the view model.
        /// </summary>
        private QuickSelectTypeEnum _quickSelectType;
        /// <summary>
        /// True for Member and MemberMultiSelect, false for MemberForSelect. It sets grid
        /// multi-select, the append toggle's visibility and binding, and which branch GetResult
        /// takes.
        /// </summary>
        private bool _allowMultiSelect;
        /// <summary>
        /// Host-owned button from args[1]; this control only drives its Enabled state.
        /// </summary>
        private MtButton _useSelectedButton;

        public QuickSearchMemberUserControl()
        {
            InitializeComponent();
        }

        #region Main Interface
        /// <summary> The view model </summary>
        private QuickSearchMemberViewModel<MemberQuickSearchResultDto> SourceVm { get; set; }
        #endregion

        #region Base Interface
        /// <summary>
        /// Intializes this control 
        /// </summary>
        /// <returns>Success</returns>
        protected override IResult InitializeStart(params object[] args)
        {
            // Args must be exactly a QuickSelectTypeEnum then an MtButton; on this error return no
            // field or view model is set.
            if (!CheckArgs(args, typeof(QuickSelectTypeEnum), typeof(MtButton)))
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            _quickSelectType  = (QuickSelectTypeEnum)args[0];
            _useSelectedButton = (MtButton)args[1];


            // Any other enum value returns an error before the grid columns or view model are
            // created.
            switch (_quickSelectType)
            {
                case QuickSelectTypeEnum.Member:
                case QuickSelectTypeEnum.MemberMultiSelect:
                    _allowMultiSelect = true;
                    break;

                case QuickSelectTypeEnum.MemberForSelect:
                    _allowMultiSelect = false;
                    break;

                default:
                    return new AppErrorInvalidArg(Name, "Unsupported Quick Search type.");
            }

            // Columns come from the DTO type because the designer turns AutoGenerateColumns off.
            gvMain.CreateColumns<MemberQuickSearchResultDto>();

            SourceVm = new QuickSearchMemberViewModel<MemberQuickSearchResultDto>(VmSvcPkg, _quickSelectType);

            gvMain.AllowColumnResize = true;
            gvMain.EnableSorting     = true;
            gvMain.MultiSelect       = _allowMultiSelect;

            // In single-select mode the Append label and toggle are hidden.
            ToggleAppendOption(_allowMultiSelect);

            // On failure this returns before the no-data handler and the button clicks are
            // attached.
            var initResult = SourceVm.Initialize(this);
            if (initResult.IsError)
            {
                return initResult;
            }

            SourceVm.OnNoDataFound += SourceVm_OnNoDataFound;

            SetupButtons();
            return new Ok();
        }

        /// <summary>
        /// Static, so it uses only the shared Messenger to show the notice.
        /// </summary>
        private static void SourceVm_OnNoDataFound(object sender, System.EventArgs e)
        {
            Messenger.Default.Send(new NotificationOkMessage("No records found matching search criteria."));
        }

        private void ToggleAppendOption(bool allowMultiSelect)
        {
            lblAppend.Visible = allowMultiSelect;
            tgAppend.Visible  = allowMultiSelect;
        }

        /// <summary>
        /// Initializes the data bindings for this control 
        /// </summary>
        /// <returns>Success</returns>
        protected override IResult InitializeDataBindings()
        {
            BindingService.Set(tbFirstName, "Text", SourceVm, () => SourceVm.FirstName, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(tbLastName, "Text", SourceVm, () => SourceVm.LastName, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(tbCompanyName, "Text", SourceVm, () => SourceVm.CompanyName, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(tbPostalCode, "Text", SourceVm, () => SourceVm.PostalCode, DataSourceUpdateMode.OnPropertyChanged, true);

            // The toggle is bound only when it is visible, in multi-select mode.
            if (_allowMultiSelect)
            {
                BindingService.Set(tgAppend, "Value", SourceVm, () => SourceVm.IsAppendResults, DataSourceUpdateMode.OnPropertyChanged, true);
            }

            BindingService.Set(gvMain, "DataSource", SourceVm, () => SourceVm.RecordList, DataSourceUpdateMode.OnPropertyChanged, true);

            // Each selection change pushes the grid's selected rows into the view model; GetResult
            // later reads the selection from the view model, not from the grid.
            gvMain.SelectionChanged += (b, e) =>
            {
                SourceVm.ListSelectionChanged(gvMain.SelectedRows);
            };

            BindingService.Set(ddCity, "DataSource", SourceVm, () => SourceVm.CityList, DataSourceUpdateMode.OnPropertyChanged, true);
            // Items show the text of their DisplayValueProperty; the State and County dropdowns
            // below follow the same pattern.
            ddCity.DisplayMember = "DisplayValueProperty";
            BindingService.Set(ddCity, "SelectedValue", SourceVm, () => SourceVm.SelectedCity, DataSourceUpdateMode.OnPropertyChanged, true);

            BindingService.Set(ddState, "DataSource", SourceVm, () => SourceVm.StateList, DataSourceUpdateMode.OnPropertyChanged, true);
            ddState.DisplayMember = "DisplayValueProperty";
            BindingService.Set(ddState, "SelectedValue", SourceVm, () => SourceVm.SelectedState, DataSourceUpdateMode.OnPropertyChanged, true);

            BindingService.Set(ddCounty, "DataSource", SourceVm, () => SourceVm.CountyList, DataSourceUpdateMode.OnPropertyChanged, true);
            ddCounty.DisplayMember = "DisplayValueProperty";
            BindingService.Set(ddCounty, "SelectedValue", SourceVm, () => SourceVm.SelectedCounty, DataSourceUpdateMode.OnPropertyChanged, true);

            // Both buttons are enabled only while at least one grid row is selected.
            BindingService.Set(_useSelectedButton, "Enabled", gvMain, () => gvMain.IsOneOrMoreRowsSelected, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(btnRemove, "Enabled", gvMain, () => gvMain.IsOneOrMoreRowsSelected, DataSourceUpdateMode.OnPropertyChanged, true);

            return new Ok();
        }

        /// <summary>
        /// Fills the caller's DTO: ResultList in multi-select mode, Result otherwise; the other
        /// property is left as it was.
        /// </summary>
        public void GetResult(ViewDataQuickSelectDto viewData)
        {
            if (_allowMultiSelect)
            {
                List<IQuickSearchResultDto> resultList = GetSelectedRecords();
                viewData.ResultList = resultList;
            }
            else
            {
                IQuickSearchResultDto result = GetSelectedRecord();
                viewData.Result = result;
            }
        }

        /// <summary>
        /// Gives the host an Enter-key path to the same search the Search button runs.
        /// </summary>
        public void ParentEnterKeyPress()
        {
            SourceVm.Search();
        }

        private List<IQuickSearchResultDto> GetSelectedRecords()
        {
            var selectedRecords = SourceVm.SelectedRecords;
            // A null selection becomes an empty list, so GetResult never writes a null ResultList.
            if (selectedRecords == null)
            {
                selectedRecords = new List<MemberQuickSearchResultDto>();
            }

            // Copies the rows into an interface-typed list; for example, two selected DTOs give a
            // two-item list.
            return new List<IQuickSearchResultDto>(selectedRecords);
        }

        private IQuickSearchResultDto GetSelectedRecord()
        {
            return SourceVm.SelectedRecord;
        }

        /// <summary>
        /// Called once, at the end of a successful InitializeStart, so each handler is attached
        /// once; each handler only forwards to the view model.
        /// </summary>
        private void SetupButtons()
        {
            btnRemove.Click += (b, e) =>
                               {
                                   SourceVm.RemoveSelected();
                               };

            btnSearch.Click += (b, e) =>
                               {
                                   SourceVm.Search();
                               };

            btnReset.Click += (b, e) =>
                              {
                                  SourceVm.Reset();
                              };
        }
        #endregion
    }
}
