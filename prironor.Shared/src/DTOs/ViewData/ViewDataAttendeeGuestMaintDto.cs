/*
 * Passes an activity id, an attendee id and name, and a guest list to a guest maintenance view.
 * The BindingList is kept by reference, so edits made through GuestList reach the caller's list.
 */
namespace prironor.Shared.DTOs.ViewData
{
    using System.ComponentModel;

    using Activities;

    public class ViewDataAttendeeGuestMaintDto : ViewDataDto
    {
        public ViewDataAttendeeGuestMaintDto(int activityId, int attendId, string attendeeName, BindingList<ActivityGuestDto> guestList)
        {
            ActivityId = activityId;
            AttendId = attendId;
            GuestList = guestList;
            AttendeeName = attendeeName;
        }

        public BindingList<ActivityGuestDto> GuestList { get; }
        public int ActivityId { get; }
        public int AttendId { get; }
        public string AttendeeName { get; }
    }
}
