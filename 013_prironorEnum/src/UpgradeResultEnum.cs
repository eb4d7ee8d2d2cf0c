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
	}
}
