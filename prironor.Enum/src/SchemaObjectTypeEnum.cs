namespace prironor.Enum
{
	/// <summary>
	/// No values are given, so these count up from zero in the order listed and reordering changes
	/// them.
	/// </summary>
	public enum SchemaObjectTypeEnum
	{
		Table,
		DefaultData,
		Function,
		StoredProcedure,
		View,
		MiscScript,

		// Other names the callers use for the members above.
		Functions = Function,
		StoredProcedures = StoredProcedure,
		Defaults = DefaultData,
		Views = View,
		Tables = Table,
		Scripts = MiscScript,
		Data = DefaultData,

		Triggers = 6,
	}
}
