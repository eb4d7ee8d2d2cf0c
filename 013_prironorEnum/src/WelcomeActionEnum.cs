namespace prironor.Enum
{
	/// <summary>
	/// Zero is CreateDatabase, the value of an unset field.
	/// </summary>
	public enum WelcomeActionEnum
	{
		CreateDatabase = 0,
		RestoreDatabase = 1,
		HostedDatabase = 2
	}
}
