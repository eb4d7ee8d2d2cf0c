/*
 * Describes one criteria-type row for a picklist: an integer key, a name and two flags, each tied
 * to a named database column by DbColumn attributes. The class names
 * sp_LST_GetCustomFieldCriteriaTypes as its list procedure and sets CachableCollection(true). The
 * three ISystemListRecordDto members forward to CriteriaTypeId, CriteriaTypeName and IsDefault, so
 * a generic list control reads and writes the same fields as the typed properties.
 */
using prironor.Shared.Attributes;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;


namespace prironor.Shared.DTOs.Picklists
{
	/// <summary>
	/// <para>Library.Shared.DTOs.Picklists.CustomFieldCriteriaTypeDto</para>
	/// <para>• Class used to set properties for CustomFieldCriteriaTypeDto objects.</para>
	/// </summary>
    [StoredProcedureGetMultiple("sp_LST_GetCustomFieldCriteriaTypes")]
    [CachableCollection(true)]
    public class CustomFieldCriteriaTypeDto : DtoBase, ISystemListRecordDto
    {
        #region Constructors (1)

        public CustomFieldCriteriaTypeDto()
        {
        }

        #endregion Constructors

        #region Properties
	
        private int _criteriaTypeId;
        [DbColumn("id", IsKey = true)]
        public int CriteriaTypeId
        {
            get => _criteriaTypeId;
			set => SetValue(ref _criteriaTypeId, value);
        }
	
        private string _criteriaTypeName;
        [DbColumn("cf_style_name")]
        public string CriteriaTypeName
        {
            get => _criteriaTypeName;
			set => SetValue(ref _criteriaTypeName, value);
        }
	
        private bool _isList;
        /// <summary>
        /// The attribute declares list_ind as string-typed even though the property is bool;
        /// default_ind below uses the same pairing.
        /// </summary>
        [DbColumn("list_ind", DbType = typeof(string))]
        public bool IsList
        {
            get => _isList;
			set => SetValue(ref _isList, value);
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

        /// <summary>
        /// DisplayValueProperty has no field of its own: reading it returns CriteriaTypeName, and
        /// setting it goes through the CriteriaTypeName setter.
        /// </summary>
        public string DisplayValueProperty
        {
            get => CriteriaTypeName;
            set => CriteriaTypeName = value;
        }

        public int DataValueProperty
        {
            get => CriteriaTypeId;
            set => CriteriaTypeId = value;
        }

        public bool IsDefaultProperty
        {
            get => IsDefault;
            set => IsDefault = value;
        }

        #endregion
    }
}
