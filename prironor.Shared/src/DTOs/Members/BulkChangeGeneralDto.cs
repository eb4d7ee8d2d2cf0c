/*
 * Holds the values for a bulk change of general member fields, and every property write goes
 * through the SetValue inherited from DtoBase. Most text and date fields come as a pair: a bool
 * IsClearX and a value property, both tagged with the same DbColumn name, so together they
 * describe one column. The integer lookup ids, the four string flags, IsAppendComments and the
 * audit fields have no clear flag. MaxLength attributes cap the text sizes. MiddleName is the only
 * setter that changes its input, adding a period after a single letter.
 */
using System;
using System.ComponentModel.DataAnnotations;
using prironor.Shared.Base;
using prironor.Shared.Attributes;

namespace prironor.Shared.DTOs.Members
{
    public class BulkChangeGeneralDto : DtoBase
    {
        #region ----- Private Fields -----

        /// <summary>
        /// Each backing field is written only through its property setter, which hands the value to
        /// SetValue; MiddleName's setter alters the value first.
        /// </summary>
        private bool _isClearPrefix;
        private string _namePrefix;
        private bool _isClearFirstName;
        private string _firstName;
        private bool _isClearMiddleName;
        private string _middleName;
        private bool _isClearLastName;
        private string _lastName;
        private bool _isClearSuffix;
        private string _nameSuffix;
        private bool _isClearAltMailingName;
        private string _altMailingName;
        private bool _isClearCompanyName;
        private string _companyName;
        private bool _isClearTitle;
        private string _title;
        /// <summary>
        /// Integer ids start at 0 and have no clear flag, so a caller reads 0 when nothing was
        /// assigned.
        /// </summary>
        private int _statusId;
        private bool _isClearJoinDate;
        /// <summary>
        /// Date values are nullable, so an unset date reads as null rather than DateTime.MinValue.
        /// </summary>
        private DateTime? _startDate;
        private bool _isClearExpireDate;
        private DateTime? _endDate;
        private int _genderId;
        private bool _isClearWorkPhone;
        private string _workPhone;
        private int _workPhoneType;
        private bool _isClearEmail;
        private string _email;
        private bool _isClearWebsite;
        private string _website;
        private int _referenceId;
        private int _occupationId;
        private bool _isClearDob;
        private DateTime? _birthDate;
        private bool _isClearAnniversary;
        private DateTime? _anniversaryDate;
        private bool _isClearOtherPhone;
        private string _otherPhone;
        private int _otherPhoneType;
        /// <summary>
        /// The four flag fields are plain strings with no clear flag and no MaxLength.
        /// </summary>
        private string _flag;
        private string _includeInMailings;
        private string _includeOnReports;
        private string _headOfHousehold;
        private bool _isAppendComments;
        private bool _isClearComments;
        private string _comments;
        /// <summary>
        /// Unlike the other dates, this one is not nullable and reads as DateTime.MinValue until it
        /// is assigned.
        /// </summary>
        private DateTime _updatedDate;
        private int _updatedById;

        #endregion

        #region ----- Public Properties -----

        #region ----- Names -----

        /// <summary>
        /// This clear flag and NamePrefix below share the name_prefix column, so anything reading
        /// DbColumn finds two properties for it; the same pairing repeats for each IsClear property
        /// and its value.
        /// </summary>
        [DbColumn("name_prefix")]
        public bool IsClearPrefix
        {
            get => _isClearPrefix;
            set => SetValue(ref _isClearPrefix, value);
        }

        [DbColumn("name_prefix")]
        [MaxLength(25)]
        public string NamePrefix
        {
            get => _namePrefix;
            set => SetValue(ref _namePrefix, value);
        }

        [DbColumn("fname")]
        public bool IsClearFirstName
        {
            get => _isClearFirstName;
            set => SetValue(ref _isClearFirstName, value);
        }

        [DbColumn("fname")]
        [MaxLength(30)]
        public string FirstName
        {
            get => _firstName;
            set => SetValue(ref _firstName, value);
        }

        [DbColumn("mi")]
        public bool IsClearMiddleName
        {
            get => _isClearMiddleName;
            set => SetValue(ref _isClearMiddleName, value);
        }

