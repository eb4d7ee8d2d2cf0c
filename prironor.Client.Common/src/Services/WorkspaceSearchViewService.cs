/*
 * Coordinates the basic and advanced search controls of a workspace search view, showing one at a
 * time. The advanced control is passed in. The basic control comes from a factory and is placed at
 * the advanced control's position in the parent, so visibility decides which one appears.
 * Initialize must run before the other members, because it sets SearchBasicUserControl and
 * CurrentSearchUserControl, which searching, loading, saving and resetting all use. Button bar
 * clicks are routed to LoadQuery, SaveQuery, ResetQuery and RunSearch. The last loaded query is
 * kept and passed back to the load dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using prironor.Client.Common.UserControls.AdvCriteria;
using prironor.Client.Common.UserControls.Search;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Queries;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Helpers;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Results;
using prironor.Enum;
using prironor.Mef;

namespace prironor.Client.Common.Services
{
    public class WorkspaceSearchViewService : MtServiceBase, IWorkspaceSearchViewService
    {
        #region private fields

        private readonly WorkspaceSearchButtonBar _buttonBar;
        private readonly IBasicSearchUserControlFactory _ucFactory;
        /// <summary>
        /// Derived from ViewData.WorkspaceTypeId at construction and passed to the load-query
        /// dialog.
        /// </summary>
        private readonly WorkspaceTypeEnum _workspaceType;

        /// <summary>
        /// Query last chosen in the load dialog, null until one is chosen; SaveQuery does not
        /// change it.
        /// </summary>
        private SavedQueryDto _currentQuery;
        /// <summary>
        /// Optional gate: when set and it returns false, RunSearch does nothing.
        /// </summary>
        private Func<bool> _preSearchFunc;

        #endregion
        #region constructor

        public WorkspaceSearchViewService(
            ViewDataOpenSearchDto viewData,
            IWorkspaceSearchUserControl advancedSearchControl,
            WorkspaceSearchButtonBar searchButtonBar)
        {
            ViewSvc = MefService.GetExportedValue<IViewService>();
            ViewData = viewData;
            SearchAdvancedUserControl = advancedSearchControl;
            _buttonBar = searchButtonBar;
            _workspaceType = EnumHelper.GetEnumById<WorkspaceTypeEnum>(ViewData.WorkspaceTypeId);
            _ucFactory = MefService.GetExportedValue<IBasicSearchUserControlFactory>();
        }

        #endregion
        #region private properties

        private ViewDataOpenSearchDto ViewData { get; }

        #endregion
        #region public properties

        public IWorkspaceSearchUserControl SearchBasicUserControl { get; private set; }
        public IWorkspaceSearchUserControl SearchAdvancedUserControl { get; }
        private IWorkspaceSearchUserControl CurrentSearchUserControl { get; set; }
        private IViewService ViewSvc { get; }

        #endregion
        #region events

        public event EventHandler<QuerySearchTypeEnum> OnSearchTypeChanged;
        public event EventHandler<string> OnQueryNameChanged;
        public event EventHandler<ListMaintEditModeChangedEventArgs> OnAdvancedSearchEditModeChanged;

        #endregion
        #region interface implementation

        public IResult Initialize(Control searchControlParent)
        {
            // this will get set by the basic search user control factory
            // it retrieves the user's last used basic search criteria
            var lastCriteria = _ucFactory.GetLastCriteria(ViewData);

            // If the basic setup fails, the advanced control is never initialized and nothing is
            // added to the parent.
            var result = SetupBasicUserControl();

            if (result.IsError)
                return result;

            result = SetupAdvancedUserControl();

            if (result.IsError)
                return result;

            // Needs SearchBasicUserControl, so it must follow SetupBasicUserControl.
            PositionBasicSearchControl(searchControlParent);

            switch (lastCriteria)
            {
                case 1:
                    SetSearchType(QuerySearchTypeEnum.Basic);
                    break;
                case 2:
                    SetSearchType(QuerySearchTypeEnum.Advanced);
                    break;
                default:
                    SetSearchType(QuerySearchTypeEnum.Basic);
                    break;
            }

            // Runs last and hands the bar the _preSearchFunc held at this moment; a later
            // SetPreSearchFunc reaches RunSearch but not the bar.
            SetupButtonBar();

            return new Ok();
        }

        public void SetPreSearchFunc(Func<bool> preSearchFunc)
        {
            _preSearchFunc = preSearchFunc;
        }

        /// <summary>
        /// Visibility is swapped only when the requested control is not already current, but
        /// OnSearchTypeChanged is raised on every call, even when nothing changed.
        /// </summary>
        public void SetSearchType(QuerySearchTypeEnum desiredSearchType)
        {
            if (desiredSearchType == QuerySearchTypeEnum.Basic &&
                CurrentSearchUserControl != SearchBasicUserControl)
            {
                SearchBasicUserControl.Show();
                SearchAdvancedUserControl.Hide();
                CurrentSearchUserControl = SearchBasicUserControl;
            }
            else if (desiredSearchType == QuerySearchTypeEnum.Advanced &&
                     CurrentSearchUserControl != SearchAdvancedUserControl)
            {
                SearchBasicUserControl.Hide();
                SearchAdvancedUserControl.Show();
                CurrentSearchUserControl = SearchAdvancedUserControl;
            }

            OnSearchTypeChanged?.Invoke(this, desiredSearchType);
        }

        public void RunSearch(bool isAutoClose)
        {
            if (_preSearchFunc != null)
            {
                if (!_preSearchFunc())
                    return;
            }

            // Requires Initialize to have set CurrentSearchUserControl.
            CurrentSearchUserControl.Search(isAutoClose);
        }

        public void LoadQuery()
        {
            var viewData = new ViewDataLoadQueryDto(_currentQuery, _workspaceType);

            // The dialog stores the choice in viewData.SelectedQuery; on cancel or no selection,
            // the current query and controls stay as they were.
            if (ViewSvc.OpenDialogWithParm("LoadQueryView", viewData, Form.ActiveForm) != DialogResult.OK)
                return;

            var selectedQuery = viewData.SelectedQuery;

            if (selectedQuery == null)
                return;

            _currentQuery = selectedQuery;

            // depending on the query, we need to switch tabs if not already there
            if (selectedQuery.QueryTypeId == (int) QuerySearchTypeEnum.Basic)
                SetSearchType(QuerySearchTypeEnum.Basic);
            else
                SetSearchType(QuerySearchTypeEnum.Advanced);

            // Clears the newly current control before the selected query's criteria are loaded
            // into it.
            ResetQuery();
            CurrentSearchUserControl.LoadQuery(selectedQuery);
            OnQueryNameChanged?.Invoke(this, selectedQuery.QueryName);
        }

        public void SaveQuery()
        {
            var queryName = CurrentSearchUserControl.SaveQuery();
            OnQueryNameChanged?.Invoke(this, queryName);
        }

        public void ResetQuery()
        {
            CurrentSearchUserControl.ResetQuery();
        }

        /// <summary>
        /// Returns null for any other search type, and also when the control is not a Control.
        /// </summary>
        public Control GetSearchUserControl(QuerySearchTypeEnum searchType)
        {
            if (searchType == QuerySearchTypeEnum.Basic)
                return SearchBasicUserControl as Control;

            if (searchType == QuerySearchTypeEnum.Advanced)
                return SearchAdvancedUserControl as Control;

            return null;
        }

        #endregion
        #region private implementation

        /// <summary>
        /// Factory exceptions become an AppError, while errors from the control's own Initialize
        /// are returned unchanged; the property is set only after both succeed.
        /// </summary>
        private IResult SetupBasicUserControl()
        {
            IWorkspaceSearchUserControl newBasicSearch;

            try
            {
                newBasicSearch = _ucFactory.GetSearchUserControl(ViewData);
            }
            catch (Exception ex)
            {
                return new AppError("Unable to load basic search", ex);
            }

            var result = newBasicSearch.Initialize(ViewData);

            if (result.IsError)
                return result;

            SearchBasicUserControl = newBasicSearch;

            return new Ok();
        }

        private void PositionBasicSearchControl(Control searchControlParent)
        {
            // The advanced control's top-left corner is reused, so both controls sit in the same
            // spot. The cast throws if the control is not a Control.
            var uc = (Control)SearchAdvancedUserControl;
            SearchBasicUserControl.Location = new Point(uc.Left, uc.Top);
            searchControlParent.Controls.Add((Control)SearchBasicUserControl);
        }

        private IResult SetupAdvancedUserControl()
        {
            var result = SearchAdvancedUserControl.Initialize(ViewData);

            if (result.IsError)
                return result;

            var search = SearchAdvancedUserControl as EditAdvCriteriaUserControl;

            // Only an EditAdvCriteriaUserControl forwards edit-mode changes, and it re-raises them
            // with this service as sender.
            if (search != null)
                search.OnAdvCriteriaEditModeChanged += (sender, e) => OnAdvancedSearchEditModeChanged?.Invoke(this, e);

            return new Ok();
        }

        private void SetupButtonBar()
        {
            _buttonBar.Initialize(_ucFactory, _preSearchFunc);

            _buttonBar.OnLoadClicked -= (b, e) => LoadQuery();
            _buttonBar.OnLoadClicked += (b, e) => LoadQuery();

            _buttonBar.OnSaveClicked -= (b, e) => SaveQuery();;
            _buttonBar.OnSaveClicked += (b, e) => SaveQuery();;

            _buttonBar.OnClearClicked -= (b, e) => ResetQuery();
            _buttonBar.OnClearClicked += (b, e) => ResetQuery();

            // The auto-close checkbox is read at click time, not when the handler is attached.
            _buttonBar.OnSearchClicked -= (b, e) => RunSearch(_buttonBar.cbxAutoClose.IsChecked);
            _buttonBar.OnSearchClicked += (b, e) => RunSearch(_buttonBar.cbxAutoClose.IsChecked);
        }

        #endregion
    }
}
