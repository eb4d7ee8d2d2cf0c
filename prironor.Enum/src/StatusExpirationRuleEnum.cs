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

		// Other names the callers use for the members above.
		None = Never,
		Days = StartPlusDays,

		DueDateFromWithdrawDate = 5,
	}
}
