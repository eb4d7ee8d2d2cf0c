/*
 * Describes one group-name entry: an integer key from column id, the name from column clubname and
 * a default flag from default_ind, listed through sp_LST_GetGroupNames. It names no update
 * procedure and sets no CachableCollection attribute. Its ISystemListRecordDto members forward to
 * GroupName, GroupId and IsDefault.
 */
using prironor.Shared.Attributes;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;


namespace prironor.Shared.DTOs.Picklists
{
	/// <summary>
	/// <para>Library.Shared.DTOs.Picklists.GroupNameListDto</para>
	/// <para>• Class used to set properties for GroupNameListDto objects.</para>
	/// </summary>
    [StoredProcedureGetMultiple("sp_LST_GetGroupNames")]
    public class GroupNameListDto : DtoBase, ISystemListRecordDto
    {
        #region Constructors (1)

        public GroupNameListDto()
        {
        }

        #endregion Constructors

        #region Properties
	
        private int _groupId;
        [DbColumn("id", IsKey = true)]
        public int GroupId
        {
            get => _groupId;
			set => SetValue(ref _groupId, value);
        }
	
        private string _groupName;
        /// <summary>
        /// The GroupName property reads the clubname column; the property and column names differ,
        /// so searching for one will not find the other.
        /// </summary>
        [DbColumn("clubname")]
        public string GroupName
        {
            get => _groupName;
			set => SetValue(ref _groupName, value);
        }
	
        private bool _isDefault;
        [DbColumn("default_ind", DbType = typeof(string))]
        public bool IsDefault
        {
            get => _isDefault;
			set => SetValue(ref _isDefault, value);
        }

        #endregion Properties

        #region ISystemListRecordDto Members

        public string DisplayValueProperty
        {
            get => GroupName;
            set => GroupName = value;
        }

        public int DataValueProperty
        {
            get => GroupId;
            set => GroupId = value;
        }

        public bool IsDefaultProperty
        {
            get => IsDefault;
            set => IsDefault = value;
        }

        #endregion
    }
}
