/*
 * Pairs a group id with its name as a read-only command result; both values are fixed when the
 * object is constructed.
 */
namespace prironor.Shared.DTOs.CommandResults
{
    public class GroupIdForNameCommandResultsDto
    {
        public GroupIdForNameCommandResultsDto(int groupId, string groupName)
        {
            GroupId = groupId;
            GroupName = groupName;
        }

        public int GroupId { get; }
        public string GroupName { get; }
    }
}
