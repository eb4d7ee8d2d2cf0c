namespace prironor.Shared.Messages;

/// <summary>
/// Asks the report settings to become active.
/// </summary>
public class ReportSettingsActivateMessage
{
	public ReportSettingsActivateMessage()
	{
	}
}
