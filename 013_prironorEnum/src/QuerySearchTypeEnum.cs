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
	}
}
