/*
 * Attendee preview list filled by sp_ACT_PreviewAttendees, with all columns inherited from
 * PreviewActivityAttendeesDto.
 */
using prironor.Shared.Attributes;

namespace prironor.Shared.DTOs.Activities.Previews
{
    [StoredProcedureGetMultiple("sp_ACT_PreviewAttendees", "pvActivity_ID")]
    public class PreviewActivityAttendeesPaidOptDto : PreviewActivityAttendeesDto
    { }
}
