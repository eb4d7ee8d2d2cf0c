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
		PostingsForDepositSearch = 5
	}
}
