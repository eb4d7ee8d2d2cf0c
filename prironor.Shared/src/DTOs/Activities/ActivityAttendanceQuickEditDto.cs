/*
 * Holds one attendance record's values for a quick-edit form, together with a flag for each value
 * saying whether it may be changed. Every property except the two name texts writes through
 * DtoBase.SetValue. The five editable values carry DirtyCheck, while the five Is…Editable flags
 * and the names do not.
 */
using System;
using System.ComponentModel.DataAnnotations;
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Activities
{
    public class ActivityAttendanceQuickEditDto : DtoBase
    {
        #region Backing Fields

        /// <summary>
        /// Status and role ids start at -1 instead of the int default of 0, so a new object reads
        /// -1 for both until a value is assigned.
        /// </summary>
        private int _attendanceStatusId = -1;

        private int _attendanceRoleId = -1;

        private bool _isStatusEditable;

        private bool _isRoleEditable;

        private bool _isStartDateEditable;

        private bool _isEndDateEditable;

        private bool _isCommentsEditable;

        private DateTime? _attendanceStartDate;

        private DateTime? _attendanceEndDate;

        private string _attendanceComments;       

        #endregion

        #region Public Properties

        public bool IsStatusEditable
        {
            get => _isStatusEditable;
            set => SetValue(ref _isStatusEditable, value);
        }

        public bool IsRoleEditable
        {
            get => _isRoleEditable;
            set => SetValue(ref _isRoleEditable, value);
        }

        public bool IsStartDateEditable
        {
            get => _isStartDateEditable;
            set => SetValue(ref _isStartDateEditable, value);
        }

        public bool IsEndDateEditable
        {
            get => _isEndDateEditable;
            set => SetValue(ref _isEndDateEditable, value);
        }

        public bool IsCommentsEditable
        {
            get => _isCommentsEditable;
            set => SetValue(ref _isCommentsEditable, value);
        }

        [DirtyCheck]
        public int AttendanceStatusId
        {
            get => _attendanceStatusId;
            set => SetValue(ref _attendanceStatusId, value);
        }

        [DirtyCheck]
        public int AttendanceRoleId
        {
            get => _attendanceRoleId;
            set => SetValue(ref _attendanceRoleId, value);
        }

        /// <summary>
        /// The two name texts are plain auto-properties: they skip SetValue and carry no
        /// DirtyCheck, so changing them goes through none of that handling.
        /// </summary>
        public string AttendanceRoleName { get; set; }

        public string AttendanceStatusName { get; set; }

        [DirtyCheck]
        public DateTime? AttendanceStartDate
        {
            get => _attendanceStartDate;
            set => SetValue(ref _attendanceStartDate, value);
        }

        [DirtyCheck]
        public DateTime? AttendanceEndDate
        {
            get => _attendanceEndDate;
            set => SetValue(ref _attendanceEndDate, value);
        }

        /// <summary>
        /// MaxLength(250) is a DataAnnotations rule that validators read; the setter itself stores
        /// a longer string unchanged.
        /// </summary>
        [DirtyCheck]
        [MaxLength(250)]
        public string AttendanceComments
        {
            get => _attendanceComments;
            set => SetValue(ref _attendanceComments, value);
        }

        #endregion
    }
}
