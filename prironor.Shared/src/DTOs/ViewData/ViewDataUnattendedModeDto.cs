/*
 * Bundles the attendance details, the posting details and the unattended mode option settings for
 * an unattended mode view; all three are read-only references fixed by the constructor.
 */
namespace prironor.Shared.DTOs.ViewData
{
    using Activities;

    using Activities.FrontDesk;

    public class ViewDataUnattendedModeDto : ViewDataDto
    {
        public ViewDataUnattendedModeDto(ActivityAttendanceDto attendanceDetails, ActivityPostingDto postingDetails, UnattendedModeSettingsDto optionSettings)
        {
            this.AttendanceDetails = attendanceDetails;
            this.PostingDetails = postingDetails;
            this.OptionSettings = optionSettings;
        }

        public ActivityAttendanceDto AttendanceDetails { get; }
        public ActivityPostingDto PostingDetails { get; }
        public UnattendedModeSettingsDto OptionSettings { get; }
    }
}
