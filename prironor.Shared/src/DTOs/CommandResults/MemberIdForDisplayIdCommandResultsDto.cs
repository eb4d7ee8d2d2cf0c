/*
 * Read-only result of resolving a member's display id, carrying the numeric member id, the name,
 * the display id and the status id, all fixed by the constructor.
 */
namespace prironor.Shared.DTOs.CommandResults
{
    public class MemberIdForDisplayIdCommandResultsDto
    {
        public MemberIdForDisplayIdCommandResultsDto(int memberId, string memberName, string displayId, int statusId)
        {
            MemberId = memberId;
            MemberName = memberName;
            MemberDisplayId = displayId;
            StatusId = statusId;
        }

        public int MemberId { get; }
        public string MemberName { get; }
        public string MemberDisplayId { get; }
        public int StatusId { get; }
    }
}
