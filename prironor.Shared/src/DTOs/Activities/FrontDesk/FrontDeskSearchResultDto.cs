/*
 * Describes one row returned by the front desk search procedure: each DbColumn property is filled
 * from the named result column, and several computed properties (IsCheckInAllowed, IsNotFound,
 * NameAndAddressDisplay, DisplayName) are built from those stored values instead of being read.
 * Columns marked IgnoreOnUpdate or derived in code are for display only, while the rest map back
 * through their DbColumn names.
 */
using prironor.Enum;
using prironor.Shared.Attributes;
using prironor.Shared.Attributes.GridViewColumns;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;


namespace prironor.Shared.DTOs.Activities.FrontDesk
{

    /// <summary>
    /// Front desk search over members and guest persons. Each filter is passed as its own procedure
    /// parameter, and pvSpecificMemberId narrows the search to one member.
    /// </summary>
    [StoredProcedureGetMultiple("sp_ACT_GetFrontDeskSearchResultsList", new string[] { "pvDisplayId", "pvLastName", "pvFirstName", "pvCompanyName", "pvHomePhone", "pvEmail", "pvCustomKeyValue1", "pvCustomKeyValue2", "pvSpecificMemberId" })]
    public class FrontDeskSearchResultDto : DtoBase, IFrontDeskSearchResultDto
    {
        private int _memberId;
        private int _personId;
        // Defaults to false, so a new instance counts as a guest row until the indicator is read,
        // and DisplayName then adds the asterisk.
        private bool _isMemberRecord;
        private string _recordName;
        private string _companyName;
        private string _addressDisplay;
        private int _statusId;
        private string _photo;
        private int _recordPhotoId;
        private string _comments;
        private bool _isBlockIfExpired;
        private string _displayId;
        private string _statusName;
        private DateTime? _startDate;
        private DateTime? _endDate;
        // Holds the raw value as read, which may be zero or negative. Only the Age getter filters
        // it, so code reading this field directly sees the unfiltered number.
        private decimal? _age;
        private string _email;
        private string _homePhone;


        #region Properties

        //helper read-only property
        [Browsable(false)]
        public bool IsCheckInAllowed => (!EndDate.HasValue || EndDate.Value >= System.DateTime.Today || (EndDate.Value < System.DateTime.Today && !IsBlockIfExpired));

        //helper property
        [Browsable(false)]
        public bool IsNotFound => (MemberId == 0 && PersonId == 0);

        // Unlike RecordPhotoId, this id is not marked ZeroIntIsNull. IsNotFound is true only when
        // both this and PersonId are zero.
        [DbColumn("member_id", ActualName = "MemberId")]
        public int MemberId
        {
            get { return _memberId; }
            set { SetValue(ref _memberId, value, () => MemberId); }
        }

        // Paired with MemberId in IsNotFound. A row with either id nonzero counts as found.
        [DbColumn("person_id", ActualName = "PersonId")]
        public int PersonId
        {
            get { return _personId; }
            set { SetValue(ref _personId, value, () => PersonId); }
        }

        // Stored as an indicator string and converted to bool. When false, the row is a guest
        // person and DisplayName adds the asterisk.
        [DbColumn("member_ind", DbType = typeof(string), ActualName = "IsMemberRecord")]
        [Browsable(false)]
        public bool IsMemberRecord
        {
            get { return _isMemberRecord; }
            set { SetValue(ref _isMemberRecord, value, () => IsMemberRecord); }
        }

        // DisplayName falls back to CompanyName only when this is null, not when it is empty. For
        // example, an empty name on a guest row shows as "*" with no company. In
        // NameAndAddressDisplay a null name adds nothing, so the text starts with the newline.
        [DbColumn("full_name", ActualName = "RecordName")]
        [MaxLength(75)]
        public string RecordName
        {
            get { return _recordName; }
            set { SetValue(ref _recordName, value, () => RecordName); }
        }

        // NameAndAddressDisplay adds a company line only when this is non-empty. With name "R",
        // company "C" and address "A" it gives R, C and A on three lines. With a null or empty
        // company it gives R and A on two.
        [DbColumn("company_name", ActualName = "CompanyName")]
        [MaxLength(75)]
        public string CompanyName
        {
            get { return _companyName; }
            set { SetValue(ref _companyName, value, () => CompanyName); }
        }

        //helper property
        public string NameAndAddressDisplay => (RecordName + Environment.NewLine + (string.IsNullOrEmpty(CompanyName) ? string.Empty : CompanyName + Environment.NewLine) + AddressDisplay);

        // Appended last in NameAndAddressDisplay, with no trailing newline after it.
        [DbColumn("address_info", ActualName = "AddressDisplay")]
        [Browsable(false)]
        public string AddressDisplay
        {
            get { return _addressDisplay; }
            set { SetValue(ref _addressDisplay, value, () => AddressDisplay); }
        }

