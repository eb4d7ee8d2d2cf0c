namespace prironor.Shared.Messages;

/// <summary>
/// Tells whether preferences are saved automatically.
/// </summary>
public class PreferenceAutoSaveChangedMessage
{
	#region Constructor(s)

	public PreferenceAutoSaveChangedMessage(bool isAutoSaveOn)
	{
		IsAutoSaveOn = isAutoSaveOn;
	}

	#endregion

	#region Properties

	public bool IsAutoSaveOn { get; }

	#endregion
}
