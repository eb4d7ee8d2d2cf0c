/*
 * Passes the activity, attendance and member ids and the attendee name, together with a
 * BindingList of postings, to a postings maintenance view. The list is stored by reference, so
 * changes made through PostingList are seen by whoever built the object.
 */
namespace prironor.Shared.DTOs.ViewData
{
    using System.ComponentModel;

    using Activities;

    public class ViewDataAttendeePostingsMaintDto : ViewDataDto
    {
        public ViewDataAttendeePostingsMaintDto(int activityId, int attendId, int memberId, string attendeeName, BindingList<ActivityPostingDto> postingList)
        {
            ActivityId = activityId;
            AttendId = attendId;
            MemberId = memberId;
            PostingList = postingList;
            AttendeeName = attendeeName;
        }

        public BindingList<ActivityPostingDto> PostingList { get; }
        public int ActivityId { get; }
        public int AttendId { get; }
        public int MemberId { get; }
        public string AttendeeName { get; }
    }
}
