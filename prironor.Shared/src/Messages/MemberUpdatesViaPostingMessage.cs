using System;

namespace prironor.Shared.Messages;

/// <summary>
/// Carries the membership status and dates a posting set for a member.
/// </summary>
public class MemberUpdatesViaPostingMessage
{
	#region Constructor(s)

	public MemberUpdatesViaPostingMessage(int memberId, int? statusId, DateTime? startDate, DateTime? endDate)
	{
		MemberId = memberId;
		StatusId = statusId;
		StartDate = startDate;
		EndDate = endDate;
	}

	#endregion

	#region Properties

	public int MemberId { get; }

	public int? StatusId { get; }

	public DateTime? StartDate { get; }

	public DateTime? EndDate { get; }

	#endregion
}
