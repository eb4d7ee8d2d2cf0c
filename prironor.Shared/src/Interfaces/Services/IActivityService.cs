/*
 * Checks attendance dates against an activity. Each Check method takes an optional date and
 * returns an optional date. The range check returns a bool for an optional date.
 */
using System;
using prironor.Shared.Interfaces.Dtos;

namespace prironor.Shared.Interfaces.Services
{
    public interface IActivityService
    {
        DateTime? CheckAttendanceStartDate(IActivityServiceActivityDto activityDto, DateTime? startDate);
        DateTime? CheckAttendanceEndDate(IActivityServiceActivityDto activityDto, DateTime? endDate);
        bool IsAttendanceDateInActivityDateRange(IActivityServiceActivityDto activityDto, DateTime? dateValue);
    }
}