        [DbColumn("mi")]
        [MaxLength(30)]
        public string MiddleName
        {
            get => _middleName;
            // The setter adjusts the value before SetValue sees it, so the getter returns the
            // adjusted text, not exactly what was assigned.
            set
            {
                // value?.Length is null for a null value, so null is not treated as one character;
                // "J" has length 1 and becomes "J.", while "" and "Jo" are left as given.
                if (value?.Length == 1)
                {
                    value += ".";
                }

                SetValue(ref _middleName, value);
            }
        }

        [DbColumn("lname")]
        public bool IsClearLastName
        {
            get => _isClearLastName;
            set => SetValue(ref _isClearLastName, value);
        }

        [DbColumn("lname")]
        [MaxLength(30)]
        public string LastName
        {
            get => _lastName;
            set => SetValue(ref _lastName, value);
        }

        [DbColumn("name_suffix")]
        public bool IsClearSuffix
        {
            get => _isClearSuffix;
            set => SetValue(ref _isClearSuffix, value);
        }

        [DbColumn("name_suffix")]
        [MaxLength(25)]
        public string NameSuffix
        {
            get => _nameSuffix;
            set => SetValue(ref _nameSuffix, value);
        }


        /// <summary>
        /// AltMailingName allows 250 characters, far more than the 25 to 30 allowed for the name
        /// parts above.
        /// </summary>
        [DbColumn("alt_name")]
        public bool IsClearAltMailingName
        {
            get => _isClearAltMailingName;
            set => SetValue(ref _isClearAltMailingName, value);
        }

        [DbColumn("alt_name")]
        [MaxLength(250)]
        public string AltMailingName
        {
            get => _altMailingName;
            set => SetValue(ref _altMailingName, value);
        }

        [DbColumn("company_name")]
        public bool IsClearCompanyName
        {
            get => _isClearCompanyName;
            set => SetValue(ref _isClearCompanyName, value);
        }

        [DbColumn("company_name")]
        [MaxLength(75)]
        public string CompanyName
        {
            get => _companyName;
            set => SetValue(ref _companyName, value);
        }

        [DbColumn("title")]
        public bool IsClearTitle
        {
            get => _isClearTitle;
            set => SetValue(ref _isClearTitle, value);
        }

        [DbColumn("title")]
        [MaxLength(30)]
        public string Title
        {
            get => _title;
            set => SetValue(ref _title, value);
        }

        #endregion

        /// <summary>
        /// StatusId maps to status_id and has no IsClear partner.
        /// </summary>
        [DbColumn("status_id")]
        public int StatusId
        {
            get => _statusId;
            set => SetValue(ref _statusId, value);
        }

        /// <summary>
        /// The clear flag is a separate bool, so a null StartDate and IsClearJoinDate set to true
        /// are two different states of this DTO.
        /// </summary>
        [DbColumn("joindate")]
        public bool IsClearJoinDate
        {
            get => _isClearJoinDate;
            set => SetValue(ref _isClearJoinDate, value);
        }

        /// <summary>
        /// StartDate and EndDate carry the joindate and expiredate columns; their property names
        /// differ from the column names, so search by column when tracing them.
        /// </summary>
        [DbColumn("joindate")]
        public DateTime? StartDate
        {
            get => _startDate;
            set => SetValue(ref _startDate, value);

        }

        [DbColumn("expiredate")]
        public bool IsClearExpireDate
        {
            get => _isClearExpireDate;
            set => SetValue(ref _isClearExpireDate, value);
        }

        [DbColumn("expiredate")]
        public DateTime? EndDate
        {
            get => _endDate;
            set => SetValue(ref _endDate, value);
        }

        [DbColumn("gender_id")]
        public int GenderId
        {
            get => _genderId;
            set => SetValue(ref _genderId, value);
        }

        [DbColumn("wkphone")]
        public bool IsClearWorkPhone
        {
            get => _isClearWorkPhone;
            set => SetValue(ref _isClearWorkPhone, value);
        }

        /// <summary>
        /// Phone numbers are capped at 20 characters here and for OtherPhone, and this setter
        /// applies no formatting.
        /// </summary>
        [DbColumn("wkphone")]
        [MaxLength(20)]
        public string WorkPhone
        {
            get => _workPhone;
            set => SetValue(ref _workPhone, value);
        }

        /// <summary>
        /// The phone type code has its own column, wkphcd, separate from wkphone, and no clear
        /// flag, so IsClearWorkPhone names only the number's column.
        /// </summary>
        [DbColumn("wkphcd")]
        public int WorkPhoneType
        {
            get => _workPhoneType;
            set => SetValue(ref _workPhoneType, value);
        }

