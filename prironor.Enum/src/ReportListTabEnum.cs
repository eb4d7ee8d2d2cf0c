namespace prironor.Enum
{
	/// <summary>
	/// None is zero, so an unset tab selects no list.
	/// </summary>
	public enum ReportListTabEnum
	{
		None = 0,
		Member = 1,
		Group = 2,
		Activity = 3,
		General = 4,
		Favorite = 5,

		// Other names the callers use for the members above.
		Favorites = Favorite,
	}
}
