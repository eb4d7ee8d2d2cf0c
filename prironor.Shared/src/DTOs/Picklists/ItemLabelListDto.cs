/*
 * Holds one row of the item label list: an id key, a label name, the label text shown to users, a
 * column name and an active flag. The class attributes name the stored procedures that fetch all
 * rows and modify one. Each property's DbColumn attribute names the column it maps to. The
 * ISystemListRecordDto members at the end alias LabelText and ItemLabelId, so generic list code
 * can read and write them.
 */
using prironor.Shared.Attributes;
using prironor.Shared.Attributes.GridViewColumns;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace prironor.Shared.DTOs.Picklists
{
    [CachableCollection(false)]
    [StoredProcedureGetMultiple("sp_LST_GetItemLabels")]
    [StoredProcedureUpdate("sp_LST_ModifyItemLabel")]
    public class ItemLabelListDto : DtoBase, ISystemListRecordDto
    {
        #region Private Vars

        /// <summary>
        /// Every setter passes its value through the base class SetValue with the property's name
        /// instead of assigning these fields directly, so changes belong in the properties.
        /// </summary>
        private int _itemLabelId;
        private string _labelName;
        private string _labelText;
        private string _columnName;
        private bool _isActive;

        #endregion

        #region Properties

        [DbColumn("id", IsKey = true, PropertyName = nameof(ItemLabelId))]
        public int ItemLabelId
        {
            get { return _itemLabelId; }
            set { SetValue(ref _itemLabelId, value, nameof(ItemLabelId)); }
        }


        [DbColumn("label_name", PropertyName = nameof(LabelName))]
        [DisplayName("Field Name")]
        [MaxLength(20)]
        [GridColumnWidthMax(80)]
        public string LabelName
        {
            get { return _labelName; }
            set { SetValue(ref _labelName, value, nameof(LabelName)); }
        }


        [DbColumn("label_text", PropertyName = nameof(LabelText))]
        [RequiredProperty("Label Text", false)]
        [DisplayName("Label")]
        [MaxLength(10)]
        [GridColumnWidthAuto()]
        public string LabelText
        {
            get { return _labelText; }
            set { SetValue(ref _labelText, value, nameof(LabelText)); }
        }


        [DbColumn("column_name",PropertyName = nameof(ColumnName))]
        public string ColumnName
        {
            get { return _columnName; }
            set { SetValue(ref _columnName, value, nameof(ColumnName)); }
        }


        /// <summary>
        /// Maps to display_ind with a string DbType even though the property is a bool, and
        /// declares DefaultValue true.
        /// </summary>
        [DbColumn("display_ind", DbType = typeof(string), PropertyName = nameof(IsActive), DefaultValue = true)]
        [DisplayName("Active")]
        [GridColumnDisplayType(prironor.Enum.ColumnDisplayTypeEnum.TELERIK_CheckBox)]
        public bool IsActive
        {
            get { return _isActive; }
            set { SetValue(ref _isActive, value, nameof(IsActive)); }
        }

        #endregion

        #region ISystemListRecordDto

        /// <summary>
        /// Writing here writes LabelText, which carries MaxLength(10) and RequiredProperty.
        /// </summary>
        public string DisplayValueProperty
        {
            get { return LabelText; }
            set { LabelText = value; }
        }

        public int DataValueProperty
        {
            get { return ItemLabelId; }
            set { ItemLabelId = value; }
        }

        /// <summary>
        /// Unmapped auto-property with no SetValue call, unrelated to IsActive.
        /// </summary>
        public bool IsDefaultProperty { get; set; }

        #endregion
    }
}
