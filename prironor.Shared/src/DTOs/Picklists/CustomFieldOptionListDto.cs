/*
 * Holds one option of a custom pick-list field, loaded per field id through pvCf_Column_Id and
 * saved through sp_LST_ModifyCustomFieldOption. Besides its columns it carries two in-memory
 * markers, IsDeleted and PlaceholderGuid, which XmlIgnore and JsonIgnore keep out of XML and JSON
 * serialization. Through IComboBoxStringDto the option text serves as both the shown text and the
 * value.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Newtonsoft.Json;
using prironor.Shared.Attributes;
using prironor.Shared.Attributes.GridViewColumns;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;

namespace prironor.Shared.DTOs.Picklists
{
    /// <summary>
    /// One choice of a pick-list custom field. Read through the same procedure as
    /// CustomFieldOptionListForCriteriaDto; edited through sp_LST_ModifyCustomFieldOption.
    /// </summary>
    [StoredProcedureGetMultiple("sp_LST_GetCustomFieldOptions", "pvCf_Column_Id")]
    [StoredProcedureUpdate("sp_LST_ModifyCustomFieldOption")]
    [CachableCollection(false)]
    public class CustomFieldOptionListDto : DtoBase, IComboBoxStringDto, IDtoRemote
    {
        #region Properties

        private int _customFieldOptionId;
        [DbColumn("id", IsKey = true)]
        [Browsable(false)]
        public int CustomFieldOptionId
        {
            get => _customFieldOptionId;
            set => SetValue(ref _customFieldOptionId, value);
        }

        private int _customColumnId;
        /// <summary>
        /// Column cf_column_id. Options are fetched per value of the pvCf_Column_Id parameter.
        /// </summary>
        [DbColumn("cf_column_id")]
        [Browsable(false)]
        public int CustomColumnId
        {
            get => _customColumnId;
            set => SetValue(ref _customColumnId, value);
        }

        private string _optionValue;
        [DbColumn("list_value")]
        [DisplayName("Option")]
        [GridColumnWidthAuto]
        public string OptionValue
        {
            get => _optionValue;
            set => SetValue(ref _optionValue, value);
        }

        private int _sortOrder;
        [DbColumn("sort_order")]
        [Browsable(false)]
        public int SortOrder
        {
            get => _sortOrder;
            set => SetValue(ref _sortOrder, value);
        }

        private bool _isDefault;
        /// <summary>
        /// Declared with DbType string although the property is a bool. Unlike the other pick
        /// lists, it is not tagged with a check box display type.
        /// </summary>
        [DbColumn("default_ind", DbType = typeof(string))]
        [DisplayName("Default")]
        public bool IsDefault
        {
            get => _isDefault;
            set => SetValue(ref _isDefault, value);
        }

        #endregion Properties

        /// <summary>
        /// IsDeleted goes through SetValue like the column properties. PlaceholderGuid below is a
        /// plain auto-property whose initializer gives every instance, whether loaded or new, its
        /// own Guid.
        /// </summary>
        private bool _isDeleted;
        /// <summary>
        /// Marks a stored option for deletion on the next save; not a column.
        /// </summary>
        [Browsable(false)]
        [XmlIgnore]
        [JsonIgnore]
        public bool IsDeleted
        {
            get => _isDeleted;
            set => SetValue(ref _isDeleted, value);
        }

        /// <summary>
        /// Tells rows apart before they have an id, for example while they are moved in the grid; not a
        /// column.
        /// </summary>
        [Browsable(false)]
        [XmlIgnore]
        [JsonIgnore]
        public Guid PlaceholderGuid { get; set; } = Guid.NewGuid();

        #region IComboBoxStringDto Members

        /// <summary>
        /// DataValueProperty and DisplayValueProperty both read and write OptionValue. A combo box
        /// therefore holds the option text rather than CustomFieldOptionId, and setting either one
        /// changes the option text.
        /// </summary>
        [Browsable(false)]
        public string DataValueProperty
        {
            get => OptionValue;
            set => OptionValue = value;
        }

        [Browsable(false)]
        public string DisplayValueProperty
        {
            get => OptionValue;
            set => OptionValue = value;
        }

        [Browsable(false)]
        public bool IsDefaultProperty
        {
            // Passes straight through to IsDefault.
            get => IsDefault;
            set => IsDefault = value;
        }

        #endregion IComboBoxStringDto Members
    }
}
