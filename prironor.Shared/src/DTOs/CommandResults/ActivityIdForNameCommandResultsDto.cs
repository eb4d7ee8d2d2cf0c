/*
 * Pairs an activity id with its name as a read-only command result; the constructor sets both
 * values once.
 */
namespace prironor.Shared.DTOs.CommandResults
{
    public class ActivityIdForNameCommandResultsDto
    {
        public ActivityIdForNameCommandResultsDto(int activityId, string activityName)
        {
            ActivityId = activityId;
            ActivityName = activityName;
        }

        public int ActivityId { get; }
        public string ActivityName { get; }
    }
}
