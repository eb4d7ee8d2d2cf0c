/*
 * Represents one option value in a custom field's list, fetched by sp_LST_GetCustomFieldOptions
 * with a pvCf_Column_Id argument, and holds the value text and a default flag. For
 * IComboBoxStringDto it serves ListValue as both the data value and the display text, and
 * IsDefault as the default marker.
 */
using System.ComponentModel;
using prironor.Shared.Attributes;
using prironor.Shared.Attributes.GridViewColumns;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;


namespace prironor.Shared.DTOs.Picklists
{
	/// <summary>
	/// <para>Library.Shared.DTOs.Picklists.CustomFieldOptionListForCriteriaDto</para>
	/// <para>• Class used to set properties for CustomFieldOptionListForCriteriaDto objects.</para>
	/// </summary>
    [StoredProcedureGetMultiple("sp_LST_GetCustomFieldOptions", "pvCf_Column_Id")]
    public class CustomFieldOptionListForCriteriaDto : DtoBase, IComboBoxStringDto
    {
        #region Constructors (1)

        public CustomFieldOptionListForCriteriaDto()
        {
        }

        #endregion Constructors

        #region Properties
	
        private string _listValue;
        [DbColumn("list_value")]
        [DisplayName("Value")]
        [GridColumnWidthAuto]
        public string ListValue
        {
            get => _listValue;
			set => SetValue(ref _listValue, value);
        }
	
        private bool _isDefault;
        [DbColumn("default_ind", DbType = typeof(string))]
        public bool IsDefault
        {
            get => _isDefault;
			set => SetValue(ref _isDefault, value);
        }

        #endregion Properties

        #region IComboBoxStringDto Members

        /// <summary>
        /// DataValueProperty and DisplayValueProperty both read and write ListValue, so setting
        /// either one changes the other; an option's stored value is also its visible label.
        /// </summary>
        public string DataValueProperty
        {
            get => ListValue;
            set => ListValue = value;
        }

        public string DisplayValueProperty
        {
            get => ListValue;
            set => ListValue = value;
        }

        public bool IsDefaultProperty
        {
            get => IsDefault;
            set => IsDefault = value;
        }

        #endregion
    }
}
