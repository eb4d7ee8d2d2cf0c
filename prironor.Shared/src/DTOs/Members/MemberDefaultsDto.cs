/*
 * Receives from sp_MEM_GetMemberDefaults, called with pvUser_Sec_Id, the starting values for a new
 * member. These are the status, dates, lookup ids, phone types and inclusion flags. Each property
 * has the same name, type and column as its counterpart in MemberDto, so the two classes
 * correspond one to one. There is no update procedure, so this class is only read.
 */
using System;
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Members
{
    /// <summary>
    /// The values a new member starts with, for the current user.
    /// </summary>
    [StoredProcedureGetSingle("sp_MEM_GetMemberDefaults", "pvUser_Sec_Id")]
    public class MemberDefaultsDto : DtoBase
    {
        /// <summary>
        /// Unlike MemberDto, none of the ids here carry ZeroIntIsNull. Since the class is never
        /// written, they are only filled from the read.
        /// </summary>
        private int _statusId;
        [DbColumn("status_id")]
        public int StatusId
        {
            get => _statusId;
            set => SetValue(ref _statusId, value, nameof(StatusId));
        }

        /// <summary>
        /// StartDate and EndDate are nullable, so a default with no start or end date holds null.
        /// </summary>
        private DateTime? _startDate;
        [DbColumn("joindate")]
        public DateTime? StartDate
        {
            get => _startDate;
            set => SetValue(ref _startDate, value, nameof(StartDate));
        }

        private DateTime? _endDate;
        [DbColumn("expiredate")]
        public DateTime? EndDate
        {
            get => _endDate;
            set => SetValue(ref _endDate, value, nameof(EndDate));
        }

        private int _referenceId;
        [DbColumn("reference_id")]
        public int ReferenceId
        {
            get => _referenceId;
            set => SetValue(ref _referenceId, value, nameof(ReferenceId));
        }

        private int _occupationId;
        [DbColumn("occupation_id")]
        public int OccupationId
        {
            get => _occupationId;
            set => SetValue(ref _occupationId, value, nameof(OccupationId));
        }

        private int _genderId;
        [DbColumn("gender_id")]
        public int GenderId
        {
            get => _genderId;
            set => SetValue(ref _genderId, value, nameof(GenderId));
        }

        /// <summary>
        /// Plain int phone type codes mapped to the same wkphcd and othphcd columns as MemberDto.
        /// </summary>
        private int _workPhoneType;
        [DbColumn("wkphcd")]
        public int WorkPhoneType
        {
            get => _workPhoneType;
            set => SetValue(ref _workPhoneType, value, nameof(WorkPhoneType));
        }

        private int _otherPhoneType;
        [DbColumn("othphcd")]
        public int OtherPhoneType
        {
            get => _otherPhoneType;
            set => SetValue(ref _otherPhoneType, value, nameof(OtherPhoneType));
        }

        /// <summary>
        /// The same four inclusion flags and columns as in MemberDto, each with string as DbType.
        /// </summary>
        private bool _isIncludeInMailings;
        [DbColumn("mailings_ind", DbType = typeof(string))]
        public bool IsIncludeInMailings
        {
            get => _isIncludeInMailings;
            set => SetValue(ref _isIncludeInMailings, value, nameof(IsIncludeInMailings));
        }

        private bool _isHeadOfHousehold;
        [DbColumn("head_of_household_ind", DbType = typeof(string))]
        public bool IsHeadOfHousehold
        {
            get => _isHeadOfHousehold;
            set => SetValue(ref _isHeadOfHousehold, value, nameof(IsHeadOfHousehold));
        }

        private bool _isIncludeOnReports;
        [DbColumn("reports_ind", DbType = typeof(string))]
        public bool IsIncludeOnReports
        {
            get => _isIncludeOnReports;
            set => SetValue(ref _isIncludeOnReports, value, nameof(IsIncludeOnReports));
        }

        private bool _isFlag;
        [DbColumn("flag", DbType = typeof(string))]
        public bool IsFlag
        {
            get => _isFlag;
            set => SetValue(ref _isFlag, value, nameof(IsFlag));
        }
    }
}
