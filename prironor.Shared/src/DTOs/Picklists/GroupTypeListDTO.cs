/*
 * Describes one group type that is listed through sp_LST_GetGroupTypes and changed through
 * sp_LST_ModifyGroupType, with CachableCollection(false). It holds a key, a name of up to 50
 * characters ranked first in the grid, and a default flag shown as a read-only checkbox. The
 * ISystemListRecordDto members forward to these three properties, so a list control's display
 * text, value and default marker are the same fields the grid shows.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using prironor.Shared.Attributes;
using prironor.Shared.Attributes.GridViewColumns;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;
using prironor.Enum;


namespace prironor.Shared.DTOs.Picklists
{
	/// <summary>
	/// <para>Library.Shared.DTOs.Picklists.GroupTypeListDto</para>
	/// <para>• Class used to set properties for GroupTypeListDto objects.</para>
	/// </summary>
    [StoredProcedureGetMultiple("sp_LST_GetGroupTypes")]
    [StoredProcedureUpdate("sp_LST_ModifyGroupType")]
    [CachableCollection(false)]
    public class GroupTypeListDto : DtoBase, ISystemListRecordDto
    {
        #region Constructors (1)

        public GroupTypeListDto()
        {
        }

        #endregion Constructors

        #region Properties
	
        private int _groupTypeId;
        [DbColumn("id", IsKey = true)]
        public int GroupTypeId
        {
            get => _groupTypeId;
			set => SetValue(ref _groupTypeId, value);
        }
	
        private string _groupTypeName;
        /// <summary>
        /// Unlike GenderName and ItemCategoryName, this name has no RequiredProperty attribute,
        /// only MaxLength(50).
        /// </summary>
        [MaxLength(50)]
        [DisplayName("Name")]
        [DbColumn("club_type_name")]
        [GridColumnSort(1)]
        [GridColumnWidthAuto]
        public string GroupTypeName
        {
            get => _groupTypeName;
			set => SetValue(ref _groupTypeName, value);
        }
	
        private bool _isDefault;
        [DbColumn("default_ind", DbType = typeof(string))]
        [DisplayName("Default")]
        [GridColumnDisplayType(ColumnDisplayTypeEnum.CheckBoxReadOnly)]
        public bool IsDefault
        {
            get => _isDefault;
			set => SetValue(ref _isDefault, value);
        }

        #endregion Properties

        #region ISystemListRecordDto Members

        public string DisplayValueProperty
        {
            get => GroupTypeName;
            set => GroupTypeName = value;
        }

        /// <summary>
        /// The value a list control stores is GroupTypeId, the key of the id column.
        /// </summary>
        public int DataValueProperty
        {
            get => GroupTypeId;
            set => GroupTypeId = value;
        }

        public bool IsDefaultProperty
        {
            get => IsDefault;
            set => IsDefault = value;
        }

        #endregion
    }
}
