/*
 * Carries one row of an activity's list of attendance reports between the stored procedures and
 * the screens. Rows are read as a list for one activity through the get-multiple procedure, which
 * takes the pvActivity_Id parameter. They are written back one at a time through the modify
 * procedure. Every setter routes through DtoBase.SetValue, and Browsable(false) hides the ids so
 * that only the report name and the three indicators appear as headed columns.
 */
using System;
using System.ComponentModel;
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Activities
{
    /// <summary>
    /// A report printed for an activity's attendance: on check-in, on check-out, or both.
    /// </summary>
    [StoredProcedureGetMultiple("sp_ACT_GetAttendanceReports", "pvActivity_Id")]
    [StoredProcedureUpdate("sp_ACT_ModifyAttendanceReport")]
    public class ActivityAttendanceReportDto : DtoBase
    {
        private int _attendanceReportId;
        /// <summary>
        /// The id column is the key (IsKey); ActivityId and ReportId beside it tie the row to one
        /// activity and one report.
        /// </summary>
        [DbColumn("id", IsKey = true)]
        [Browsable(false)]
        public int AttendanceReportId
        {
            get => _attendanceReportId;
            set => SetValue(ref _attendanceReportId, value, nameof(AttendanceReportId));
        }

        private int _activityId;
        [DbColumn("act_id")]
        [Browsable(false)]
        public int ActivityId
        {
            get => _activityId;
            set => SetValue(ref _activityId, value, nameof(ActivityId));
        }

        private int _reportId;
        [DbColumn("report_id")]
        [Browsable(false)]
        public int ReportId
        {
            get => _reportId;
            set => SetValue(ref _reportId, value, nameof(ReportId));
        }

        private string _reportName;
        /// <summary>
        /// Unlike ReportId, this column is marked IgnoreOnUpdate. The name shown under the Report
        /// heading is read with the row, and ReportId is the value that identifies the report.
        /// </summary>
        [DbColumn("report_name", IgnoreOnUpdate = true)]
        [DisplayName("Report")]
        public string ReportName
        {
            get => _reportName;
            set => SetValue(ref _reportName, value, nameof(ReportName));
        }

        private bool _isPrintOnCheckIn;
        /// <summary>
        /// The three indicator columns are declared with DbType string while the properties are
        /// bool, so each flag is a string-typed column and true or false here. Check-in and
        /// check-out are independent: both true means the report prints on both.
        /// </summary>
        [DbColumn("print_checkin_ind", DbType = typeof(string))]
        [DisplayName("Check-In")]
        public bool IsPrintOnCheckIn
        {
            get => _isPrintOnCheckIn;
            set => SetValue(ref _isPrintOnCheckIn, value, nameof(IsPrintOnCheckIn));
        }

        private bool _isPrintOnCheckOut;
        [DbColumn("print_checkout_ind", DbType = typeof(string))]
        [DisplayName("Check-Out")]
        public bool IsPrintOnCheckOut
        {
            get => _isPrintOnCheckOut;
            set => SetValue(ref _isPrintOnCheckOut, value, nameof(IsPrintOnCheckOut));
        }

        private bool _isActive;
        [DbColumn("active_ind", DbType = typeof(string))]
        [DisplayName("Active")]
        public bool IsActive
        {
            get => _isActive;
            set => SetValue(ref _isActive, value, nameof(IsActive));
        }
    }
}
