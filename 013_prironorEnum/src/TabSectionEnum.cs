namespace prironor.Enum
{
	/// <summary>
	/// Each record kind has its own block: members 1 to 11, groups 20 to 26, activities 30 to 34.
	/// </summary>
	public enum TabSectionEnum
	{
		None = 0,

		MemberGeneral = 1,
		MemberDues = 2,
		MemberDonations = 3,
		MemberFriendsFamily = 4,
		MemberRel = 5,
		MemberGroupRel = 6,
		MemberItems = 7,
		MemberToDo = 8,
		MemberFiles = 9,
		MemberActivities = 10,
		MemberCustomFields = 11,

		GroupGeneral = 20,
		GroupItems = 21,
		GroupMembership = 22,
		GroupToDo = 23,
		GroupDues = 24,
		GroupFiles = 25,
		GroupCustomFields = 26,

		ActivityGeneral = 30,
		ActivityAttendance = 31,
		ActivityPostings = 32,
		ActivityFiles = 33,
		ActivityAdvancedSettings = 34
	}
}
