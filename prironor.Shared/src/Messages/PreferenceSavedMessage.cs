using prironor.Shared.DTOs.Picklists;

namespace prironor.Shared.Messages;

/// <summary>
/// Sent with the preference id as token after a user preference has been saved, carrying the saved preference.
/// </summary>
public class PreferenceSavedMessage
{
	#region Constructor(s)

	public PreferenceSavedMessage(UserPreferenceDto userPreference)
	{
		UserPreference = userPreference;
	}

	#endregion

	#region Properties

	public UserPreferenceDto UserPreference { get; }

	#endregion
}
