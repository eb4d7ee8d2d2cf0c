namespace prironor.Shared.Messages;

/// <summary>
/// Asks the attendee lists to reload.
/// </summary>
public class RefreshAttendeeListMessage
{
	public RefreshAttendeeListMessage()
	{
	}
}
