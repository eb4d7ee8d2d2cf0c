/*
 * Holds one auto-post type row from sp_LST_GetStatusAutopostTypes, in a collection marked
 * cachable. The id, description and default_ind flag are mapped and stored through SetValue. All
 * three combo-box members read and write those same properties, so the combo-box default is the
 * stored default_ind value rather than a separate setting.
 */
using prironor.Shared.Attributes;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;

namespace prironor.Shared.DTOs.Picklists
{
    [StoredProcedureGetMultiple("sp_LST_GetStatusAutopostTypes")]
    [CachableCollection(true)]
    public class StatusAutoPostTypeListDto : DtoBase, IComboBoxIntDto, ISystemListRecordDto
    {
        private int _autoPostTypeId;
        [DbColumn("id", IsKey = true)]
        public int AutoPostTypeId
        {
            get { return _autoPostTypeId; }
            set { SetValue(ref _autoPostTypeId, value); }
        }

        private string _autoPostName;
        [DbColumn("type_description")]
        public string AutoPostName
        {
            get { return _autoPostName; }
            set { SetValue(ref _autoPostName, value); }
        }

        private bool _isDefault;
        [DbColumn("default_ind", DbType = typeof(string))]
        public bool IsDefault
        {
            get { return _isDefault; }
            set { SetValue(ref _isDefault, value); }
        }



        #region IComboBoxIntDto: For setting up combo-boxes

        public string DisplayValueProperty { get { return AutoPostName; } set { AutoPostName = value; } }
        public int DataValueProperty { get { return AutoPostTypeId; } set { AutoPostTypeId = value; } }
        /// <summary>
        /// Setting this writes IsDefault, so it changes the mapped column value too.
        /// </summary>
        public bool IsDefaultProperty { get { return IsDefault; } set { IsDefault = value; } }

        #endregion
    }
}
