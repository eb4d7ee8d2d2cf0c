/*
 * Constant key strings for forms, tabs, user controls and preview services, plus two lookups over
 * them. Callers compare these values. GetEditMember picks one of the two member record keys from a
 * flag, and GetExportKeyValue fetches any key by its field name through reflection. Field names
 * and values often differ, so a lookup by name and a comparison by value use different strings.
 */
namespace prironor.Enum
{
    /// <summary>
    /// Export keys are string name equivalents of the forms that can be instantiated through
    /// MemberField Explorer.  Keys are needed for searching all the opened tabs or windows for one in the MTFE
    /// assembly.  Because our forms are not all linked through a common parent, we can't iterate through the
    /// Form.ParentForm tree. 
    /// </summary>
    public static class ExportKeys
    {
        // Standard list tabs
        public const string MainFrame = "MainView";
        /// <summary>
        /// Callers compare against the value, while GetExportKeyValue takes the field name, so
        /// GetExportKeyValue("Login") returns "LoginView".
        /// </summary>
        public const string Login = "LoginView";
        public const string Welcome = "WelcomeView";
        /// <summary>
        /// PropertyView is one of the keys whose field name and value are the same text, so a
        /// lookup by name returns its own argument.
        /// </summary>
        public const string PropertyView = "PropertyView";
        public const string SeatsNotice = "SeatsNoticeView";
        /// <summary>
        /// Not every value ends in View: ControlSpy's ends in Form. Keys therefore have to be taken
        /// from these constants rather than built from a pattern.
        /// </summary>
        public const string ControlSpy = "RadControlSpyForm";
        public const string MembershipList = "MembershipListView";
        public const string GroupList = "GroupListView";
        public const string ActivityList = "ActivityListView";
        public const string ActivityFrontDesk = "ActivityFrontDeskView";
        public const string Reports = "ReportsView";
        public const string Documents = "DocumentsView";
        public const string Settings = "SettingsView";
        public const string GeneralToDoList = "GeneralToDoListView";
        /// <summary>
        /// The three user report keys hold values that begin with "Udf", so a search by value has
        /// to use those texts, not the field names.
        /// </summary>
        public const string UserReportList = "UdfReportListView";
        public const string UserReportColumnList = "UdfReportColumnsView";
        public const string UserReportPreview = "UdfReportPreviewView";
        /// <summary>
        /// The view keys follow the same scheme; for example, the field ViewColumnsList maps to
        /// "ViewColumnsView".
        /// </summary>
        public const string ViewList = "ViewListView";
        public const string ViewColumnsList = "ViewColumnsView";
        public const string ViewPreview = "ViewPreviewView";

        // Tabs that open multiple children
        public const string WorkspaceSearch = "WorkspaceSearchView";

        /// <summary>
        /// Of the two query keys, only the second field name ends in View
        /// (WorkspaceSearchSaveQueryView), so GetExportKeyValue needs each name spelled exactly.
        /// </summary>
        public const string WorkspaceSearchLoadQuery = "LoadQueryView";
        public const string WorkspaceSearchSaveQueryView = "SaveQueryView";
        public const string ReportSearch = "ReportSearchView";
        /// <summary>
        /// EditMember and EditMemberReduced are the two keys that GetEditMember chooses between.
        /// </summary>
        public const string EditMember = "MemberRecordView";
        public const string EditMemberReduced = "MemberRecordShortView";
        public const string EditAddressDateRanges = "AddressDateRangeMaintView";
        public const string EditStatusHistory = "StatusHistoryView";
        public const string EditStoredComments = "StoredCommentsView";
        public const string LoadDocument = "LoadDocumentView";
        public const string LoadStoredComment = "LoadStoredCommentView";
        public const string LoadReport = "LoadReportView";
        public const string OpenSentMail = "SentMailListView";
        public const string FieldList = "FieldListView";
        public const string EditEmailProfiles = "EmailProfileMaintView";
        /// <summary>
        /// EditActivity and EditActivityStd hold different values, "ActivityRecordView" and
        /// "ActivityRecordStdView", so the two activity record windows are found separately.
        /// </summary>
        public const string EditActivity = "ActivityRecordView";
        public const string EditActivityStd = "ActivityRecordStdView";
        public const string EditActivityAttendancePostings = "ActivityAttendancePostingsMaintView";
        public const string EditActivityAttendanceGuests = "ActivityAttendanceGuestsMaintView";
        public const string EditGroup = "GroupRecordView";
        public const string FrontDeskMultipleResults = "FrontDeskMultipleResultsView";
        public const string UnattendedNotFoundLog = "UnattendedNotFoundLogView";
        public const string UnattendedChangeActivity = "UnattendedChangeActivityView";

