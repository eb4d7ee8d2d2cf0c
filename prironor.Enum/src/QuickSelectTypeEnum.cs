namespace prironor.Enum
{
	/// <summary>
	/// Values start at zero, so an unset field means a member email recipient search.
	/// </summary>
	public enum QuickSelectTypeEnum
	{
		MemberEmailRecipientSearch = 0,
		GroupEmailRecipientSearch = 1,
		SingleMemberSearch = 2,
		SingleAttendeeSearch = 3,
		MultiAttendeeSearch = 4,
		PostingsForDepositSearch = 5,

		// Other names the callers use for the members above.
		SingleAttendee = SingleAttendeeSearch,
		MultipleAttendee = MultiAttendeeSearch,
		SingleMember = SingleMemberSearch,
		Posting = PostingsForDepositSearch,
		PostingsForDeposit = PostingsForDepositSearch,
		SelectMultiple = MultiAttendeeSearch,
		// The quick member search by name that picks one member (the member quick select button).
		MemberName = SingleMemberSearch,
		MemberForSelect = SingleMemberSearch,

		Member = 6,
		Major = 7,
		Organization = 8,
		Individual = 9,
		MemberMultiSelect = 11,
	}
}
