namespace prironor.Enum
{
	/// <summary>
	/// After None the values count 1 to 4 in the order listed.
	/// </summary>
	public enum StoredProcedureTypeEnum
	{
		None = 0,
		SelectOne,
		SelectMany,
		Update,
		SelectFirstRow,

		// Other names the callers use for the members above.
		GetSingle = SelectOne,
		GetMultiple = SelectMany,
		GetFirstRow = SelectFirstRow,
	}
}
