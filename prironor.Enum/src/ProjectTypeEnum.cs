namespace prironor.Enum
{
	// should match the MySQL CodeSys table, and the 'project' config value
	public enum ProjectTypeEnum
	{
		MemberTies = 0,
		ToolKit = 1,
		ServerUtility = 2,

		// Other names the callers use for the members above.
		Toolkit = ToolKit,
		Database = MemberTies,
		Tool = ServerUtility,
	}
}
