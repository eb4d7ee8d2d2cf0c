/*
 * Holds the preference keys and user preference values for a sent mail grid preferences view, with
 * a ChangesMade flag that starts false.
 */
namespace prironor.Shared.DTOs.ViewData
{
    using System.Collections.Generic;

    using Picklists;

    using Workspaces;

    using Enum = prironor.Enum;

    public class ViewDataSentMailGridPreferenceDto : ViewDataDto
    {
        public ViewDataSentMailGridPreferenceDto(List<Enum.Preference> preferenceList, List<UserPreferenceDto> preferenceDtoList)
        {
            this.PreferenceList = preferenceList;
            this.PreferenceDtoList = preferenceDtoList;
        }

        public List<Enum.Preference> PreferenceList { get; set; }
        public List<UserPreferenceDto> PreferenceDtoList { get; set; }
        public bool ChangesMade { get; set; }

        /// <summary>
        /// True when any preference value reports a change and false for an empty list, regardless
        /// of ChangesMade.
        /// </summary>
        public bool IsSettingsActive
            => PreferenceDtoList.Exists(p => p.IsPreferenceValueChanged);
    }
}
