namespace prironor.Shared.Messages;

/// <summary>
/// Sent when the report columns are wider than the page.
/// </summary>
public class ReportColumnsExceedWidthMessage
{
	public ReportColumnsExceedWidthMessage()
	{
	}
}
