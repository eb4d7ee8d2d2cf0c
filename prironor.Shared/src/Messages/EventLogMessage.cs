using prironor.Enum;

namespace prironor.Shared.Messages;

/// <summary>
/// Asks for an event log entry: the area, the action and the text.
/// </summary>
public class EventLogMessage
{
	#region Constructor(s)

	public EventLogMessage(EventLogArea logArea, EventLogAction logAction, string logText)
	{
		LogArea = logArea;
		LogAction = logAction;
		LogText = logText;
	}

	#endregion

	#region Properties

	public EventLogArea LogArea { get; }

	public EventLogAction LogAction { get; }

	public string LogText { get; }

	#endregion
}
