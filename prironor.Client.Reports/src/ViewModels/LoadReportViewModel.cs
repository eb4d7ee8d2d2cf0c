namespace prironor.Client.Reports.ViewModels
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using prironor.DataAccess.DataCommands;
    using prironor.Enum;
    using prironor.Shared.Base;
    using prironor.Shared.DTOs.General;
    using prironor.Shared.DTOs.Reports;
    using prironor.Shared.DTOs.ViewData;
    using prironor.Shared.Interfaces.Exceptions;
    using prironor.Shared.Results;
    using Telerik.WinControls.UI;

    #endregion

    /// <summary>
    /// Lets the user choose a report from the list in the view data. The list is split over the
    /// member, group, activity and general tabs by the report's workspace type, and the user's
    /// favourites are listed again on their own tab. The choice goes back in SelectedRecord.
    /// </summary>
    public class LoadReportViewModel : MtPickListViewModelBase<ReportDto>
    {
        #region Fields

        private readonly ViewDataOpenReportDto _viewData;

        private BindingList<ReportDto> _memberReportsList;
        private BindingList<ReportDto> _groupReportsList;
        private BindingList<ReportDto> _activityReportsList;
        private BindingList<ReportDto> _generalReportsList;
        private BindingList<ReportDto> _favoritesList;

        #endregion

        #region Constructors

        public LoadReportViewModel(VmServicePkg svcPkg, ViewDataOpenReportDto viewData) : base(svcPkg)
        {
            _viewData = viewData;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Raised at the end of initialization with the tab that was active when a report was
        /// last chosen, so the view can open on it.
        /// </summary>
        public event EventHandler<ReportListTabEnum> OnTabChangeRequested;

        public BindingList<ReportDto> MemberReportsList
        {
            get => _memberReportsList;
            set => SetValue(ref _memberReportsList, value);
        }

        public BindingList<ReportDto> GroupReportsList
        {
            get => _groupReportsList;
            set => SetValue(ref _groupReportsList, value);
        }

        public BindingList<ReportDto> ActivityReportsList
        {
            get => _activityReportsList;
            set => SetValue(ref _activityReportsList, value);
        }

        public BindingList<ReportDto> GeneralReportsList
        {
            get => _generalReportsList;
            set => SetValue(ref _generalReportsList, value);
        }

        public BindingList<ReportDto> FavoritesList
        {
            get => _favoritesList;
            set => SetValue(ref _favoritesList, value);
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Uses the list handed over in the view data; when the caller sent none, the reports are
        /// read from the database. Each tab lists its reports by name.
        /// </summary>
        protected override IResult OnInitialize(object[] args)
        {
            try
            {
                RecordList = _viewData.RecordList ?? DataSvc.GetCollection<ReportDto>();
            }
            catch (Exception ex)
            {
                return new DbError(ex);
            }

            var sorted = RecordList.OrderBy(p => p.ReportName).ToList();
            MemberReportsList = new BindingList<ReportDto>(sorted.Where(p => GetTabForReport(p) == ReportListTabEnum.Member).ToList());
            GroupReportsList = new BindingList<ReportDto>(sorted.Where(p => GetTabForReport(p) == ReportListTabEnum.Group).ToList());
            ActivityReportsList = new BindingList<ReportDto>(sorted.Where(p => GetTabForReport(p) == ReportListTabEnum.Activity).ToList());
            GeneralReportsList = new BindingList<ReportDto>(sorted.Where(p => GetTabForReport(p) == ReportListTabEnum.General).ToList());
            FavoritesList = new BindingList<ReportDto>(sorted.Where(p => p.MyFavorite).ToList());

            // Nothing is chosen until a row of the shown tab is selected.
            SelectedRecord = null;

            OnTabChangeRequested?.Invoke(this, _viewData.ActiveReportListTab);

            return new Ok();
        }

        #endregion

        #region Public Methods

        public void ListSelectionChanged(GridViewSelectedRowsCollection selectedRows)
        {
            var selected = new List<ReportDto>();
            foreach (var row in selectedRows)
            {
                if (row.DataBoundItem is ReportDto report)
                {
                    selected.Add(report);
                }
            }

            ListSelectionChanged(selected);
        }

        /// <summary>
        /// Switches the favourite mark of each selected report for the current user, and adds it
        /// to or removes it from the favourites tab. The first failure stops the loop.
        /// </summary>
        public void SetFavorite()
        {
            if (SelectedRecords == null)
            {
                return;
            }

            foreach (var report in SelectedRecords.ToList())
            {
                var isFavorite = !report.MyFavorite;
                var result = DataSvc.Command(new SetReportFavoriteCommand(report.ReportId, isFavorite));
                if (result.IsError)
                {
                    ExceptionSvc.HandleErrorResult(result);
                    return;
                }

                report.MyFavorite = isFavorite;
                // The flag is shown, not edited, so the record is not left dirty.
                report.SetClean();

                if (isFavorite)
                {
                    if (!FavoritesList.Contains(report))
                    {
                        FavoritesList.Add(report);
                    }
                }
                else
                {
                    FavoritesList.Remove(report);
                }
            }
        }

        /// <summary>
        /// Hands the chosen report back to the caller; without a single selected report nothing is
        /// chosen and the dialog stays open.
        /// </summary>
        public bool SaveChanges()
        {
            if (SelectedRecord == null)
            {
                return false;
            }

            _viewData.SelectedRecord = SelectedRecord;
            return true;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Member, group and activity reports (list or detail workspace) have their own tabs;
        /// every other report is a general one.
        /// </summary>
        private static ReportListTabEnum GetTabForReport(ReportDto report)
        {
            switch ((WorkspaceTypeEnum)report.WorkspaceTypeId)
            {
                case WorkspaceTypeEnum.MembershipList:
                case WorkspaceTypeEnum.MemberReports:
                    return ReportListTabEnum.Member;
                case WorkspaceTypeEnum.GroupList:
                case WorkspaceTypeEnum.GroupReports:
                    return ReportListTabEnum.Group;
                case WorkspaceTypeEnum.ActivityList:
                case WorkspaceTypeEnum.ActivityReports:
                    return ReportListTabEnum.Activity;
                default:
                    return ReportListTabEnum.General;
            }
        }

        #endregion
    }
}
