/*
 * One front-desk search hit, either a member record or a person record depending on the
 * IsMemberRecord flag. It carries ids, name, company, address, status, photo, contact details,
 * comments, and an optional age and date range. IsCheckInAllowed, NameAndAddressDisplay and
 * DisplayName are read-only. The other fields are settable. StartDate, EndDate and Age are
 * nullable.
 */
using System;

namespace prironor.Shared.Interfaces.Dtos
{
    public interface IFrontDeskSearchResultDto
    {
        bool IsCheckInAllowed { get; }
        Int32 MemberId { get; set; }
        Int32 PersonId { get; set; }
        Boolean IsMemberRecord { get; set; }
        String RecordName { get; set; }
        String CompanyName { get; set; }
        String NameAndAddressDisplay { get; }
        String AddressDisplay { get; set; }
        Int32 StatusId { get; set; }
        String Photo { get; set; }
        Int32 RecordPhotoId { get; set; }
        String Comments { get; set; }
        Boolean IsBlockIfExpired { get; set; }
        String DisplayName { get; }
        String DisplayId { get; set; }
        String StatusName { get; set; }
        DateTime? StartDate { get; set; }
        DateTime? EndDate { get; set; }
        Decimal? Age { get; set; }
        String Email { get; set; }
        String HomePhone { get; set; }
    }
}
