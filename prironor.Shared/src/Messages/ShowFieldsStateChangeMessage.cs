namespace prironor.Shared.Messages;

/// <summary>
/// Tells whether the show-fields command is enabled.
/// </summary>
public class ShowFieldsStateChangeMessage
{
	#region Constructor(s)

	public ShowFieldsStateChangeMessage(bool isEnabled)
	{
		IsEnabled = isEnabled;
	}

	#endregion

	#region Properties

	public bool IsEnabled { get; }

	#endregion
}
