namespace prironor.Enum
{
    /// <summary>
    /// Identifies the sender area of a message, so receivers can act only on messages meant for
    /// them.
    /// </summary>
    public enum MessageToken
    {
        None = 0,
        MemberAction = 1,
        MemberRecordAction = 2,
        GroupAction = 3,
        GroupRecordAction = 4,
        ActivityAction = 5,
        ActivityRecordAction = 6,
        FrontDeskAction = 7,
        UnattendedModeAction = 8,
        ReportsAction = 9,
        DocumentsAction = 10,
        DocumentsMemberSearchAction = 11,
        DocumentsGroupSearchAction = 12,
        MemberBulkUpd = 13,
        ExternalRequest = 14
    }
}
