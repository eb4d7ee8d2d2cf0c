/*
 * Collects the choices for copying an activity: the source id, a required new name, and whether
 * attendance and postings go along. It declares no stored procedure attributes.
 */
using System;
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Activities
{
    /// <summary>
    /// What an activity copy makes: the activity copied, the new name and what is copied with it.
    /// </summary>
    public class CopyActivityDto : DtoBase
    {
        /// <summary>
        /// OldActivityId is a plain auto-property, so setting it raises no change notice, and it is
        /// not among the DirtyCheck properties.
        /// </summary>
        public int OldActivityId { get; set; }

        private string _newName;
        /// <summary>
        /// NewName is required under the label New Activity Name. Both copy flags start false.
        /// </summary>
        [DirtyCheck]
        [RequiredProperty("New Activity Name")]
        public string NewName
        {
            get => _newName;
            set => SetValue(ref _newName, value, nameof(NewName));
        }

        private bool _isCopyAttendance;
        [DirtyCheck]
        public bool IsCopyAttendance
        {
            get => _isCopyAttendance;
            set => SetValue(ref _isCopyAttendance, value, nameof(IsCopyAttendance));
        }

        private bool _isCopyPostings;
        [DirtyCheck]
        public bool IsCopyPostings
        {
            get => _isCopyPostings;
            set => SetValue(ref _isCopyPostings, value, nameof(IsCopyPostings));
        }
    }
}
