using System.ComponentModel;
using System.Xml.Serialization;
using Newtonsoft.Json;
using prironor.Shared.Attributes;
using prironor.Shared.DTOs.Settings;

namespace prironor.Shared.DTOs.Picklists
{
    /// <summary>
    /// A preference with the signed-in user's value. A row without UserPreferenceId has no user or
    /// system value yet and carries the definition's default.
    /// </summary>
    [StoredProcedureGetMultiple("sp_SYS_GetUserPreferences", "pvUser_Sec_Id")]
    [StoredProcedureGetSingle("sp_SYS_GetUserPreference", "pvUser_Sec_Id", "pvPreference_Id")]
    [StoredProcedureUpdate("sp_SYS_ModifyUserPreference")]
    [CachableCollection(false)]
    public class UserPreferenceDto : SettingsPreferenceDto
    {
        #region Properties

        private int _userPreferenceId;
        /// <summary>
        /// 0 while no stored value exists for this preference.
        /// </summary>
        [DbColumn("id", IsKey = true)]
        public int UserPreferenceId
        {
            get => _userPreferenceId;
            set => SetValue(ref _userPreferenceId, value);
        }

        private int _userSecId;
        /// <summary>
        /// The owning user, or 0 for a system-wide value.
        /// </summary>
        [DbColumn("user_sec_id")]
        public int UserSecId
        {
            get => _userSecId;
            set => SetValue(ref _userSecId, value);
        }

        #endregion Properties

        private BindingList<PreferenceOptionDto> _optionList;
        /// <summary>
        /// The choices of an option-list preference, filled when the editor first needs them.
        /// </summary>
        [Browsable(false)]
        [XmlIgnore]
        [JsonIgnore]
        public BindingList<PreferenceOptionDto> OptionList
        {
            get => _optionList;
            set => SetValue(ref _optionList, value);
        }

        private PreferenceOptionDto _selectedOption;
        /// <summary>
        /// The option chosen from OptionList; choosing one stores its value as PreferenceValue, so
        /// a pick is a change like any other edit.
        /// </summary>
        [Browsable(false)]
        [XmlIgnore]
        [JsonIgnore]
        public PreferenceOptionDto SelectedOption
        {
            get => _selectedOption;
            set
            {
                if (SetValue(ref _selectedOption, value) && value != null) PreferenceValue = value.DataValue;
            }
        }
    }
}
