/*
 * Activity data read by the activity service: optional start and end dates, an enforce-dates flag
 * and the activity name.
 */
using System;

namespace prironor.Shared.Interfaces.Dtos
{
    public interface IActivityServiceActivityDto
    {
        DateTime? ActivityStartDate { get; }
        DateTime? ActivityEndDate { get; }
        bool IsEnforceDates { get; }
        string ActivityName { get; }
    }
}
