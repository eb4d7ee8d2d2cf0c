namespace prironor.Enum
{
	public enum StatusAutoPostTypeEnum
	{
		/// <summary>
		/// Starts at 1, so a zero value matches no posting rule.
		/// </summary>
		SpecificDate = 1,
		StartDate = 2,
		EndDate = 3,
		NewRecordSave = 4,

		// Other names the callers use for the members above.
		SpecificDates = SpecificDate,

		Exclusion = 5,
	}
}
