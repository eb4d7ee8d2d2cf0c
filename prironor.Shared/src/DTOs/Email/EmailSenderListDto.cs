/*
 * Holds one sender choice, a user id and user name, for a combo box filled by a parameterless list
 * procedure. The combo box text and value map straight to these two properties.
 */
using prironor.Shared.Attributes;
using prironor.Shared.Base;

using prironor.Shared.Interfaces.Dtos;

namespace prironor.Shared.DTOs.Email
{
    [StoredProcedureGetMultiple("sp_LST_GetEmailSenders")]
    public class EmailSenderListDto : DtoBase, IComboBoxIntDto
    {
        private int _userSecId;
        private string _userName;

        //UserSecId (id)
        [DbColumn("id", IsKey = true)]
        public int UserSecId
        {
            get => _userSecId;
            set => SetValue(ref _userSecId, value);
        }

        //UserName (username)
        [DbColumn("username")]
        public string UserName
        {
            get => _userName;
            set => SetValue(ref _userName, value);
        }

        #region Combobox
        public string DisplayValueProperty { get => UserName; set => UserName = value; }
        public int DataValueProperty { get => UserSecId; set => UserSecId = value; }
        /// <summary>
        /// Not backed by any column, so it stays false unless a caller sets it.
        /// </summary>
        public bool IsDefaultProperty { get; set; }
        #endregion
    }
}
