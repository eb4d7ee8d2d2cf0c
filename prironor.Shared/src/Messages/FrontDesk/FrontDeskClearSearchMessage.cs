namespace prironor.Shared.Messages.FrontDesk;

/// <summary>
/// Asks the front desk to clear its search.
/// </summary>
public class FrontDeskClearSearchMessage
{
	public FrontDeskClearSearchMessage()
	{
	}
}