        // Standard single-window forms
        public const string ActiveUsers = "ActiveUsersView";
        public const string ActivityAttendanceAutoPost = "ActivityAttendanceAutoPostMaintView";
        public const string ActivityAttendanceReport = "ActivityAttendanceReportMaintView";
        public const string ActivityAttendanceQuickEdit = "ActivityAttendanceQuickEditView";
        public const string ActivityStatusAttendanceLimit = "ActivityAttendanceLimitMaintView";
        public const string AddEmailRecipient = "AddRecipientView";
        public const string AssignActivity = "AssignActivityView";
        public const string AssignGroup = "AssignGroupView";
        public const string AttendanceGridSettings = "AttendanceGridSettingsView";
        /// <summary>
        /// The bulk posting keys do not echo their field names: BulkAddPostingGroup is
        /// "GroupMassDuesView" and BulkAddPostingMember is "MassPostingView".
        /// </summary>
        public const string BulkAddPostingGroup = "GroupMassDuesView";
        public const string BulkAddPostingMember = "MassPostingView";
        public const string BulkDeletePostings = "DeletePostingsView";
        public const string ChangePassword = "ChangePasswordView";
        /// <summary>
        /// Here the field name and the value match; both are "ChooseRandomMembersView".
        /// </summary>
        public const string ChooseRandomMembersView = "ChooseRandomMembersView";
        /// <summary>
        /// The field name ChoosePreviewsView has an s that the value "ChoosePreviewView" lacks, so
        /// name and value differ by one letter.
        /// </summary>
        public const string ChoosePreviewsView = "ChoosePreviewView";
        /// <summary>
        /// ChooseScriptView maps to "RunScriptView".
        /// </summary>
        public const string ChooseScriptView = "RunScriptView";
        public const string CopyActivityView = "CopyActivityView";
        public const string CopyGroupView = "CopyGroupView";
        public const string CopyMemberView = "CopyMemberView";
        public const string CustomFieldsOptionsMaint = "CustomFieldOptionsView";
        public const string DatabaseErrorView = "DatabaseErrorView";
        public const string Deposits = "DepositView";
        public const string DepositDetailSearch = "DepositDetailSearchView";
        public const string DriverLicenseScanView = "DriverLicenseScanView";
        public const string DuplicateMembersView = "DuplicateMembersView";
        public const string DuesCalculator = "DuesCalculatorView";
        public const string EmailBuildList = "BuildEmailListView";
        public const string EmailQueue = "EmailQueueView";
        public const string EmailRemoveAddress = "RemoveEmailAddressView";
        public const string EventLog = "EventLogView";
        /// <summary>
        /// ExportList maps to "ExportGridView", while ExportReport keeps its name as
        /// "ExportReportView".
        /// </summary>
        public const string ExportList = "ExportGridView";
        public const string ExportReport = "ExportReportView";
        public const string FontSettings = "FontSettingsView";
        public const string FormatOnlySearch = "FormatOnlySearchView";
        public const string FrontDeskActivitySummaryDetailView = "FrontDeskActivitySummaryDetailView";
        public const string FrontDeskActivitySummaryView = "FrontDeskActivitySummaryView";
        public const string FrontDeskEditAttendance = "FrontDeskEditAttendanceView";
        /// <summary>
        /// FrontDeskUnattendedSettings maps to "UnattendedSettingsView", which drops the FrontDesk
        /// prefix.
        /// </summary>
        public const string FrontDeskUnattendedSettings = "UnattendedSettingsView";
        public const string GeneralToDoGridSettings = "GeneralToDoGridSettingsView";
        public const string GenerateMemberIds = "GenerateMemberIdRangeView";
        public const string ImportData = "ImportDataView";
        public const string InputString = "InputStringView";
        public const string InputDateRange = "InputDateRangeView";
        public const string LicenseInfo = "LicenseInfoView";
        public const string LoadSavedEmailMessage = "LoadSavedEmailMessageView";
        /// <summary>
        /// MaintainSecurityGroups maps to "SecurityGroupAssignmentView"; MaintainTabs and
        /// MaintainUsers below map to "MaintainUserTabsView" and "UsersMaintView".
        /// </summary>
        public const string MaintainSecurityGroups = "SecurityGroupAssignmentView";
        public const string MaintainTabs = "MaintainUserTabsView";
        public const string MaintainUsers = "UsersMaintView";
        public const string MarginSettingsView = "MarginSettingsView";
        public const string MemberChangeDataBulk = "MemberMassChangeView";
        public const string MembershipHistorySearch = "MembershipHistorySearchView";
        public const string MergeRecords = "MergeRecordsView";
        public const string MessageOfTheDay = "MessageOfTheDayView";
        public const string ModifyDatabaseProfile = "ModifyDatabaseProfileView";
        /// <summary>
        /// PhotoView maps to "PhotoFullView", so the field name and the value differ even though
        /// both end in View.
        /// </summary>
        public const string PhotoView = "PhotoFullView";
        public const string PhotoEditorView = "PhotoEditorView";
        public const string Preferences = "PreferencesView";
        public const string PrintList = "PrintListView";
        public const string ProgramInfo = "ProgramInfoView";
        public const string QuickSearchAttendee = "QuickSearchAttendeeView";
        public const string QuickSearchMember = "QuickSearchMemberView";
        public const string QuickSearchPostingsForDeposit = "QuickSearchPostingsForDepositView";
        public const string ReportSpy = "ReportSpyView";
        public const string SaveEmailMessage = "SaveEmailMessageView";
        public const string SecurityGroupDisplay = "SecurityGroupDisplayView";
        /// <summary>
        /// SendEmail maps to "EmailView", so a search for the send-email window compares against
        /// that text.
        /// </summary>
        public const string SendEmail = "EmailView";
        public const string SentMailGridSettings = "SentMailGridSettingsView";
        public const string StaticRosterSearch = "StaticRosterSearchView";
        public const string SystemInfoView = "SystemInfoView";
        public const string SystemLists = "SystemListsView";
        public const string TipOfTheDay = "TipOfTheDayView";
        public const string ToggleFlag = "ToggleFlagView";
        public const string UpdateCheckView = "UpdateCheckView";
        /// <summary>
        /// UserReportLogoView, like the other user report keys, holds a value that starts with
        /// "Udf".
        /// </summary>
        public const string UserReportLogoView = "UdfReportLogoView";
        public const string UserToDoListSearch = "UserToDoListSearchView";
        /// <summary>
        /// ViewLockedRecords is "LockedRecordsView", and DatabaseToolkit below is "ToolkitView".
        /// </summary>
        public const string ViewLockedRecords = "LockedRecordsView";
        public const string DatabaseToolkit = "ToolkitView";
        public const string ServerUtility = "ServerUtilityView";
        public const string Splash = "SplashView";

