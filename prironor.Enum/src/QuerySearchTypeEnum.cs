namespace prironor.Enum
{
	/// <summary>
	/// Zero marks a search type not yet chosen.
	/// </summary>
	public enum QuerySearchTypeEnum
	{
		Undefined = 0,
		Basic = 1,
		Advanced = 2,

		// Other names the callers use for the members above.
		Adv = Advanced,
		SearchBasic = Basic,
		// The member list's basic search.
		Workspace = Basic,

		Postings_Search = 3,
	}
}
