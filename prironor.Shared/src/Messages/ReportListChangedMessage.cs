namespace prironor.Shared.Messages;

/// <summary>
/// Sent when the list of user reports changed.
/// </summary>
public class ReportListChangedMessage
{
	public ReportListChangedMessage()
	{
	}
}
