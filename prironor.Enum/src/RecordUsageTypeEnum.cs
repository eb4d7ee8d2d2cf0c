namespace prironor.Enum
{
	// The RecordUsageTypeEnum must match the ItemType field
	// of the ItemUsage database table

	public enum RecordUsageTypeEnum
	{
		/// <summary>
		/// The values are stored in ItemUsage, so renumbering breaks rows already saved; 5 to 8 are
		/// unused.
		/// </summary>
		Members = 1,
		Groups = 2,
		MembersAndGroups = 3,
		Activities = 4,
		Freetext = 9,
		MemberAssociations = 10,
		GroupAssociations = 11,
		FriendsAndFamily = 12,
		AnyPostings = 13,
		Email = 14,

		// Other names the callers use for the members above.
		MemberGroup = MembersAndGroups,

		Item = 15,
	}
}
