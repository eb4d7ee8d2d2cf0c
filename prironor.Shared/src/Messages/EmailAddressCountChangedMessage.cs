namespace prironor.Shared.Messages;

/// <summary>
/// Carries the number of e-mail recipients now listed.
/// </summary>
public class EmailAddressCountChangedMessage
{
	#region Constructor(s)

	public EmailAddressCountChangedMessage(int count)
	{
		Count = count;
	}

	#endregion

	#region Properties

	public int Count { get; }

	#endregion
}
