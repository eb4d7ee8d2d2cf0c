/*
 * Holds one address type for a picklist: an integer key, a name of at most 25 characters and a
 * default flag. Each value is tied to a database column through DbColumn and is loaded and saved
 * through the stored procedures named on the class. Every setter passes its backing field by
 * reference to the base SetValue. The interface properties re-expose the same values under the
 * generic names that the combo box and system list interfaces use.
 */
using prironor.Shared.Attributes;
using prironor.Shared.Attributes.GridViewColumns;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using prironor.Shared.Base;
using System.Data;
using static prironor.Enum.EnumConstants;
using prironor.Shared.Interfaces.Dtos;
using prironor.Enum;

namespace prironor.Shared.DTOs.Picklists
{
    /// <summary>
    /// CachableCollection gets false here, while the read-only picklists in this document pass true
    /// and name no update procedure.
    /// </summary>
    [CachableCollection(false)]
    [StoredProcedureUpdate("sp_LST_ModifyAddressType")]
    [StoredProcedureGetMultiple("sp_LST_GetAddressTypes")]
    public class AddressTypeListDto : DtoBase, ISystemListRecordDto, IComboBoxIntDto
    {
        #region fields
        private int _addressTypeId;
        private string _addressTypeName;
        private bool _isDefault;
        #endregion

        #region props
        [DbColumn("id", IsKey = true)]
        public int AddressTypeId
        {
            get => _addressTypeId;
            set => SetValue(ref _addressTypeId, value);
        }

        [RequiredProperty("Address Type", false)]
        [MaxLength(25)]
        [DisplayName("Name")]
        [GridColumnWidthAuto]
        [DbColumn("address_type")]
        public string AddressTypeName
        {
            get => _addressTypeName;
            set => SetValue(ref _addressTypeName, value);
        }

        /// <summary>
        /// default_ind is given a string column type behind a bool property, so converting it to a
        /// flag happens wherever DbColumn is read, not here.
        /// </summary>
        [DisplayName("Default")]
        [GridColumnDisplayType(ColumnDisplayTypeEnum.CheckBox)]
        [DbColumn("default_ind", null, DbType = typeof(string))]
        public bool IsDefault
        {
            get => _isDefault;
            set => SetValue(ref _isDefault, value);
        }
        #endregion

        #region interfaceprops
        /// <summary>
        /// Writing through this adapter assigns AddressTypeName, so it goes through the same
        /// SetValue call as a direct assignment.
        /// </summary>
        public string DisplayValueProperty { get => AddressTypeName; set => AddressTypeName = value; }
        public int DataValueProperty { get => AddressTypeId; set => AddressTypeId = value; }
        public bool IsDefaultProperty { get => IsDefault; set => IsDefault = value; }
        #endregion

        #region methods

        #endregion

    }
}
