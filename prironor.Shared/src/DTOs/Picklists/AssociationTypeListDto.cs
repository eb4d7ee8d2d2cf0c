/*
 * Holds one association type for a picklist: a key, a name of at most 50 characters and a default
 * flag. These are mapped by DbColumn and moved through the get and modify procedures named on the
 * class. Setters route through the base SetValue. The closing interface properties let shared
 * combo box and system list code use the record without knowing its property names.
 */
using prironor.Shared.Attributes;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using prironor.Shared.Base;
using System.Data;
using static prironor.Enum.EnumConstants;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Attributes.GridViewColumns;
using prironor.Enum;

namespace prironor.Shared.DTOs.Picklists
{
    [CachableCollection(false)]
    [StoredProcedureUpdate("sp_LST_ModifyAssociationType")]
    [StoredProcedureGetMultiple("sp_LST_GetAssociationTypes")]
    public class AssociationTypeListDto : DtoBase, ISystemListRecordDto, IComboBoxIntDto
    {
        #region fields
        private int _associationTypeId;
        private string _associationTypeName;
        private bool _isDefault;
        #endregion

        #region props
        [DbColumn("id", IsKey = true)]
        public int AssociationTypeId
        {
            get => _associationTypeId;
            set => SetValue(ref _associationTypeId, value);
        }

        /// <summary>
        /// The column is relationship_type_name, which does not match the property name, so queries
        /// and procedures must use that column. The required-field label, Association Type, differs
        /// from the grid header, Name.
        /// </summary>
        [RequiredProperty("Association Type", false)]
        [MaxLength(50)]
        [DisplayName("Name")]
        [GridColumnSort(1)]
        [GridColumnWidthAuto]
        [DbColumn("relationship_type_name")]
        public string AssociationTypeName
        {
            get => _associationTypeName;
            set => SetValue(ref _associationTypeName, value);
        }

        /// <summary>
        /// Like the other default flags, this bool is declared over a string default_ind column.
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
        /// Assigning DisplayValueProperty sets AssociationTypeName, so the 50-character limit above
        /// applies to it as well.
        /// </summary>
        public string DisplayValueProperty { get => AssociationTypeName; set => AssociationTypeName = value; }
        public int DataValueProperty { get => AssociationTypeId; set => AssociationTypeId = value; }
        public bool IsDefaultProperty { get => IsDefault; set => IsDefault = value; }
        #endregion

        #region methods

        #endregion

    }
}
