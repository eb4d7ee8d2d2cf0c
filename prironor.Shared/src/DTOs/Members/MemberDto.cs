/*
 * Holds one member for the member form. It is read by pvMember_Id through sp_MEM_GetMember and
 * written with sp_MEM_ModifyMember, with each column mapped by DbColumn and stored through
 * SetValue. Photo, MemberPhotoId and UpdatedByName are IgnoreOnUpdate, so they arrive with the
 * read but are not sent back. The class also computes the member's age, anniversary years, a "Last
 * updated" line and two name formats, worked out afresh on each read. Three setters announce their
 * dependent property when SetValue returns true, so bindings refresh BirthDateAge,
 * AnniversaryDateYears and UpdatedByDisplay.
 */
using System;
using System.Linq;
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Members
{
    /// <summary>
    /// The general data of one member: names, contact details, dates, status and the flags that say
    /// where the member is included.
    /// </summary>
    [StoredProcedureGetSingle("sp_MEM_GetMember", "pvMember_Id")]
    [StoredProcedureUpdate("sp_MEM_ModifyMember")]
    public class MemberDto : DtoBase, Interfaces.Dtos.IFormattableNameDto
    {
        private int _memberId;
        [DbColumn("id", IsKey = true)]
        public int MemberId
        {
            get => _memberId;
            set => SetValue(ref _memberId, value, nameof(MemberId));
        }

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
        /// Phone type codes are plain ints without ZeroIntIsNull, unlike the lookup ids from
        /// StatusId onward.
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
        /// StatusId, ReferenceId, OccupationId and GenderId all carry ZeroIntIsNull.
        /// </summary>
        private int _statusId;
        [DbColumn("status_id", ZeroIntIsNull = true)]
        public int StatusId
        {
            get => _statusId;
            set => SetValue(ref _statusId, value, nameof(StatusId));
        }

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
        /// The four inclusion flags are bools whose DbColumn names string as DbType.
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

        private string _comments;
        [DbColumn("comments")]
        public string Comments
        {
            get => _comments;
            set => SetValue(ref _comments, value, nameof(Comments));
        }

        /// <summary>
        /// Photo and MemberPhotoId are both IgnoreOnUpdate. MemberPhotoId is a nullable int, so a
        /// member without a photo id holds null here rather than 0.
        /// </summary>
        private string _photo;
        [DbColumn("photo", IgnoreOnUpdate = true)]
        public string Photo
        {
            get => _photo;
            set => SetValue(ref _photo, value, nameof(Photo));
        }

        private int? _memberPhotoId;
        [DbColumn("member_photo_id", IgnoreOnUpdate = true)]
        public int? MemberPhotoId
        {
            get => _memberPhotoId;
            set => SetValue(ref _memberPhotoId, value, nameof(MemberPhotoId));
        }

        private int _updatedById;
        [DbColumn("updated_by_id")]
        public int UpdatedById
        {
            get => _updatedById;
            set => SetValue(ref _updatedById, value, nameof(UpdatedById));
        }

        /// <summary>
        /// This name appears in UpdatedByDisplay, which is announced from the UpdatedDate setter.
        /// </summary>
        private string _updatedByName;
        [DbColumn("updated_by_name", IgnoreOnUpdate = true)]
        public string UpdatedByName
        {
            get => _updatedByName;
            set => SetValue(ref _updatedByName, value, nameof(UpdatedByName));
        }

        private DateTime? _birthDate;
        [DbColumn("birthdate")]
        public DateTime? BirthDate
        {
            get => _birthDate;
            set
            {
                // BirthDateAge is announced as well when SetValue returns true, because it is
                // computed from this date and has no setter.
                if (SetValue(ref _birthDate, value, nameof(BirthDate)))
                    RaisePropertyChanged(nameof(BirthDateAge));
            }
        }

        private DateTime? _anniversaryDate;
        [DbColumn("anniversary")]
        public DateTime? AnniversaryDate
        {
            get => _anniversaryDate;
            set
            {
                // Works the same way for AnniversaryDateYears, which is derived from this date.
                if (SetValue(ref _anniversaryDate, value, nameof(AnniversaryDate)))
                    RaisePropertyChanged(nameof(AnniversaryDateYears));
            }
        }

        private DateTime _updatedDate;
        [DbColumn("updated_date")]
        public DateTime UpdatedDate
        {
            get => _updatedDate;
            set
            {
                // UpdatedByDisplay is built from this date, so it is announced whenever the date
                // changes.
                if (SetValue(ref _updatedDate, value, nameof(UpdatedDate)))
                    RaisePropertyChanged(nameof(UpdatedByDisplay));
            }
        }

        /// <summary>
        /// Whole years since the birth date; null without one.
        /// </summary>
        public int? BirthDateAge => GetWholeYears(BirthDate);

        /// <summary>
        /// Whole years since the anniversary date; null without one.
        /// </summary>
        public int? AnniversaryDateYears => GetWholeYears(AnniversaryDate);

        /// <summary>
        /// "Last updated" text for the form, empty for a record never saved.
        /// </summary>
        public string UpdatedByDisplay => UpdatedDate == DateTime.MinValue
            ? string.Empty
            : $"Last updated {UpdatedDate.ToShortDateString()} {UpdatedDate.ToShortTimeString()} by {UpdatedByName}";

        /// <summary>
        /// "First Middle Last Suffix"; the company name when the member has no personal name.
        /// </summary>
        public string MemberFullName
        {
            // Parts that are null, empty or whitespace are skipped, and the rest are trimmed and
            // joined with single spaces. For example, First " Ann ", Middle null, Last "Lee" and
            // Suffix "Jr" give "Ann Lee Jr". If all four are empty, CompanyName is returned as it
            // stands, and it may itself be null.
            get
            {
                var parts = new[] { FirstName, MiddleName, LastName, NameSuffix }.Where(p => !string.IsNullOrWhiteSpace(p)).Select(p => p.Trim());
                var fullName = string.Join(" ", parts);
                return string.IsNullOrEmpty(fullName) ? CompanyName : fullName;
            }
        }

        /// <summary>
        /// "Last, First Middle"; the company name when the member has no personal name.
        /// </summary>
        public string GetMemberLastFirstMiddleName()
        {
            // Null parts become empty strings and the result is trimmed, so First "Ann" with no
            // middle name gives "Ann", not "Ann ".
            var firstMiddle = ((FirstName ?? string.Empty) + " " + (MiddleName ?? string.Empty)).Trim();

            // With no last name, the result is the first and middle names alone, or CompanyName
            // when those are empty too.
            if (string.IsNullOrEmpty(LastName))
            {
                return string.IsNullOrEmpty(firstMiddle) ? CompanyName : firstMiddle;
            }

            // With a last name, Last "Lee" and First/Middle "Ann B" give "Lee, Ann B". With no
            // first or middle name the result is just "Lee", with no trailing comma.
            return string.IsNullOrEmpty(firstMiddle) ? LastName : LastName + ", " + firstMiddle;
        }

        /// <summary>
        /// Counts full years from fromDate up to today, using DateTime.Today on the local clock.
        /// BirthDateAge and AnniversaryDateYears both use it.
        /// </summary>
        private static int? GetWholeYears(DateTime? fromDate)
        {
            if (!fromDate.HasValue) return null;

            var today = DateTime.Today;
            // The plain year difference is one too high until fromDate's anniversary has come this
            // year.
            var years = today.Year - fromDate.Value.Year;
            // today.AddYears(-years) is today moved back to fromDate's year. If fromDate falls
            // after it, this year's anniversary is still ahead. For example, with a birth on 15
            // March and today 10 March thirty years later, years is 30 but 15 March is after 10
            // March, so the result is 29. Someone born on 29 February gains the year on 1 March in
            // non-leap years, because AddYears lands on 28 February.
            if (fromDate.Value.Date > today.AddYears(-years)) years--;
            return years;
        }
    }
}
