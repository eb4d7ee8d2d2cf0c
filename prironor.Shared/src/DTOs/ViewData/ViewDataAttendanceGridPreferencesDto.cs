/*
 * Holds the preference keys and user preference values for an attendance grid preferences view,
 * plus the calling source, and derives from that source which keys apply.
 */
namespace prironor.Shared.DTOs.ViewData
{
    using System.Collections.Generic;

    using Picklists;

    using Enum = prironor.Enum;

    public class ViewDataAttendanceGridPreferencesDto : ViewDataDto
    {
        public ViewDataAttendanceGridPreferencesDto(List<Enum.Preference> preferenceList
            , List<UserPreferenceDto> preferenceDtoList, Enum.GridPreferenceCallerSource callerSource)
        {
            this.PreferenceList = preferenceList;
            this.PreferenceDtoList = preferenceDtoList;
            this.CallerSource = callerSource;
        }

        public List<Enum.Preference> PreferenceList { get; }
        public List<UserPreferenceDto> PreferenceDtoList { get; }
        public Enum.GridPreferenceCallerSource CallerSource { get; }

        /// <summary>
        /// True once at least one preference value reports a change; an empty list gives false.
        /// </summary>
        public bool IsSettingsActive => PreferenceDtoList.Exists(p => p.IsPreferenceValueChanged);

        /// <summary>
        /// For the ActivityAttendanceMaint caller the key is the raw value 914 cast to Preference;
        /// any other caller gets 0.
        /// </summary>
        public Enum.Preference ActivityIdPreferenceKey
            => CallerSource == Enum.GridPreferenceCallerSource.ActivityAttendanceMaint
                ? (Enum.Preference)914
                : 0;

        /// <summary>
        /// ActivityAttendanceMaint gets the raw value 913, and every other caller gets 104.
        /// </summary>
        public Enum.Preference ActivityTimeFramePreferenceKey
            => CallerSource == Enum.GridPreferenceCallerSource.ActivityAttendanceMaint
                ? (Enum.Preference)913
                : (Enum.Preference)104;
    }
}
