namespace prironor.Enum
{
	/// <summary>
	/// Starts at 1, so a zero value matches no expiration rule.
	/// </summary>
	public enum StatusExpirationRuleEnum
	{
		Never = 1,
		EndDate = 2,
		Age = 3,
		StartPlusDays = 4,
	}
}
