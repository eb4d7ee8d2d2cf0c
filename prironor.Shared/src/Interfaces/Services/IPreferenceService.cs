/*
 * Declares a way to read one user preference by its Preference key, save a preference record, and
 * reload all preferences.
 */
using prironor.Enum;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Exceptions;

namespace prironor.Shared.Interfaces.Services
{
    /// <summary>
    /// Get and set user application preferences
    /// </summary>
    public interface IPreferenceService
    {
        UserPreferenceDto GetPreference(Preference preferenceKey);

        /// <summary>
        /// Saving and reloading both report success or failure through an IResult.
        /// </summary>
        IResult SetPreference(UserPreferenceDto preferenceDto);

        IResult RefreshAllPreferences();
    }
}
