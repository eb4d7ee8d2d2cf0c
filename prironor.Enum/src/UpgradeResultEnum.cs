namespace prironor.Enum
{
	public enum UpgradeResultEnum
	{
		/// <summary>
		/// Zero means no upgrade was made.
		/// </summary>
		NothingToDo = 0,
		Upgraded = 1,
		Failed = 2,

		// Other names the callers use for the members above.
		Succeeded = Upgraded,
		NoAction = NothingToDo,
		Success = Upgraded,
		NoUpgradeNeeded = NothingToDo,

		Cancelled = 3,
	}
}
