/*
 * Represents one row of the attendee quick search, filled by sp_ACT_GetAttendeeQuickSearch from
 * seven search parameters and exposed through IQuickSearchResultDto. Properties map to result
 * columns through DbColumn. The grid shows only the computed name, the ID, the status and the age.
 * AttendeeType is derived from Source by a case-insensitive, current-culture match against the
 * Member enum name, so any other text, such as "guest", becomes Guest.
 */
using prironor.Enum;
using prironor.Shared.Attributes;
using prironor.Shared.Attributes.GridViewColumns;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;
using System;
using System.ComponentModel;

namespace prironor.Shared.DTOs.Activities
{
    [StoredProcedureGetMultiple("sp_ACT_GetAttendeeQuickSearch", "pvFirstName", "pvLastName", "pvCompanyName", "pvCityId", "pvStateId", "pvPostalCode", "pvCountyId")]
    public class AttendeeQuickSearchResultDto : DtoBase, IQuickSearchResultDto
    {
        private int _recordId;
        private int _parentMemberId;
        private string _fullName;
        private string _displayId;
        private string _statusName;
        private decimal? _age;
        private string _emailAddress;
        private string _displayName;
        /// <summary>
        /// Defaults to "member", so AttendeeType reports Member until Source is assigned.
        /// </summary>
        private string _source = "member";


        [DbColumn("id")]
        [Browsable(false)]
        public int RecordId
        {
            get => _recordId;
            set => SetValue(ref _recordId, value);
        }

        /// <summary>
        /// ZeroIntIsNull is set here. Any positive ParentMemberId adds the marker to the
        /// results-list name.
        /// </summary>
        [DbColumn("parent_member_id", ZeroIntIsNull = true)]
        [Browsable(false)]
        public int ParentMemberId
        {
            get => _parentMemberId;
            set => SetValue(ref _parentMemberId, value);
        }


        /// <summary>
        /// Computed rather than mapped. FullName "A B" with ParentMemberId 12 shows as "A B*"; with
        /// 0 it stays "A B".
        /// </summary>
        [DisplayName("Name")]
        [GridColumnWidth(140)]
        public string ResultsListDisplayName => ParentMemberId > 0 ? $"{FullName}*" : FullName;

        [DbColumn("fullname")]
        [Browsable(false)]
        public string FullName
        {
            get => _fullName;
            set => SetValue(ref _fullName, value);
        }

        [DbColumn("display_id")]
        [DisplayName("ID")]
        [GridColumnWidth(80)]
        public string DisplayId
        {
            get => _displayId;
            set => SetValue(ref _displayId, value);
        }

        [DbColumn("statusname")]
        [DisplayName("Status")]
        [GridColumnWidth(100)]
        public string StatusName
        {
            get => _statusName;
            set => SetValue(ref _statusName, value);
        }

        /// <summary>
        /// A nullable decimal, so a missing age stays null. It is shown without digit grouping and
        /// capped at a width of 50.
        /// </summary>
        [DbColumn("age")]
        [DisplayName("Age")]
        [GridColumnDisplayType(ColumnDisplayTypeEnum.ColDisplayTypeNumber_NoGrouping)]
        [GridColumnWidthMax(50)]
        public decimal? Age
        {
            get => _age;
            set => SetValue(ref _age, value);
        }

        [DbColumn("email")]
        [Browsable(false)]
        public string EmailAddress
        {
            get => _emailAddress;
            set => SetValue(ref _emailAddress, value);
        }

        [DbColumn("display_name")]
        [Browsable(false)]
        public string DisplayName
        {
            get => _displayName;
            set => SetValue(ref _displayName, value);
        }

        [DbColumn("source")]
        [Browsable(false)]
        public string Source
        {
            get => _source;
            set => SetValue(ref _source, value);
        }


        /// <summary>
        /// This is not returned from the stored procedure but can still put on the front end
        /// </summary>
        public AttendeeTypeEnum AttendeeType => Source.Equals(AttendeeTypeEnum.Member.ToString(), StringComparison.CurrentCultureIgnoreCase) ? AttendeeTypeEnum.Member : AttendeeTypeEnum.Guest;

    }
}
