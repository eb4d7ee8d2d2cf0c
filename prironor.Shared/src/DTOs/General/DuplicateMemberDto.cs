/*
 * Lists members whose names match the member being saved. They are read with first and last name
 * parameters and never written back, as there is no update procedure. The member id is the key and
 * is hidden. The display id, full name, status name and address carry grid headers, and all of
 * them are text read from the database.
 */
using System;
using System.ComponentModel;
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.General
{
    /// <summary>
    /// A member whose first and last name match the ones of the member being saved.
    /// </summary>
    [StoredProcedureGetMultiple("sp_MEM_GetDuplicateMembers", "pvFirstName", "pvLastName")]
    public class DuplicateMemberDto : DtoBase
    {
        private int _memberId;
        [DbColumn("id", IsKey = true)]
        [Browsable(false)]
        public int MemberId
        {
            get => _memberId;
            set => SetValue(ref _memberId, value, nameof(MemberId));
        }

        private string _displayId;
        [DbColumn("display_id")]
        [DisplayName("ID")]
        public string DisplayId
        {
            get => _displayId;
            set => SetValue(ref _displayId, value, nameof(DisplayId));
        }

        private string _memberName;
        /// <summary>
        /// fullname is one string; the first and last names used for matching are parameters of the
        /// get procedure, not columns of this row.
        /// </summary>
        [DbColumn("fullname")]
        [DisplayName("Name")]
        public string MemberName
        {
            get => _memberName;
            set => SetValue(ref _memberName, value, nameof(MemberName));
        }

        private string _statusName;
        [DbColumn("statusname")]
        [DisplayName("Status")]
        public string StatusName
        {
            get => _statusName;
            set => SetValue(ref _statusName, value, nameof(StatusName));
        }

        private string _address;
        [DbColumn("address")]
        [DisplayName("Address")]
        public string Address
        {
            get => _address;
            set => SetValue(ref _address, value, nameof(Address));
        }
    }
}
