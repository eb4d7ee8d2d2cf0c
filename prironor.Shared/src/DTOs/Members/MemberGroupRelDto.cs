/*
 * Links a member id to a club id with optional start and end dates, for grid display and for
 * saving through sp_MEM_ModifyClubRel. All rows for one member are read through sp_MEM_GetClubRels
 * with the member id. Each property stores through the base SetValue, and only the club name and
 * the two dates are visible grid columns.
 */
using System;
using System.ComponentModel;
using prironor.Enum;
using prironor.Shared.Attributes;
using prironor.Shared.Attributes.GridViewColumns;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Members
{
    [StoredProcedureUpdate("sp_MEM_ModifyClubRel")]
    [StoredProcedureGetMultiple("sp_MEM_GetClubRels", new[] { "pvMember_Id"})]
    public class MemberGroupRelDto : DtoBase
    {
        #region Local Variables

        private int _clubRelId;
        private int _clubId;
        private string _clubIdName;
        private int _memberId;
        private DateTime? _relStartDate;
        private DateTime? _relEndDate;

        #endregion
        #region Properties

        [DbColumn("id", PropertyName = nameof(ClubRelId), IsKey = true)]
        [Browsable(false)]
        public int ClubRelId
        {
            get => _clubRelId;
            set => SetValue(ref _clubRelId, value, nameof(ClubRelId));
        }


        // RequiredProperty labels this "Group". A new instance holds 0 here until a club is
        // assigned.
        [DbColumn("club_id", PropertyName = nameof(ClubId))]
        [Browsable(false)]
        [RequiredProperty("Group", false)]
        public int ClubId
        {
            get => _clubId;
            set => SetValue(ref _clubId, value, nameof(ClubId));
        }


        // Read from the club_id_name column, not derived from ClubId, so changing ClubId leaves
        // this text as it was. It is the first grid sort key.
        [DbColumn("club_id_name", PropertyName = "ClubIdName")]
        [DisplayName("Name")]
        [GridColumnSort(1)]
        [GridColumnWidth(250)]
        public string ClubIdName
        {
            get => _clubIdName;
            set => SetValue(ref _clubIdName, value, nameof(ClubIdName));
        }
        
        [DbColumn("member_id", PropertyName = nameof(MemberId))]
        [Browsable(false)]
        [RequiredProperty("Member", false)]
        public int MemberId
        {
            get => _memberId;
            set => SetValue(ref _memberId, value, nameof(MemberId));
        }

        // Both dates are nullable, so an open-ended link keeps RelEndDate null. Nothing here
        // checks that the end date falls after the start date.
        [DbColumn("cr_start_date", PropertyName = nameof(RelStartDate))]
        [GridColumnDisplayType(ColumnDisplayTypeEnum.Date)]
        [DisplayName("Start Date")]
        public DateTime? RelStartDate
        {
            get => _relStartDate;
            set => SetValue(ref _relStartDate, value, nameof(RelStartDate));
        }

        [DbColumn("cr_end_date", PropertyName = nameof(RelEndDate))]
        [GridColumnDisplayType(ColumnDisplayTypeEnum.Date)]
        [DisplayName("End Date")]
        public DateTime? RelEndDate
        {
            get => _relEndDate;
            set => SetValue(ref _relEndDate, value, nameof(RelEndDate));
        }


        #endregion
    }
}
