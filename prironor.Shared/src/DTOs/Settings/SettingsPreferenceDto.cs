using System.ComponentModel;
using System.Xml.Serialization;
using Newtonsoft.Json;
using prironor.Enum;
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Settings
{
    /// <summary>
    /// A preference value as the settings read it; UserPreferenceDto adds the user's own row.
    /// BoolValueDisplay reads and writes the stored "Y"/"N" text as a bool.
    /// </summary>
    public class SettingsPreferenceDto : DtoBase
    {
        #region Properties

        private int _preferenceId;
        /// <summary>
        /// The Preference enum value this row belongs to.
        /// </summary>
        [DbColumn("preference_id")]
        public int PreferenceId
        {
            get => _preferenceId;
            set => SetValue(ref _preferenceId, value);
        }

        private int _scopeId;
        /// <summary>
        /// 1 is system-wide; any other scope belongs to one user.
        /// </summary>
        [DbColumn("scope_id", IgnoreOnUpdate = true)]
        public int ScopeId
        {
            get => _scopeId;
            set => SetValue(ref _scopeId, value);
        }

        private string _preferenceValue;
        /// <summary>
        /// The value as stored, always text. A change is told for BoolValueDisplay too, which
        /// reads it.
        /// </summary>
        [DbColumn("preference_value")]
        public string PreferenceValue
        {
            get => _preferenceValue;
            set
            {
                if (SetValue(ref _preferenceValue, value)) RaisePropertyChanged(nameof(BoolValueDisplay));
            }
        }

        #endregion Properties

        /// <summary>
        /// True for a system-wide preference, which is stored without a user.
        /// </summary>
        [Browsable(false)]
        [XmlIgnore]
        [JsonIgnore]
        public bool IsSystemPreference => ScopeId == (int)PreferenceScopeEnum.System;

        /// <summary>
        /// True for a preference each user keeps for themselves.
        /// </summary>
        [Browsable(false)]
        [XmlIgnore]
        [JsonIgnore]
        public bool IsUserPreference => !IsSystemPreference;

        /// <summary>
        /// "Y" reads as true and anything else as false; setting it stores "Y" or "N".
        /// </summary>
        [Browsable(false)]
        [XmlIgnore]
        [JsonIgnore]
        public bool BoolValueDisplay
        {
            get => PreferenceValue == "Y";
            set => PreferenceValue = value ? "Y" : "N";
        }

        /// <summary>
        /// True when the value differs from the one loaded from the database.
        /// </summary>
        [Browsable(false)]
        [XmlIgnore]
        [JsonIgnore]
        public bool IsPreferenceValueChanged => HasPropertyChanged(nameof(PreferenceValue));
    }
}
