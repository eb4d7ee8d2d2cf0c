/*
 * Kinds of stored binary data, numbered 0 to 15, with alias names that reuse the values of earlier
 * members.
 */
namespace prironor.Enum
{
    public enum BlobDataType
    {
        Undefined = 0,
        MemberPhoto = 1,
        MemberRelatedFile = 2,
        GroupRelatedFile = 3,
        ActivityRelatedFile = 4,
        ReportLogo = 5,
        EmailMessage = 6,
        PersonPhoto = 7,
        FormLetter = 8,
        EmailHtmlSignature = 9,
        GlobalEmailTextSignature = 10,
        GlobalEmailHtmlSignature = 11,
        UdfLogoCardLogo = 12,

        // Other names the callers use for the members above.
        MemberFile = MemberRelatedFile,
        /// <summary>
        /// FamilyPhoto equals PersonPhoto (7), not MemberPhoto; IndMemberPhoto and Member both
        /// equal MemberPhoto (1).
        /// </summary>
        FamilyPhoto = PersonPhoto,
        IndMemberPhoto = MemberPhoto,
        None = Undefined,
        Member = MemberPhoto,

        GeneralFile = 13,
        AgendaFile = 14,
        UserImage = 15,
    }
}
