namespace prironor.Shared.Messages;

/// <summary>
/// Asks for an update check. IsUserRequested is set when the user asked for it, and is false for the check made at start-up.
/// </summary>
public class CheckForUpdatesMessage
{
	#region Constructor(s)

	public CheckForUpdatesMessage() : this(false)
	{
	}

	public CheckForUpdatesMessage(bool isUserRequested)
	{
		IsUserRequested = isUserRequested;
	}

	#endregion

	#region Properties

	public bool IsUserRequested { get; }

	#endregion
}
