/*
 * Describes one member row for an import: it is read by display id through
 * sp_MEM_GetMemberForImport and written back with sp_MEM_ModifyMember. Each property stores its
 * value through SetValue and names its column with DbColumn. IsKey marks the id and IgnoreOnUpdate
 * marks the fullname column. ZeroIntIsNull is set on four lookup ids, and DbType names string for
 * the four bool flags. The columns match those of MemberDto, except that this class reads the
 * stored fullname column and has no photo or computed name members.
 */
using System;
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Import
{
    /// <summary>
    /// A member read by display id for an import, and written back with the imported values. The
    /// import finds each target property by its DbColumn name, so every importable member column has
    /// one here.
    /// </summary>
    [StoredProcedureGetSingle("sp_MEM_GetMemberForImport", "pvDisplay_Id")]
    [StoredProcedureUpdate("sp_MEM_ModifyMember")]
    public class MemberImportDto : DtoBase
    {
        /// <summary>
        /// IsKey marks this as the key column, while the read procedure named on the class takes
        /// the display id, not this id, as its parameter.
        /// </summary>
        private int _memberId;
        [DbColumn("id", IsKey = true)]
        public int MemberId
        {
            get => _memberId;
            set => SetValue(ref _memberId, value, nameof(MemberId));
        }

        /// <summary>
        /// Imported members are looked up by this value, matching the pvDisplay_Id parameter of the
        /// read procedure.
        /// </summary>
        private string _displayId;
        [DbColumn("display_id")]
        public string DisplayId
        {
            get => _displayId;
            set => SetValue(ref _displayId, value, nameof(DisplayId));
        }

        private string _namePrefix;
        [DbColumn("name_prefix")]
        public string NamePrefix
        {
            get => _namePrefix;
            set => SetValue(ref _namePrefix, value, nameof(NamePrefix));
        }

        private string _firstName;
        [DbColumn("fname")]
        public string FirstName
        {
            get => _firstName;
            set => SetValue(ref _firstName, value, nameof(FirstName));
        }

        private string _middleName;
        [DbColumn("mi")]
        public string MiddleName
        {
            get => _middleName;
            set => SetValue(ref _middleName, value, nameof(MiddleName));
        }

        private string _lastName;
        [DbColumn("lname")]
        public string LastName
        {
            get => _lastName;
            set => SetValue(ref _lastName, value, nameof(LastName));
        }

        private string _nameSuffix;
        [DbColumn("name_suffix")]
        public string NameSuffix
        {
            get => _nameSuffix;
            set => SetValue(ref _nameSuffix, value, nameof(NameSuffix));
        }

        private string _altMailingName;
        [DbColumn("alt_name")]
        public string AltMailingName
        {
            get => _altMailingName;
            set => SetValue(ref _altMailingName, value, nameof(AltMailingName));
        }

        private string _companyName;
        [DbColumn("company_name")]
        public string CompanyName
        {
            get => _companyName;
            set => SetValue(ref _companyName, value, nameof(CompanyName));
        }

        private string _title;
        [DbColumn("title")]
        public string Title
        {
            get => _title;
            set => SetValue(ref _title, value, nameof(Title));
        }

        /// <summary>
        /// This is the only IgnoreOnUpdate column in the class. MemberDto has no such mapped
        /// column; its MemberFullName is computed from the name parts and has no DbColumn.
        /// </summary>
        private string _memberFullName;
        [DbColumn("fullname", IgnoreOnUpdate = true)]
        public string MemberFullName
        {
            get => _memberFullName;
            set => SetValue(ref _memberFullName, value, nameof(MemberFullName));
        }

        private string _email;
        [DbColumn("email")]
        public string Email
        {
            get => _email;
            set => SetValue(ref _email, value, nameof(Email));
        }

        private string _website;
        [DbColumn("website")]
        public string Website
        {
            get => _website;
            set => SetValue(ref _website, value, nameof(Website));
        }

        private string _workPhone;
        [DbColumn("wkphone")]
        public string WorkPhone
        {
            get => _workPhone;
            set => SetValue(ref _workPhone, value, nameof(WorkPhone));
        }

        private string _workExtension;
        [DbColumn("wkext")]
        public string WorkExtension
        {
            get => _workExtension;
            set => SetValue(ref _workExtension, value, nameof(WorkExtension));
        }

        /// <summary>
        /// The work and other phone type codes are plain ints without ZeroIntIsNull, unlike the
        /// status, reference, occupation and gender ids further down.
        /// </summary>
        private int _workPhoneType;
        [DbColumn("wkphcd")]
        public int WorkPhoneType
        {
            get => _workPhoneType;
            set => SetValue(ref _workPhoneType, value, nameof(WorkPhoneType));
        }

        private string _otherPhone;
        [DbColumn("othphone")]
        public string OtherPhone
        {
            get => _otherPhone;
            set => SetValue(ref _otherPhone, value, nameof(OtherPhone));
        }

        private int _otherPhoneType;
        [DbColumn("othphcd")]
        public int OtherPhoneType
        {
            get => _otherPhoneType;
            set => SetValue(ref _otherPhoneType, value, nameof(OtherPhoneType));
        }

        /// <summary>
        /// StatusId, ReferenceId, OccupationId and GenderId all carry ZeroIntIsNull, the same as in
        /// MemberDto.
        /// </summary>
        private int _statusId;
        [DbColumn("status_id", ZeroIntIsNull = true)]
        public int StatusId
        {
            get => _statusId;
            set => SetValue(ref _statusId, value, nameof(StatusId));
        }

        /// <summary>
        /// The four member dates are nullable, so a member without one holds null rather than
        /// DateTime.MinValue. UpdatedDate, further down, is not nullable.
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

        private DateTime? _birthDate;
        [DbColumn("birthdate")]
        public DateTime? BirthDate
        {
            get => _birthDate;
            set => SetValue(ref _birthDate, value, nameof(BirthDate));
        }

        private DateTime? _anniversaryDate;
        [DbColumn("anniversary")]
        public DateTime? AnniversaryDate
        {
            get => _anniversaryDate;
            set => SetValue(ref _anniversaryDate, value, nameof(AnniversaryDate));
        }

        private int _referenceId;
        [DbColumn("reference_id", ZeroIntIsNull = true)]
        public int ReferenceId
        {
            get => _referenceId;
            set => SetValue(ref _referenceId, value, nameof(ReferenceId));
        }

        private int _occupationId;
        [DbColumn("occupation_id", ZeroIntIsNull = true)]
        public int OccupationId
        {
            get => _occupationId;
            set => SetValue(ref _occupationId, value, nameof(OccupationId));
        }

        private int _genderId;
        [DbColumn("gender_id", ZeroIntIsNull = true)]
        public int GenderId
        {
            get => _genderId;
            set => SetValue(ref _genderId, value, nameof(GenderId));
        }

        /// <summary>
        /// These four bool flags map to the same columns, with string as DbType, as in MemberDto
        /// and MemberDefaultsDto.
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

        /// <summary>
        /// This is the member's own comments column. PrivateFieldDataDto keeps separate comments
        /// under private_comments.
        /// </summary>
        private string _comments;
        [DbColumn("comments")]
        public string Comments
        {
            get => _comments;
            set => SetValue(ref _comments, value, nameof(Comments));
        }

        /// <summary>
        /// UpdatedDate and UpdatedById are mapped without IgnoreOnUpdate, so they are part of the
        /// columns this class carries for the update procedure.
        /// </summary>
        private DateTime _updatedDate;
        [DbColumn("updated_date")]
        public DateTime UpdatedDate
        {
            get => _updatedDate;
            set => SetValue(ref _updatedDate, value, nameof(UpdatedDate));
        }

        private int _updatedById;
        [DbColumn("updated_by_id")]
        public int UpdatedById
        {
            get => _updatedById;
            set => SetValue(ref _updatedById, value, nameof(UpdatedById));
        }
    }
}
