/*
 * Carries one member's id and full name, fetched by the stored procedure named on the class, and
 * exposes them through IComboBoxIntDto as value and display text. The class declares no update
 * procedure and no CachableCollection attribute.
 */
using prironor.Shared.Attributes;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;

namespace prironor.Shared.DTOs.Picklists
{
    [StoredProcedureGetMultiple("sp_LST_GetMemberNames")]
    public class MemberNameListDto : DtoBase, IComboBoxIntDto
    {
        #region Private Vars

        private int _memberId;
        private string _fullName;

        #endregion


        [DbColumn("id", IsKey = true, PropertyName = nameof(MemberId))]
        public int MemberId
        {
            get { return _memberId; }
            set { SetValue(ref _memberId, value, nameof(MemberId)); }
        }


        [DbColumn("full_name", PropertyName = nameof(FullName))]
        public string FullName
        {
            get { return _fullName; }
            set { SetValue(ref _fullName, value, nameof(FullName)); }
        }


        #region IComboBoxIntDto

        public string DisplayValueProperty
        {
            get { return FullName; }
            set { FullName = value; }
        }

        public int DataValueProperty
        {
            get { return MemberId; }
            set { MemberId = value; }
        }

        /// <summary>
        /// Unmapped auto-property, separate from both mapped fields and not routed through
        /// SetValue.
        /// </summary>
        public bool IsDefaultProperty { get; set; }

        #endregion
    }
}
