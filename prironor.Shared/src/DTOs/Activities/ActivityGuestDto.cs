/*
 * Represents one guest an attendee brought to an activity. Guests are listed by the get-multiple
 * procedure for a pair of activity and attendance ids and saved through the modify procedure.
 * Name, contact fields, gender name and comments are visible grid columns. The ids, the update
 * date and the in-memory flags are hidden with Browsable(false). GuestEmail's setter also
 * announces IsGuestEmailSet, while IsDeleted and PlaceholderGuid have no database column.
 */
using System;
using System.ComponentModel;
using prironor.Shared.Attributes;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;

namespace prironor.Shared.DTOs.Activities
{
    /// <summary>
    /// A guest brought to an activity by an attendee.
    /// </summary>
    [StoredProcedureGetMultiple("sp_ACT_GetGuests", "pvActivity_Id", "pvAttendance_Id")]
    [StoredProcedureUpdate("sp_ACT_ModifyGuest")]
    public class ActivityGuestDto : DtoBase, IDtoRemote
    {
        private int _guestId;
        [DbColumn("id", IsKey = true)]
        [Browsable(false)]
        public int GuestId
        {
            get => _guestId;
            set => SetValue(ref _guestId, value, nameof(GuestId));
        }

        private int _activityId;
        [DbColumn("act_id")]
        [Browsable(false)]
        public int ActivityId
        {
            get => _activityId;
            set => SetValue(ref _activityId, value, nameof(ActivityId));
        }

        private int _guestOfAttendanceId;
        /// <summary>
        /// GuestOfAttendanceId names the attendance record the guest came with, matching the
        /// pvAttendance_Id parameter of the list procedure.
        /// </summary>
        [DbColumn("guest_of_attendance_id")]
        [Browsable(false)]
        public int GuestOfAttendanceId
        {
            get => _guestOfAttendanceId;
            set => SetValue(ref _guestOfAttendanceId, value, nameof(GuestOfAttendanceId));
        }

        private string _guestName;
        [DbColumn("guest_name")]
        [DisplayName("Guest")]
        public string GuestName
        {
            get => _guestName;
            set => SetValue(ref _guestName, value, nameof(GuestName));
        }

        private string _guestAddress;
        [DbColumn("guest_address")]
        [DisplayName("Address")]
        public string GuestAddress
        {
            get => _guestAddress;
            set => SetValue(ref _guestAddress, value, nameof(GuestAddress));
        }

        private string _guestHomePhone;
        [DbColumn("guest_hmphone")]
        [DisplayName("Phone")]
        public string GuestHomePhone
        {
            get => _guestHomePhone;
            set => SetValue(ref _guestHomePhone, value, nameof(GuestHomePhone));
        }

        private int _guestGenderId;
        /// <summary>
        /// GuestGenderId is the stored value, flagged ZeroIntIsNull. GuestGenderName is marked
        /// IgnoreOnUpdate and is shown under the Gender heading in place of the id.
        /// </summary>
        [DbColumn("guest_gender_id", ZeroIntIsNull = true)]
        [Browsable(false)]
        public int GuestGenderId
        {
            get => _guestGenderId;
            set => SetValue(ref _guestGenderId, value, nameof(GuestGenderId));
        }

        private string _guestGenderName;
        [DbColumn("guest_gender_name", IgnoreOnUpdate = true)]
        [DisplayName("Gender")]
        public string GuestGenderName
        {
            get => _guestGenderName;
            set => SetValue(ref _guestGenderName, value, nameof(GuestGenderName));
        }

        private string _guestComments;
        [DbColumn("guest_comments")]
        [DisplayName("Comments")]
        public string GuestComments
        {
            get => _guestComments;
            set => SetValue(ref _guestComments, value, nameof(GuestComments));
        }

        private DateTime _updatedDate;
        [DbColumn("updated_date")]
        [Browsable(false)]
        public DateTime UpdatedDate
        {
            get => _updatedDate;
            set => SetValue(ref _updatedDate, value, nameof(UpdatedDate));
        }

        private string _guestEmail;
        [DbColumn("guest_email")]
        [DisplayName("E-mail")]
        public string GuestEmail
        {
            get => _guestEmail;
            set
            {
                // IsGuestEmailSet is announced as changed only when SetValue returns true. It is
                // computed from GuestEmail and has no setter of its own to raise the notice.
                if (SetValue(ref _guestEmail, value, nameof(GuestEmail)))
                    RaisePropertyChanged(nameof(IsGuestEmailSet));
            }
        }

        /// <summary>
        /// True for any non-empty address. Null and "" both give false, while a lone space gives
        /// true because nothing is trimmed.
        /// </summary>
        [Browsable(false)]
        public bool IsGuestEmailSet => !string.IsNullOrEmpty(GuestEmail);

        /// <summary>
        /// IsDeleted has no DbColumn attribute; it is a flag on the object alone.
        /// </summary>
        [Browsable(false)]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Gets a new Guid when the object is constructed, so each instance has a distinct identity
        /// even while GuestId still holds its default 0.
        /// </summary>
        [Browsable(false)]
        public Guid PlaceholderGuid { get; set; } = Guid.NewGuid();
    }
}