        // UserControls
        public const string LicenseNoticeUserControl = "LicenseNoticeUserControl";

        public const string MembershipListSearchBasicUserControl = "MembershipListSearchBasicUserControl";
        public const string GroupListSearchBasicUserControl = "GroupListSearchBasicUserControl";
        public const string ActivityListSearchBasicUserControl = "ActivityListSearchBasicUserControl";
        public const string PostingsSearchBasicUserControl = "PostingsSearchBasicUserControl";

        /// <summary>
        /// The MemberTabSub fields map to Member…UserControl values; for example,
        /// MemberTabSubStatus is "MemberStatusUserControl".
        /// </summary>
        public const string MemberTabSubStatus = "MemberStatusUserControl";
        public const string MemberTabSubPrivate = "MemberPrivateFieldsUserControl";
        public const string MemberTabSubComments = "MemberCommentsUserControl";

        /// <summary>
        /// Most report keys start with RptSet, but the last three (RptToDoList, RptMemberSummary,
        /// RptGroupSummary) start only with Rpt.
        /// </summary>
        public const string RptSetDefault = "DefaultSettingsUserControl";
        public const string RptSetNone = "Fake_NoSettings";
        public const string RptSetFormat = "MailingLabelFormatSettingsUserControl";
        public const string RptSetStartPositionOnly = "StartPositionOnlyUserControl";
        public const string RptSetAcctStmt = "AccountStatementUserControl";
        public const string RptSetGrpAcctStmt = "GroupAccountStatementUserControl";
        public const string RptSetActDetail = "ActivityDetailUserControl";
        public const string RptSetActStatsByGender = "ActivityStatsByGenderUserControl";
        public const string RptSetMemStats = "MemberStatsUserControl";
        public const string RptSetDirListPhoto = "DirListPhotoUserControl";
        public const string RptSetLiabilityWaiver = "LiabilityWaiverUserControl";
        public const string RptSetReceipt = "ReceiptUserControl";
        public const string RptSetNameIdList = "NameAndIdListUserControl";
        public const string RptToDoList = "GenToDoListUserControl";
        public const string RptMemberSummary = "MemberSummaryUserControl";
        public const string RptGroupSummary = "GroupSummaryUserControl";

        // Preview Services
        public const string MemberPreviewService = "MemberPreviewService";

        public const string GroupPreviewService = "GroupPreviewService";
        public const string ActivityPreviewService = "ActivityPreviewService";

        /// <summary>
        /// Obtains key name for the given record type's EditMember() window
        /// </summary>
        public static string GetEditMember(bool isReduced)
        {
            if (isReduced)
            {
                return EditMemberReduced;
            }

            return EditMember;
        }

        /// <summary>
        /// Obtains the value of a key by name
        /// </summary>
        /// <param name="keyName">Name of key as set in this file</param>
        /// <returns>Value of the requested key</returns>
        public static string GetExportKeyValue(string keyName)
        {
            // GetField returns null when no public field has that name, and calling GetValue on
            // that null throws NullReferenceException; a null keyName makes GetField throw
            // ArgumentNullException. GetValue(null) works because the fields are static, and the
            // ?. only guards against a null value, which none of these constants hold.
            return typeof(ExportKeys).GetField(keyName).GetValue(null)?.ToString();
        }
    }
}
