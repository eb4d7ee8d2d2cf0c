/*
 * Represents the general record of one group. It is read as a single row by the pvGroup_Id
 * parameter and written through the modify procedure. Each stored value maps to a column by its
 * DbColumn attribute and raises changes through SetValue. UpdatedByDisplay is computed from
 * UpdatedDate and UpdatedByName, and only the UpdatedDate setter tells listeners that this text
 * changed.
 */
using System;
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Group
{
    /// <summary>
    /// The general data of one group.
    /// </summary>
    [StoredProcedureGetSingle("sp_GRP_GetGroup", "pvGroup_Id")]
    [StoredProcedureUpdate("sp_GRP_ModifyGroup")]
    public class GroupDto : DtoBase
    {
        private int _groupId;
        /// <summary>
        /// IsKey marks this as the class's only key column.
        /// </summary>
        [DbColumn("id", IsKey = true)]
        public int GroupId
        {
            get => _groupId;
            set => SetValue(ref _groupId, value, nameof(GroupId));
        }

        private string _groupName;
        /// <summary>
        /// The property name GroupName differs from its column, clubname; the DbColumn string
        /// carries the column name.
        /// </summary>
        [DbColumn("clubname")]
        public string GroupName
        {
            get => _groupName;
            set => SetValue(ref _groupName, value, nameof(GroupName));
        }

        private int _groupTypeId;
        /// <summary>
        /// ZeroIntIsNull is set on this id and on both phone-type ids, but not on UpdatedById. The
        /// same columns in GroupDefaultsDto do not carry it.
        /// </summary>
        [DbColumn("group_type_id", ZeroIntIsNull = true)]
        public int GroupTypeId
        {
            get => _groupTypeId;
            set => SetValue(ref _groupTypeId, value, nameof(GroupTypeId));
        }

        private bool _isAutoRelate;
        /// <summary>
        /// Like the other two indicators, this column is declared with DbType string.
        /// </summary>
        [DbColumn("auto_relate_ind", DbType = typeof(string))]
        public bool IsAutoRelate
        {
            get => _isAutoRelate;
            set => SetValue(ref _isAutoRelate, value, nameof(IsAutoRelate));
        }

        private bool _isDefault;
        [DbColumn("default_ind", DbType = typeof(string))]
        public bool IsDefault
        {
            get => _isDefault;
            set => SetValue(ref _isDefault, value, nameof(IsDefault));
        }

        private bool _isIncludeInMailings;
        [DbColumn("mailings_ind", DbType = typeof(string))]
        public bool IsIncludeInMailings
        {
            get => _isIncludeInMailings;
            set => SetValue(ref _isIncludeInMailings, value, nameof(IsIncludeInMailings));
        }

        private int _otherPhoneTypeId1;
        [DbColumn("othphcd1", ZeroIntIsNull = true)]
        public int OtherPhoneTypeId1
        {
            get => _otherPhoneTypeId1;
            set => SetValue(ref _otherPhoneTypeId1, value, nameof(OtherPhoneTypeId1));
        }

        private int _otherPhoneTypeId2;
        [DbColumn("othphcd2", ZeroIntIsNull = true)]
        public int OtherPhoneTypeId2
        {
            get => _otherPhoneTypeId2;
            set => SetValue(ref _otherPhoneTypeId2, value, nameof(OtherPhoneTypeId2));
        }

        private decimal _yearlyDues;
        [DbColumn("yearly_dues")]
        public decimal YearlyDues
        {
            get => _yearlyDues;
            set => SetValue(ref _yearlyDues, value, nameof(YearlyDues));
        }

        private DateTime _updatedDate;
        [DbColumn("updated_date")]
        public DateTime UpdatedDate
        {
            get => _updatedDate;
            set
            {
                // The change for UpdatedByDisplay is raised only when SetValue returns true.
                // Without it, a bound "Last updated" label would keep its old text, since that
                // computed property has no setter of its own. For example, a never-saved group has
                // UpdatedDate at DateTime.MinValue and shows empty text. After a save sets the
                // date, it shows the short date and short time in the current culture, then the
                // name. If UpdatedByName is null, nothing follows "by".
                if (SetValue(ref _updatedDate, value, nameof(UpdatedDate)))
                    RaisePropertyChanged(nameof(UpdatedByDisplay));
            }
        }

        private int _updatedById;
        [DbColumn("updated_by_id")]
        public int UpdatedById
        {
            get => _updatedById;
            set => SetValue(ref _updatedById, value, nameof(UpdatedById));
        }

        private string _updatedByName;
        /// <summary>
        /// Flagged IgnoreOnUpdate while UpdatedById is not. Changing this name raises no change for
        /// UpdatedByDisplay, so that text refreshes only when UpdatedDate changes.
        /// </summary>
        [DbColumn("updated_by_name", IgnoreOnUpdate = true)]
        public string UpdatedByName
        {
            get => _updatedByName;
            set => SetValue(ref _updatedByName, value, nameof(UpdatedByName));
        }

        private string _contactName;
        [DbColumn("contactname")]
        public string ContactName
        {
            get => _contactName;
            set => SetValue(ref _contactName, value, nameof(ContactName));
        }

        private string _emailAddress;
        [DbColumn("club_email")]
        public string EmailAddress
        {
            get => _emailAddress;
            set => SetValue(ref _emailAddress, value, nameof(EmailAddress));
        }

        private string _website;
        [DbColumn("club_website")]
        public string Website
        {
            get => _website;
            set => SetValue(ref _website, value, nameof(Website));
        }

        private string _otherPhone1;
        [DbColumn("othphone1")]
        public string OtherPhone1
        {
            get => _otherPhone1;
            set => SetValue(ref _otherPhone1, value, nameof(OtherPhone1));
        }

        private string _otherPhone2;
        [DbColumn("othphone2")]
        public string OtherPhone2
        {
            get => _otherPhone2;
            set => SetValue(ref _otherPhone2, value, nameof(OtherPhone2));
        }

        /// <summary>
        /// Nullable, unlike UpdatedDate, so a group can have no established date.
        /// </summary>
        private DateTime? _establishedDate;
        [DbColumn("established_date")]
        public DateTime? EstablishedDate
        {
            get => _establishedDate;
            set => SetValue(ref _establishedDate, value, nameof(EstablishedDate));
        }

        private string _comments;
        [DbColumn("comments")]
        public string Comments
        {
            get => _comments;
            set => SetValue(ref _comments, value, nameof(Comments));
        }

        /// <summary>
        /// "Last updated" text for the form, empty for a record never saved.
        /// </summary>
        public string UpdatedByDisplay => UpdatedDate == DateTime.MinValue
            ? string.Empty
            : $"Last updated {UpdatedDate.ToShortDateString()} {UpdatedDate.ToShortTimeString()} by {UpdatedByName}";
    }
}
