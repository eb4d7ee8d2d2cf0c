using System;
using System.ComponentModel.Composition;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Services;

namespace prironor.Client.Common.Services
{
    /// <summary>
    /// Keeps attendance start and end dates inside the dates of the owning activity.
    /// </summary>
    [Export(typeof(IActivityService))]
    public class ActivityService : MtServiceBase, IActivityService
    {
        #region Public methods

        /// <summary>
        /// Act on the specified start date for an attendance record which may not apply, given the activity start
        /// </summary>
        /// <param name="activityDto">The data transfer object containing the activity dates</param>
        /// <param name="startDate">The proposed start date of an attendance record</param>
        public DateTime? CheckAttendanceStartDate(IActivityServiceActivityDto activityDto, DateTime? startDate)
        {
            // A date outside the range is replaced by the activity start, which can itself be
            // null.
            if (IsAttendanceDateInActivityDateRange(activityDto, startDate))
            {
                // Accept the record start date
                return startDate;
            }

            // Use the activity start instead
            Log.Warn($"Attendance start date was outside the range for activity \"{activityDto.ActivityName}.\" " +
                $"The activity start date was used instead.");
            return activityDto.ActivityStartDate;
        }

        /// <summary>
        /// Act on the specified end date for an attendance record which may not apply, given the activity end
        /// </summary>
        /// <param name="activityDto">The data transfer object containing the activity dates</param>
        /// <param name="endDate">The proposed end date of an attendance record</param>
        public DateTime? CheckAttendanceEndDate(IActivityServiceActivityDto activityDto, DateTime? endDate)
        {
            // A date outside the range is replaced by the activity end, which can itself be null.
            if (IsAttendanceDateInActivityDateRange(activityDto, endDate))
            {
                // Accept the record end date
                return endDate;
            }

            // Use the activity end instead
            Log.Warn($"Attendance end date was outside the range for activity \"{activityDto.ActivityName}.\" " +
                $"The activity end date was used instead.");
            return activityDto.ActivityEndDate;
        }

        /// <summary>
        /// Returns true if the specified attendance date is within the given activity's start/end date range, or false 
        /// if it is outside that range. If the activity has no start and/or end date, then true is returned no matter what.
        /// </summary>
        /// <param name="activityDto">The data transfer object containing the activity dates</param>
        /// <param name="dateValue">The date being tested, can be null</param>
        public bool IsAttendanceDateInActivityDateRange(IActivityServiceActivityDto activityDto, DateTime? dateValue)
        {
            // If activity has no start or end date, then any value is fine
            if (activityDto.ActivityStartDate.HasValue)
                if (activityDto.ActivityEndDate.HasValue && dateValue.HasValue)
                    if (dateValue.Value < activityDto.ActivityStartDate.Value ||
                        dateValue.Value > activityDto.ActivityEndDate.Value) return false;

            // Within the activity date range
            return true;
        }
        #endregion
    }
}