        [DbColumn("email")]
        public bool IsClearEmail
        {
            get => _isClearEmail;
            set => SetValue(ref _isClearEmail, value);
        }

        [DbColumn("email")]
        [MaxLength(250)]
        public string Email
        {
            get => _email;
            set => SetValue(ref _email, value);
        }

        [DbColumn("website")]
        public bool IsClearWebsite
        {
            get => _isClearWebsite;
            set => SetValue(ref _isClearWebsite, value);
        }

        [DbColumn("website")]
        [MaxLength(255)]
        public string Website
        {
            get => _website;
            set => SetValue(ref _website, value);
        }

        /// <summary>
        /// ReferenceId and OccupationId are lookup ids with no clear flag; like StatusId and
        /// GenderId, they read 0 when unset.
        /// </summary>
        [DbColumn("reference_id")]
        public int ReferenceId
        {
            get => _referenceId;
            set => SetValue(ref _referenceId, value);
        }

        [DbColumn("occupation_id")]
        public int OccupationId
        {
            get => _occupationId;
            set => SetValue(ref _occupationId, value);
        }

        [DbColumn("dob")]
        public bool IsClearDob
        {
            get => _isClearDob;
            set => SetValue(ref _isClearDob, value);
        }

        [DbColumn("dob")]
        public DateTime? BirthDate
        {
            get => _birthDate;
            set => SetValue(ref _birthDate, value);
        }

        [DbColumn("anniversary")]
        public bool IsClearAnniversary
        {
            get => _isClearAnniversary;
            set => SetValue(ref _isClearAnniversary, value);
        }

        [DbColumn("anniversary")]
        public DateTime? AnniversaryDate
        {
            get => _anniversaryDate;
            set => SetValue(ref _anniversaryDate, value);
        }

        [DbColumn("othphone")]
        public bool IsClearOtherPhone
        {
            get => _isClearOtherPhone;
            set => SetValue(ref _isClearOtherPhone, value);
        }

        [DbColumn("othphone")]
        [MaxLength(20)]
        public string OtherPhone
        {
            get => _otherPhone;
            set => SetValue(ref _otherPhone, value);
        }

        /// <summary>
        /// The other phone's type code likewise has its own column, othphcd, and no clear flag.
        /// </summary>
        [DbColumn("othphcd")]
        public int OtherPhoneType
        {
            get => _otherPhoneType;
            set => SetValue(ref _otherPhoneType, value);
        }

        /// <summary>
        /// Flag, IncludeInMailings, IncludeOnReports and HeadOfHousehold hold string values for
        /// their columns rather than bools, and none has an IsClear partner.
        /// </summary>
        [DbColumn("flag")]
        public string Flag
        {
            get => _flag;
            set => SetValue(ref _flag, value);
        }

        [DbColumn("mail_flag")]
        public string IncludeInMailings
        {
            get => _includeInMailings;
            set => SetValue(ref _includeInMailings, value);
        }

        [DbColumn("report_flag")]
        public string IncludeOnReports
        {
            get => _includeOnReports;
            set => SetValue(ref _includeOnReports, value);
        }

        [DbColumn("head_of_house_ind")]
        public string HeadOfHousehold
        {
            get => _headOfHousehold;
            set => SetValue(ref _headOfHousehold, value);
        }

        /// <summary>
        /// IsAppendComments carries no DbColumn attribute, unlike its neighbours, so it is the one
        /// setting in this class not tied to a column name.
        /// </summary>
        public bool IsAppendComments
        {
            get => _isAppendComments;
            set => SetValue(ref _isAppendComments, value);
        }

        [DbColumn("comments")]
        public bool IsClearComments
        {
            get => _isClearComments;
            set => SetValue(ref _isClearComments, value);
        }

        /// <summary>
        /// Comments allows up to 3000 characters, the largest MaxLength in this DTO.
        /// </summary>
        [DbColumn("comments")]
        [MaxLength(3000)]
        public string Comments
        {
            get => _comments;
            set => SetValue(ref _comments, value);
        }

        [DbColumn("updated_date")]
        public DateTime UpdatedDate
        {
            get => _updatedDate;
            set => SetValue(ref _updatedDate, value);
        }

        [DbColumn("updated_by_id")]
        public int UpdatedById
        {
            get => _updatedById;
            set => SetValue(ref _updatedById, value);
        }

        #endregion
    }
}
