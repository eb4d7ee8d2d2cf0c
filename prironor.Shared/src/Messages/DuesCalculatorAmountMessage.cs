namespace prironor.Shared.Messages;

/// <summary>
/// Carries the total worked out by the dues calculator.
/// </summary>
public class DuesCalculatorAmountMessage
{
	#region Constructor(s)

	public DuesCalculatorAmountMessage(decimal amount)
	{
		Amount = amount;
	}

	#endregion

	#region Properties

	public decimal Amount { get; }

	#endregion
}
