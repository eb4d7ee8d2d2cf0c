/*
 * Shows five report lists on tabs, each bound to a list on a LoadReportViewModel, and passes the
 * selection of the shown tab's grid to that view model. InitializeStart must run before
 * InitializeDataBindings, since it stores the view data and button bar and creates SourceVm, which
 * the bindings use. The view model enables the save button through a one-way binding and can ask
 * for a tab through OnTabChangeRequested. Double-clicking a row presses the save button. On a
 * successful save the shown tab is written back into the shared view data.
 */
using prironor.Client.Reports.ViewModels;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.Reports;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Extensions;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;
using prironor.Shared.UserControls;
using System;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace prironor.Client.Reports.UserControls
{
    public partial class LoadReportUserControl : MtUserControlBase
    {
        /// <summary>
        /// Given by the caller; its save button is enabled through binding and is also clicked when
        /// a grid row is double-clicked.
        /// </summary>
        private SaveCloseUserControl _buttonBar;
        private LoadReportViewModel SourceVm { get; set; }
        /// <summary>
        /// Shared with the caller: CancelChanges clears its SelectedRecord and a successful
        /// SaveChanges sets its ActiveReportListTab.
        /// </summary>
        private ViewDataOpenReportDto _viewData;

        public LoadReportUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Expects args as [ViewDataOpenReportDto, SaveCloseUserControl]; with any other types it
        /// returns AppErrorInvalidArg before any field is set. Otherwise it returns the result of
        /// SourceVm.Initialize.
        /// </summary>
        protected override IResult InitializeStart(object[] args)
        {
            if (!CheckArgs(args, new Type[] { typeof(ViewDataOpenReportDto), typeof(SaveCloseUserControl) }))
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            _viewData = (ViewDataOpenReportDto)args[0];
            _buttonBar = (SaveCloseUserControl)args[1];
            SourceVm = new LoadReportViewModel(VmSvcPkg, _viewData);
            // Subscribed before SourceVm.Initialize is called, so a tab request made during that
            // call is acted on.
            SourceVm.OnTabChangeRequested += SourceVm_OnTabChangeRequested;

            SetupGrid(gvMember);
            SetupGrid(gvGroup);
            SetupGrid(gvActivity);
            SetupGrid(gvGeneral);
            SetupGrid(gvFavorites);

            // Attached after every grid is set up, so a page change always finds a grid with
            // columns and handlers.
            stripView.SelectedPageChanged += StripView_SelectedPageChanged;
            
            return SourceVm.Initialize(this);
        }

        protected override IResult InitializeDataBindings()
        {
            BindingService.Set(gvMember, "DataSource", SourceVm, () => SourceVm.MemberReportsList, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(gvGroup, "DataSource", SourceVm, () => SourceVm.GroupReportsList, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(gvActivity, "DataSource", SourceVm, () => SourceVm.ActivityReportsList, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(gvGeneral, "DataSource", SourceVm, () => SourceVm.GeneralReportsList, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(gvFavorites, "DataSource", SourceVm, () => SourceVm.FavoritesList, DataSourceUpdateMode.OnPropertyChanged, true);

            // One-way: the view model drives Enabled, and the button never writes back to
            // IsSaveEnabled.
            BindingService.SetOneWay(_buttonBar.SaveButton, "Enabled", SourceVm, () => SourceVm.IsSaveEnabled);

            return new Ok();
        }

        public void SetFavorite()
        {
            SourceVm.SetFavorite();
        }

        /// <summary>
        /// Only the chosen record is cleared; ActiveReportListTab is left as it was.
        /// </summary>
        public override void CancelChanges()
        {
            _viewData.SelectedRecord = null;
        }

        /// <summary>
        /// The active tab is recorded only when the view model accepts the save; on false the view
        /// data's tab stays unchanged.
        /// </summary>
        public override bool SaveChanges()
        {
            if (SourceVm.SaveChanges())
            {
                _viewData.ActiveReportListTab = GetActiveTab();
                return true;
            }
            return false;
        }




        /// <summary>
        /// Called once per grid from InitializeStart, so each handler below is attached exactly
        /// once.
        /// </summary>
        private void SetupGrid(MtGrid grid)
        {
            grid.MultiSelect = true;
            grid.CreateColumns<ReportDto>();

            // set events
            // Only the shown tab's grid gives the choice: a grid on a hidden tab also selects its
            // first row as it binds, and changes its selection as its list changes.
            grid.SelectionChanged += (e, p) => { if (GetGridForPage(stripView.SelectedPage) == grid) SourceVm.ListSelectionChanged(grid.SelectedRows); };

            // Double-clicking a row acts as a press of the save button, so it goes through the
            // same path as saving by hand.
            grid.CellDoubleClick += (e, p) =>
            {
                _buttonBar.btnSave.PerformClick();
            };

            // for the favorites grid, hide the MyFavorite column
            if (grid == gvFavorites)
            {
                // If no column is named MyFavorite, nothing is hidden.
                var column = grid.Columns.FirstOrDefault(p => p.Name == "MyFavorite");
                if (column != null)
                {
                    column.IsVisible = false;
                }
            }
        }



        /// <summary>
        /// When nothing is selected, the first row is picked so the view model gets a choice as the
        /// tab opens. The selection is passed on even when the grid is empty; then SelectedRows has
        /// no rows.
        /// </summary>
        private void StripView_SelectedPageChanged(object sender, EventArgs e)
        {
            var grid = GetGridForPage(stripView.SelectedPage);
            
            // select a row if none are currently selected
            if (grid.IsNoRowSelected && grid.Rows.Count > 0)
            {
                grid.Rows[0].IsSelected = true;
            }

            SourceVm.ListSelectionChanged(grid.SelectedRows);
        }

        /// <summary>
        /// Returns null for a page that is not one of the five, so the SelectionChanged test in
        /// SetupGrid then matches no grid.
        /// </summary>
        private MtGrid GetGridForPage(RadPageViewPage page)
        {
            if (page == pgMemberReports)
            {
                return gvMember;
            }
            else if (page == pgGroupReports)
            {
                return gvGroup;
            }
            else if (page == pgActivityReports)
            {
                return gvActivity;
            }
            else if (page == pgGeneralReports)
            {
                return gvGeneral;
            }
            else if (page == pgFavorites)
            {
                return gvFavorites;
            }
            return null;
        }

        private void SourceVm_OnTabChangeRequested(object sender, ReportListTabEnum tab)
        {
            // Values without a case, such as None, leave the shown page unchanged.
            switch (tab)
            {
                case ReportListTabEnum.Member:
                    stripView.SelectedPage = pgMemberReports;
                    break;
                case ReportListTabEnum.Group:
                    stripView.SelectedPage = pgGroupReports;
                    break;
                case ReportListTabEnum.Activity:
                    stripView.SelectedPage = pgActivityReports;
                    break;
                case ReportListTabEnum.General:
                    stripView.SelectedPage = pgGeneralReports;
                    break;
                case ReportListTabEnum.Favorites:
                    stripView.SelectedPage = pgFavorites;
                    break;
            }
        }

        /// <summary>
        /// The reverse of the mapping in SourceVm_OnTabChangeRequested; it gives None when the
        /// selected page matches none of the five.
        /// </summary>
        private ReportListTabEnum GetActiveTab()
        {
            if (stripView.SelectedPage == pgMemberReports)
            {
                return ReportListTabEnum.Member;
            }
            else if (stripView.SelectedPage == pgGroupReports)
            {
                return ReportListTabEnum.Group;
            }
            else if (stripView.SelectedPage == pgActivityReports)
            {
                return ReportListTabEnum.Activity;
            }
            else if (stripView.SelectedPage == pgGeneralReports)
            {
                return ReportListTabEnum.General;
            }
            else if (stripView.SelectedPage == pgFavorites)
            {
                return ReportListTabEnum.Favorites;
            }
            return ReportListTabEnum.None;
        }
    }
}
