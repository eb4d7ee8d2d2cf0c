/*
 * Holds one row of the user-name list, read by a get procedure that takes no parameters. UserSecId
 * is the key column and UserName is the text. The combobox members of ISystemListRecordDto pass
 * through to these two.
 */
using System;
using prironor.Shared.Attributes;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;

namespace prironor.Shared.DTOs.Database
{
    /// <summary>
    /// Users by name, for the drop-down of the staff user criteria.
    /// </summary>
    [StoredProcedureGetMultiple("sp_SYS_GetUserNames")]
    public class UserNameListDto : DtoBase, ISystemListRecordDto
    {
        private int _userSecId;
        [DbColumn("id", IsKey = true)]
        public int UserSecId
        {
            get => _userSecId;
            set => SetValue(ref _userSecId, value, nameof(UserSecId));
        }

        private string _userName;
        [DbColumn("username")]
        public string UserName
        {
            get => _userName;
            set => SetValue(ref _userName, value, nameof(UserName));
        }

        #region Combobox
        public string DisplayValueProperty { get => UserName; set => UserName = value; }
        public int DataValueProperty { get => UserSecId; set => UserSecId = value; }
        /// <summary>
        /// This has no DbColumn, so rows read from the list never carry a default user; it stays
        /// false unless code sets it.
        /// </summary>
        public bool IsDefaultProperty { get; set; }
        #endregion
    }
}
