namespace prironor.Shared.Messages.FrontDesk;

/// <summary>
/// Asks the front desk to reload its activity list.
/// </summary>
public class FrontDeskRefreshActivityListMessage
{
	public FrontDeskRefreshActivityListMessage()
	{
	}
}
