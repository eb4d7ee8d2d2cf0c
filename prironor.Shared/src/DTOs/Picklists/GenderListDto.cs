/*
 * Describes one gender row that can be listed and edited: the key, a name, a one-character
 * abbreviation and a default flag, mapped to columns and to grid settings by attributes. The class
 * names sp_LST_GetGenders for listing and sp_LST_ModifyGender for updates, and sets
 * CachableCollection(false). ISystemListRecordDto forwards to GenderName, GenderId and IsDefault,
 * so list controls and the grid work on the same fields.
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
	/// <para>Library.Shared.DTOs.Picklists.GenderListDto</para>
	/// <para>• Class used to set properties for GenderListDto objects.</para>
	/// </summary>
    [StoredProcedureGetMultiple("sp_LST_GetGenders")]
    [StoredProcedureUpdate("sp_LST_ModifyGender")]
    [CachableCollection(false)]
    public class GenderListDto : DtoBase, ISystemListRecordDto
    {
        #region Constructors (1)

        public GenderListDto()
        {
        }

        #endregion Constructors

        #region Properties
	
        private int _genderId;
        [DbColumn("id", IsKey = true)]
        public int GenderId
        {
            get => _genderId;
			set => SetValue(ref _genderId, value);
        }
	
        private string _genderName;
        /// <summary>
        /// RequiredProperty labels this Gender Name while the grid header reads Name; MaxLength(15)
        /// caps the name at 15 characters.
        /// </summary>
        [RequiredProperty("Gender Name")]
        [DbColumn("gender_name")]
        [DisplayName("Name")]
        [MaxLength(15)]
        [GridColumnSort(1)]
        [GridColumnWidthAuto]
        public string GenderName
        {
            get => _genderName;
			set => SetValue(ref _genderName, value);
        }
	
        private string _genderAbbr;
        /// <summary>
        /// MaxLength(1) limits the abbreviation to a single character, and RequiredProperty marks
        /// it as needed alongside the name.
        /// </summary>
        [RequiredProperty("Abbreviation")]
        [DbColumn("gender_abbr")]
        [DisplayName("Abbr")]
        [MaxLength(1)]
        [GridColumnWidthMax(60)]
        public string GenderAbbr
        {
            get => _genderAbbr;
			set => SetValue(ref _genderAbbr, value);
        }
	
        private bool _isDefault;
        /// <summary>
        /// Uses the CheckBoxReadOnly display type, as the flag columns in CustomFieldDefinitionDto
        /// do.
        /// </summary>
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
            get => GenderName;
            set => GenderName = value;
        }

        public int DataValueProperty
        {
            get => GenderId;
            set => GenderId = value;
        }

        public bool IsDefaultProperty
        {
            get => IsDefault;
            set => IsDefault = value;
        }

        #endregion ISystemListRecordDto Members
    }
}
