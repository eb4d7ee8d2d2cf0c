using System;
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Database
{
    /// <summary>
    /// A user logged in to the database from another address, read for the local address given.
    /// </summary>
    [StoredProcedureGetMultiple("sp_SYS_GetLoggedInUsers", "pvLocalIp")]
    public class LoggedInUserDto : DtoBase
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
    }
}
