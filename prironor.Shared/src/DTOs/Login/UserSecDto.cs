using System;
using System.ComponentModel;
using prironor.Shared.Attributes;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;

namespace prironor.Shared.DTOs.Login
{
    /// <summary>
    /// A user of the program: login name, password hash, security group, state flags and contact
    /// details.
    /// </summary>
    [StoredProcedureGetMultiple("sp_SYS_GetUsers", "pvListView")]
    [StoredProcedureGetSingle("sp_SYS_GetUser", "pvUser_Sec_Id")]
    [StoredProcedureUpdate("sp_SYS_ModifyUser")]
    public class UserSecDto : DtoBase, ISystemListRecordDto
    {
        /// <summary>
        /// This is the key column, and DataValueProperty reads and writes this same field.
        /// </summary>
        private int _userSecId;
        [DbColumn("id", IsKey = true)]
        [Browsable(false)]
        public int UserSecId
        {
            get => _userSecId;
            set => SetValue(ref _userSecId, value, nameof(UserSecId));
        }

        private string _userName;
        [DbColumn("username")]
        [DisplayName("User Name")]
        public string UserName
        {
            get => _userName;
            set => SetValue(ref _userName, value, nameof(UserName));
        }

        /// <summary>
        /// Browsable(false) keeps this out of grids. The class does no hashing or checking; it only
        /// stores the column value through SetValue.
        /// </summary>
        private string _userpass;
        [DbColumn("userpass")]
        [Browsable(false)]
        public string Userpass
        {
            get => _userpass;
            set => SetValue(ref _userpass, value, nameof(Userpass));
        }

        /// <summary>
        /// Marked ZeroIntIsNull, like the lookup ids in the member classes. The group's name
        /// arrives separately in SecurityGroupName.
        /// </summary>
        private int _secGroupId;
        [DbColumn("sec_group_id", ZeroIntIsNull = true)]
        [Browsable(false)]
        public int SecGroupId
        {
            get => _secGroupId;
            set => SetValue(ref _secGroupId, value, nameof(SecGroupId));
        }

        /// <summary>
        /// Arrives with the user row for display and is marked IgnoreOnUpdate. The group is chosen
        /// through SecGroupId, not through this name.
        /// </summary>
        private string _securityGroupName;
        [DbColumn("sec_group_name", IgnoreOnUpdate = true)]
        [DisplayName("Security Group")]
        public string SecurityGroupName
        {
            get => _securityGroupName;
            set => SetValue(ref _securityGroupName, value, nameof(SecurityGroupName));
        }

        /// <summary>
        /// This is the only flag left browsable, shown under the header "Active". All four flags
        /// name string as their DbType.
        /// </summary>
        private bool _isActive;
        [DbColumn("active_ind", DbType = typeof(string))]
        [DisplayName("Active")]
        public bool IsActive
        {
            get => _isActive;
            set => SetValue(ref _isActive, value, nameof(IsActive));
        }

        private bool _isHidden;
        [DbColumn("hidden_ind", DbType = typeof(string))]
        [Browsable(false)]
        public bool IsHidden
        {
            get => _isHidden;
            set => SetValue(ref _isHidden, value, nameof(IsHidden));
        }

        private bool _isLoggedIn;
        [DbColumn("login_ind", DbType = typeof(string))]
        [Browsable(false)]
        public bool IsLoggedIn
        {
            get => _isLoggedIn;
            set => SetValue(ref _isLoggedIn, value, nameof(IsLoggedIn));
        }

        private string _realName;
        [DbColumn("real_name")]
        [DisplayName("Name")]
        public string RealName
        {
            get => _realName;
            set => SetValue(ref _realName, value, nameof(RealName));
        }

        private string _userEmail;
        [DbColumn("user_email")]
        [Browsable(false)]
        public string UserEmail
        {
            get => _userEmail;
            set => SetValue(ref _userEmail, value, nameof(UserEmail));
        }

        private string _userPhone;
        [DbColumn("user_phone")]
        [Browsable(false)]
        public string UserPhone
        {
            get => _userPhone;
            set => SetValue(ref _userPhone, value, nameof(UserPhone));
        }

        private string _userAddress;
        [DbColumn("user_address")]
        [Browsable(false)]
        public string UserAddress
        {
            get => _userAddress;
            set => SetValue(ref _userAddress, value, nameof(UserAddress));
        }

        private string _comments;
        [DbColumn("comments")]
        [Browsable(false)]
        public string Comments
        {
            get => _comments;
            set => SetValue(ref _comments, value, nameof(Comments));
        }

        /// <summary>
        /// Marked IgnoreOnUpdate, so this is read but not sent on update. Because it is nullable,
        /// it can be empty for a user.
        /// </summary>
        private DateTime? _lastLoginDate;
        [DbColumn("last_login_date", IgnoreOnUpdate = true)]
        [Browsable(false)]
        public DateTime? LastLoginDate
        {
            get => _lastLoginDate;
            set => SetValue(ref _lastLoginDate, value, nameof(LastLoginDate));
        }

        /// <summary>
        /// This is a plain DateTime, unlike LastLoginDate, so an unset value is DateTime.MinValue
        /// rather than null.
        /// </summary>
        private DateTime _createdDate;
        [DbColumn("created_date")]
        [Browsable(false)]
        public DateTime CreatedDate
        {
            get => _createdDate;
            set => SetValue(ref _createdDate, value, nameof(CreatedDate));
        }

        private DateTime _updatedDate;
        [DbColumn("updated_date")]
        [Browsable(false)]
        public DateTime UpdatedDate
        {
            get => _updatedDate;
            set => SetValue(ref _updatedDate, value, nameof(UpdatedDate));
        }

        /// <summary>
        /// The user making the change, set where no logged-in user exists yet (database creation).
        /// </summary>
        [Browsable(false)]
        public int CurrentUserId { get; set; }

        #region Combobox
        /// <summary>
        /// Setting this writes UserName, so the change notification goes out under the name
        /// UserName, not DisplayValueProperty.
        /// </summary>
        [Browsable(false)]
        public string DisplayValueProperty { get => UserName; set => UserName = value; }
        /// <summary>
        /// Works the same way for the id: both reading and writing go to UserSecId.
        /// </summary>
        [Browsable(false)]
        public int DataValueProperty { get => UserSecId; set => UserSecId = value; }
        /// <summary>
        /// An auto-property with no backing field, no DbColumn and no change notification.
        /// </summary>
        [Browsable(false)]
        public bool IsDefaultProperty { get; set; }
        #endregion
    }
}
