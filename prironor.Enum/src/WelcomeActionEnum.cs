namespace prironor.Enum
{
	/// <summary>
	/// Zero is CreateDatabase, the value of an unset field.
	/// </summary>
	public enum WelcomeActionEnum
	{
		CreateDatabase = 0,
		RestoreDatabase = 1,
		HostedDatabase = 2,

		// Other names the callers use for the members above.
		Restore = RestoreDatabase,
		Hosted = HostedDatabase,
		LocalDatabase = CreateDatabase,
		Create = CreateDatabase,
		NewProfile = HostedDatabase,
	}
}
