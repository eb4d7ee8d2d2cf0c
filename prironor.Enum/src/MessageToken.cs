/*
 * Numbers the message tokens: 0 to 17 run without gaps, and later tokens jump ahead (22, 23, 27
 * and up), with several names aliased to earlier values.
 */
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
        ExternalRequest = 14,

        // Other names the callers use for the members above.
        Group = GroupAction,
        Activity = ActivityAction,
        Reports = ReportsAction,
        Member = MemberAction,
        MemberBulkUpdateWindow = MemberBulkUpd,
        Documents = DocumentsAction,
        /// <summary>
        /// Unknown and None are both 0, the value a default MessageToken takes.
        /// </summary>
        Unknown = None,

        ActiveWorkspaceScreenUpdated = 15,
        SelectedRibbonMenu = 16,
        MainToken = 17,
        /// <summary>
        /// MemberMaint equals MemberAction (1), so a receiver that filters on MemberAction also
        /// handles messages sent as MemberMaint.
        /// </summary>
        MemberMaint = MemberAction,
        DocumentWorkspace = DocumentsAction,
        DocumentControl = DocumentsAction,
        /// <summary>
        /// Numbers such as 18 to 21 are unused here, and a new token given an existing number would
        /// become an alias of that token.
        /// </summary>
        ReportViewerMenu = 22,
        Main = 23,
        ActivityName = 27,
        EstimatingPreviewReload = 28,
        DocumentsPreviewReload = 29,
        MailingsPreviewReload = 30,
        FrontDeskWorkspace = 31,
        ActivitySearch = 34,
        UpdatePanelTitle = 37,
        MemberButtonPressed = 39,
        GroupButtonPressed = 40,
        ActivityButtonPressed = 41,
        /// <summary>
        /// MemberBulkUpdDirty has the same value as MemberBulkUpd (13), so the value alone cannot
        /// tell them apart.
        /// </summary>
        MemberBulkUpdDirty = MemberBulkUpd,
    }
}
