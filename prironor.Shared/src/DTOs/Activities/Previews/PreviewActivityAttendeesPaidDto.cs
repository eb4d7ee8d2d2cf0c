/*
 * Attendee preview list filled by sp_ACT_PreviewAttendeesPaid, reusing all columns of
 * PreviewActivityAttendeesDto.
 */
using prironor.Shared.Attributes;

namespace prironor.Shared.DTOs.Activities.Previews
{
    [StoredProcedureGetMultiple("sp_ACT_PreviewAttendeesPaid", "pvActivity_ID")]
    public class PreviewActivityAttendeesPaidDto : PreviewActivityAttendeesDto
    { }
}
