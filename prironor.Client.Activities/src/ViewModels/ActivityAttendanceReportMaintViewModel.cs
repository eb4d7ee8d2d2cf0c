using System;
using System.ComponentModel;
using System.Linq;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Activities;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Reports;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.Client.Activities.ViewModels
{
    /// <summary>
    /// Edits one automatic report of an activity: which activity report runs, and whether at
    /// check-in, check-out or both. Reports already chosen for the activity are left out of the
    /// list, except the one being edited.
    /// </summary>
    public class ActivityAttendanceReportMaintViewModel : MtViewModelBase
    {
        private readonly BindingList<ActivityAttendanceReportDto> _reportList;
        private BindingList<ReportDto> _reportsList;
        private ReportDto _selectedReport;

        public ActivityAttendanceReportMaintViewModel(VmServicePkg svcPkg, ActivityAttendanceReportDto recordToEdit, BindingList<ActivityAttendanceReportDto> reportList) : base(svcPkg)
        {
            RecordToEdit = recordToEdit;
            _reportList = reportList;
        }

        public ActivityAttendanceReportDto RecordToEdit { get; }

        public BindingList<ReportDto> ReportsList
        {
            get => _reportsList;
            set => SetValue(ref _reportsList, value);
        }

        /// <summary>
        /// The chosen report; a change is written to the record being edited.
        /// </summary>
        public ReportDto SelectedReport
        {
            get => _selectedReport;
            set
            {
                if (!SetValue(ref _selectedReport, value) || value == null)
                    return;

                RecordToEdit.ReportId = value.ReportId;
                RecordToEdit.ReportName = value.ReportName;
            }
        }

        protected override IResult OnInitialize(object[] args)
        {
            try
            {
                var reports = DataSvc.GetCollection<ReportDto>()
                    .Where(p => p.WorkspaceTypeId == (int)WorkspaceTypeEnum.ActivityList || p.WorkspaceTypeId == (int)WorkspaceTypeEnum.ActivityReports)
                    .Where(p => p.ReportId == RecordToEdit.ReportId || _reportList == null || !_reportList.Any(r => r != RecordToEdit && r.ReportId == p.ReportId))
                    .ToList();
                ReportsList = new BindingList<ReportDto>(reports);
            }
            catch (Exception ex)
            {
                return new DbError(ex);
            }

            _selectedReport = ReportsList.FirstOrDefault(p => p.ReportId == RecordToEdit.ReportId);
            return new Ok();
        }
    }
}
