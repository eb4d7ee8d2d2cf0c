/*
 * Holds the three print switches of the activity detail report, postings, attendance and
 * absentees, as a settings object that implements IReportSettingsMaintDto. Each switch starts
 * false, keeps its value in a private field, is written only through DtoBase.SetValue and carries
 * DirtyCheck. Unlike the report DTOs, the class maps no database column or stored procedure.
 */
using prironor.Shared.Attributes;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;

namespace prironor.Shared.DTOs.Reports.Settings
{
    /// <summary>
    /// Settings of the activity detail report: which sections print.
    /// </summary>
    public class ActivityDetailMaintDto : DtoBase, IReportSettingsMaintDto
    {
        #region Properties

        private bool _showPostings;
        [DirtyCheck]
        public bool ShowPostings
        {
            get => _showPostings;
            set => SetValue(ref _showPostings, value);
        }

        private bool _showAttendance;
        [DirtyCheck]
        public bool ShowAttendance
        {
            get => _showAttendance;
            set => SetValue(ref _showAttendance, value);
        }

        private bool _showAbsentees;
        [DirtyCheck]
        public bool ShowAbsentees
        {
            get => _showAbsentees;
            set => SetValue(ref _showAbsentees, value);
        }

        #endregion Properties
    }
}