        [DbColumn("status_id", ActualName = "StatusId")]
        [Browsable(false)]
        [RequiredProperty("Status", false)]
        public int StatusId
        {
            get { return _statusId; }
            set { SetValue(ref _statusId, value, () => StatusId); }
        }

        [DbColumn("photo", ActualName = "Photo")]
        [Browsable(false)]
        [MaxLength(255)]
        public string Photo
        {
            get { return _photo; }
            set { SetValue(ref _photo, value, () => Photo); }
        }

        // Zero maps to NULL. The column is read only here and is skipped on update.
        [DbColumn("photo_id", ActualName = "RecordPhotoId", IgnoreOnUpdate = true, ZeroIntIsNull = true)]
        [Browsable(false)]
        public int RecordPhotoId
        {
            get { return _recordPhotoId; }
            set { SetValue(ref _recordPhotoId, value, () => RecordPhotoId); }
        }

        [DbColumn("comments", ActualName = "Comments")]
        [Browsable(false)]
        [MaxLength(3000)]
        public string Comments
        {
            get { return _comments; }
            set { SetValue(ref _comments, value, () => Comments); }
        }

        // Read as an indicator string and converted to bool, like member_ind. It matters only once
        // EndDate is before today: IsCheckInAllowed is then true only when this is false.
        [DbColumn("block_if_expired_ind", DbType = typeof(string), ActualName = "IsBlockIfExpired")]
        [Browsable(false)]
        public bool IsBlockIfExpired
        {
            get { return _isBlockIfExpired; }
            set
            {
                // Check-in permission depends on this flag, so bound views need the extra
                // notification. EndDate does not raise the same notification when it changes.
                SetValue(ref _isBlockIfExpired, value, () => IsBlockIfExpired);
                RaisePropertyChanged(() => IsCheckInAllowed);
            }
        }

        // Has no DbColumn and is computed on each read. For a member row "R" it shows "R", for a
        // guest row "R*", and when the name is null it shows CompanyName with no asterisk.
        [DisplayName("Name")]
        [GridColumnWidth(140)]
        public string DisplayName => (RecordName != null ? RecordName + (IsMemberRecord ? string.Empty : "*") : CompanyName);

        [DbColumn("display_id", ActualName = "DisplayId")]
        [DisplayName("Member ID")]
        [GridColumnWidth(80)]
        [MaxLength(25)]
        [RequiredProperty("Member ID", false)]
        public string DisplayId
        {
            get { return _displayId; }
            set { SetValue(ref _displayId, value, () => DisplayId); }
        }


        // Display text joined in on read and skipped on update. StatusId is the status value that
        // is kept.
        [DbColumn("status_name", ActualName = "StatusName", IgnoreOnUpdate = true)]
        [DisplayName("Status")]
        [GridColumnWidth(100)]
        [MaxLength(20)]
        public string StatusName
        {
            get { return _statusName; }
            set { SetValue(ref _statusName, value, () => StatusName); }
        }

        [DbColumn("joindate", ActualName = "StartDate")]
        [DisplayName("Start Date")]
        [GridColumnDisplayType(ColumnDisplayTypeEnum.Date)]
        public DateTime? StartDate
        {
            get { return _startDate; }
            set { SetValue(ref _startDate, value, () => StartDate); }
        }

        // Drives IsCheckInAllowed, which compares against DateTime.Today, that is midnight. An end
        // date of today at any time still allows check-in. If the end date is yesterday, check-in
        // is allowed only when IsBlockIfExpired is false, and a null end date always allows it.
        [DbColumn("expiredate", ActualName = "EndDate")]
        [DisplayName("End Date")]
        [GridColumnDisplayType(ColumnDisplayTypeEnum.Date)]
        public DateTime? EndDate
        {
            get { return _endDate; }
            set { SetValue(ref _endDate, value, () => EndDate); }
        }

        [DbColumn("age", ActualName = "Age")]
        [GridColumnWidth(50)]
        [DisplayName("Age")]
        public decimal? Age
        {
            // Zero or negative ages display as blank. Null also stays null, because a comparison
            // with a null decimal is false.
            get { return (_age > 0 ? _age : null); }
            set { SetValue(ref _age, value, () => Age); }
        }

        [DbColumn("email", ActualName = "Email")]
        [DisplayName("Email")]
        [GridColumnWidth(150)]
        [MaxLength(250)]
        public string Email
        {
            get { return _email; }
            set { SetValue(ref _email, value, () => Email); }
        }

        [DbColumn("hmphone", ActualName = "HomePhone")]
        [DisplayName("Home Phone")]
        [GridColumnWidth(100)]
        [MaxLength(20)]
        public string HomePhone
        {
            get { return _homePhone; }
            set { SetValue(ref _homePhone, value, () => HomePhone); }
        }

        #endregion

    }
}
