/*
 * Holds the program's fixed user-facing text as named public string fields on one class, grouped
 * into placeholders, validation messages, tooltips, window and section titles, grid titles, button
 * labels, messages, selection values, ribbon section names and license status texts. There are no
 * methods and no shared state beyond the fields themselves. Nearly every field is const, so the C#
 * compiler copies its value into every assembly that uses it, and callers must be rebuilt for an
 * edited value to take effect. The only exceptions are WebsiteHtml and LicensePurchaseLink, which
 * are ordinary static fields set once when the type initializes, in the order they are written.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace prironor.Enum
{
    /// <summary>
    /// Holds no instance data: every member is const or static, so creating an instance gains
    /// nothing, and all access goes through the class name. Several separate constants hold the
    /// same text, such as the "Yes"/"No" pairs or the two "Statuses" titles, so code that compares
    /// a displayed string against one of them also matches the other.
    /// </summary>
    public class CommonStrings
    {

        /// <summary>
        /// These two placeholders differ only in the word "Any", marking single choice against
        /// multiple choice. Like StandardReadyText and StandardStartup, they end in three literal
        /// dots rather than one ellipsis character, so any exact comparison or trim must allow for
        /// all three characters.
        /// </summary>
        public const string DefNullDropdownText = "Choose...";
        public const string DefNullDropdownTextMulti = "Choose Any...";
        /// <summary>
        /// Wrapped in parentheses like StandardAllText, StandardNoneText and the other bracketed
        /// entries below. A match against any of them must use the constant itself, since "Any"
        /// without the brackets is a different string.
        /// </summary>
        public const string StandardAnyText = "(Any)";
        public const string StandardSelectedText = "Selected";
        public const string StandardClearedText = "Cleared";
        public const string StandardAllText = "(All)";
        public const string StandardNoneText = "(None)";
        /// <summary>
        /// This is a further parenthesized option text, so it follows the same exact-match rule as
        /// "(Any)", "(All)" and "(None)" above.
        /// </summary>
        public const string StandardLeaveBlankOption = "(Leave Blank)";
        public const string StandardNotSet = "Not Set";
        /// <summary>
        /// Uses angle brackets where the neighbouring option texts use parentheses, so a check for
        /// bracketed option text that looks only for "(" will not catch this value.
        /// </summary>
        public const string StandardNewOption = "<New>";
        /// <summary>
        /// The two embedded "\n" characters split the text into three lines, "No", "Photo" and
        /// "Selected", when the display honours line breaks. Where line breaks are ignored, the
        /// words run together.
        /// </summary>
        public const string StandardNoPhoto = "No\nPhoto\nSelected";
        public const string StandardNoSubject = "(No Subject)";
        /// <summary>
        /// Parenthesized like the other option texts, which sets this value apart from any ordinary
        /// word a field might hold.
        /// </summary>
        public const string StandardMultipleValues = "(Multiple)";
        public const string StandardReadyText = "Ready...";
        public const string StandardUnknown = "Unknown";
        /// <summary>
        /// Holds a generic failure line with no detail, unlike the Msg entries further down, which
        /// name the specific problem.
        /// </summary>
        public const string StandardUnknownError = "Unable to Continue";
        public const string StandardStartup = "Starting...";
        /// <summary>
        /// Parenthesized option text again: comparisons need the brackets included.
        /// </summary>
        public const string StandardEncrypted = "(Encrypted)";
        public const string StandardNotValid = "Not Valid";
        public const string StandardWaitDefault = "Please Wait";
        public const string StandardFinishedProgress = "Done";
        public const string StandardNoSelectedReport = "No Report Selected";
        public const string StandardNoSelectedRecord = "No Record Selected";
        /// <summary>
        /// Holds the same text as CheckboxSelected, and the next constant matches CheckboxClear, so
        /// a value compared against either member of a pair matches both.
        /// </summary>
        public const string StandardToggleOnText = "Yes";
        public const string StandardToggleOffText = "No";
        /// <summary>
        /// Kept with its parentheses, like the other option texts in this group.
        /// </summary>
        public const string StandardNotApplicable = "(Not Applicable)";

        /// <summary>
        /// Holds only a domain name with no "@" character. A full address has to be built as local
        /// part + "@" + this constant, and simple concatenation without the "@" yields a string
        /// that is not an address.
        /// </summary>
        public const string TelvatoEmailDomain = "vendor.example";
        public const string MemberTiesEmailDomain = "product.example";

        /// <summary>
        /// A well-formed IPv4 dotted-quad made of all zeros, so standard IPv4 parsing accepts it
        /// instead of throwing. Code can therefore store or parse it like any real address and spot
        /// the "no address" case by comparing against this constant.
        /// </summary>
        public const string NoIpAddress = "0.0.0.0";

        /// <summary>
        /// The parentheses are part of the value. Any substring test with this constant only
        /// succeeds where the code appears in exactly this bracketed form.
        /// </summary>
        public const string UserDefinedSignalSqlStateText = "(55999)";

        /// <summary>
        /// From here to the Support constants, the Val entries are validation texts. Most are full
        /// sentences ending in a period, and a few end in a question and so serve as confirmation
        /// prompts instead.
        /// </summary>
        public const string ValFieldOutOfSpace = "This field does not have enough space available.";
        public const string ValRequiredDropdownEmpty = "Please select a value.";
        public const string ValRequiredFieldEmpty = "Please enter a value.";
        public const string ValRequiredChoiceNotSet = "Please select an option.";
        public const string ValRequiredChoicesNotSet = "Please select at least one option.";
        public const string ValInvalidDirectory = "The specified folder is not valid or does not exist.";
        public const string ValCannotCreateDirectory = "The specified folder does not exist and could not be created.";

        public const string ValCannotModifyOpenGroupAssociation = "This record cannot be modified because the group is already open on another window.";
        public const string ValCannotModifyOpenActivityAttendance = "This record cannot be modified because the attendance record is already open on another window.";
        public const string ValDbVersionUnknown = "The current database version cannot be determined.";
        public const string ValDbRequiredVersionNotSet = "The required database version has not been set for this application.";
        /// <summary>
        /// Tells the user to restore a backup and upgrade again. MsgUpgradeFailedDetail gives a
        /// longer set of steps for the same failed-upgrade state, so a change to the advice in one
        /// text should be checked against the other.
        /// </summary>
        public const string ValDbPreviousUpgradeFailed = "A previous attempt failed to upgrade this database. The database is in an unusable state. Please ensure you have the latest release installed, then restore your backup file and try to upgrade again.";

        public const string ValInvalidFile = "The specified file is not valid or does not exist.";
        public const string ValInvalidNumber = "Please enter a numeric value.";
        /// <summary>
        /// This and ValRequiredGreaterThanZero put the boundary in different places. For an entered
        /// value of 0, this text's rule is met while the "greater than 0" rule is not, so pick the
        /// message that matches the comparison actually used (&gt;= 0 or &gt; 0).
        /// </summary>
        public const string ValRequiredZeroPlus = "Please enter a value of 0 or greater.";
        /// <summary>
        /// Holds a generic overflow message: it states no limit, so it stays correct whatever
        /// numeric maximum applies.
        /// </summary>
        public const string ValDecimalTooLarge = "The number entered is too large.";
        public const string ValRequiredGreaterThanZero = "Please enter a value greater than 0.";


        /// <summary>
        /// "\n\n" puts a blank line between the short statement and the explanation that follows
        /// it.
        /// </summary>
        public const string ValParenthesisMismatch = "The number of left and right parenthesis in this query are not balanced.\n\nIf parenthesis are used, the query must have an equal number of left (opening) and right (closing) parenthesis.";

        public const string ValPreviewActiveNotSelected = "Please select an item to display for this preview.";

        public const string ValNoDocument = "No active document.";
        /// <summary>
        /// Together with the next constant, this covers both ways to break the "exactly one current
        /// address" rule. Zero marked addresses matches this text, and two or more matches
        /// ValMultipleCurrentAddress.
        /// </summary>
        public const string ValNoCurrentAddress = "Please mark one address as the Current address.";
        public const string ValMultipleCurrentAddress = "More than one address is marked as the Current address. Only one address can be Current.";

        public const string ValReservedUserName = "The specified user name is reserved. Please choose another.";
        public const string ValReportNotReady = "Report is not ready. Use the settings window to refresh the report.";
        public const string ValSecurityFailGeneral = "Your security settings do not allow you to perform this action.";
        public const string ValSecurityEditFailGeneral = "Your security settings do not allow you to modify this setting.";
        /// <summary>
        /// Ends with a question, so it is meant for a yes/no prompt rather than a plain error. The
        /// escaped quotes show OR in quotation marks, and the "\n" breaks lay out the sample query
        /// as three lines, with the parenthesized OR group split across the last two.
        /// </summary>
        public const string ValOrWithNoParenthesis = "Your query includes both AND and OR clauses, but no parenthesis groups. Normally, you should use a set of parenthesis around the entire \"OR\" query to avoid unexpected results. For example:\n\nCity = Dallas AND\n( State = TX OR\nState = IA )\n\nDo you want to use these settings anyway?";

        public const string ValChooseAssociatedMember = "Please choose an associated member.";
        public const string ValEmailAddressNotValid = "Email Address is not properly formatted or not valid.";
        /// <summary>
        /// Pairs with the next constant: this one covers an end date given without a start date,
        /// and the next covers both dates present but in the wrong order.
        /// </summary>
        public const string ValNoEndWithoutStart = "A start date is required when the end date is set.";
        public const string ValStartMustPreceedEndDate = "The start date must precede the end date.";

        public const string ValDateOutOfRange = "The date is outside the allowed date range.";
        public const string ValDateNotValid = "The date is not valid.";
        /// <summary>
        /// Covers a range where only one of the two dates is filled in, which is separate from the
        /// ordering rule stated by ValStartMustPreceedEndDate.
        /// </summary>
        public const string ValDateRangeIncomplete = "A date range must include both starting and ending dates.";

        public const string ValAmountNotValid = "The amount is not valid.";

        /// <summary>
        /// This covers a mismatch between two newly entered passwords. The next constant covers a
        /// wrong existing password, so the two apply at different steps of a password change.
        /// </summary>
        public const string ValPasswordNoMatch = "Passwords do not match.";
        public const string ValCurrentPasswordIncorrect = "The current password is not valid.";

        public const string ValInvalidDayForMonth = "The day is not valid for the selected month.";

        /// <summary>
        /// The escaped quotes show the word Now in quotation marks with the period inside them, the
        /// way it appears to the user.
        /// </summary>
        public const string ValInvalidCheckInDate = "The Check-In date and time are required when not using \"Now.\"";
        public const string ValNoRecordForCheckIn = "No record has been selected to check-in.";

        /// <summary>
        /// This and ValRecordListWillNotBeUsed cover opposite mismatches: embedded fields but no
        /// record list here, and a record list but no embedded fields in the next text. The "\n\n"
        /// puts the requirement in its own paragraph.
        /// </summary>
        public const string ValNoRecordListForDocument = "No Record List has been generated for this document.\n\nAt least one record must be available when the document contains embedded fields.";
        /// <summary>
        /// Reports a condition rather than an error: the text says the record list data will simply
        /// go unused.
        /// </summary>
        public const string ValRecordListWillNotBeUsed = "A Record List has been generated; but, this document does not contain any embedded fields to use the data.  The record list data will not be used.";
        public const string ValNoActivitySelected = "Please choose an activity before selecting this option.";
        public const string ValNoViewExists = "No view exists for displaying data. Please create a new view or contact support.";
        /// <summary>
        /// The minimum and maximum checks use separate texts. PostingTypeMinimumTip and
        /// PostingTypeMaximumTip further down describe the same limits, including that a maximum of
        /// zero means no limit, so a maximum of 0 should never produce the next message.
        /// </summary>
        public const string ValPostingTypeMinExceeded = "The amount entered is less than the minimum amount allowed for this posting type.";
        public const string ValPostingTypeMaxExceeded = "The amount entered is greater than the maximum amount allowed for this posting type.";
        public const string ValMemberNameRequired = "A member must include either a First and Last Name, or a Company Name";
        public const string ValImportDataTypeRequired = "Please choose Member, Group, or Activity and the type of data to import.";
        public const string ValImportTypeRequired = "Please choose the type of data to import. This determines the fields that can be imported.";
        /// <summary>
        /// This and the next constant end in questions offering the activity's own start or end
        /// date as a replacement, so each expects a yes/no answer.
        /// </summary>
        public const string ValCheckInDateOutOfRangePrompt = "The check-in date will be outside the range of the activity start/end dates. Would you like to use the activity start date instead?";
        public const string ValCheckOutDateOutOfRangePrompt = "The check-out date will be outside the range of the activity start/end dates. Would you like to use the activity end date instead?";
        public const string ValUnattendedModeStopped = "Contact Adminstrator";
        public const string ValAttendanceReportWillNotRun = "Please select whether the report should run at Check-In, Check-Out or both.";
        /// <summary>
        /// Covers a name made entirely of digits. The next constant covers a name that a number
        /// parser would read as scientific notation: for example "1E5" reads as 1 × 10^5 = 100000.
        /// </summary>
        public const string ValDatabaseNameNotNumeric = "A database name cannot be numeric.";
        public const string ValDatabaseNameNotValidE = "A database name cannot begin with a number followed by the letter E because the server can interpret as a floating point number.";
        /// <summary>
        /// The allowed set is written out in the text only. If the character check changes, this
        /// list has to be edited to match.
        /// </summary>
        public const string ValDatabaseContainsInvalidChar = "The name contains invalid characters. Allowed: 0-9, A-Z, $ and _ (underscore)";
        /// <summary>
        /// The number 100 exists only inside this text, so any change to a column limit means
        /// editing this string by hand.
        /// </summary>
        public const string ValTooManyViewColumns = "Too many columns. A View cannot have more than 100 columns.";
        public const string ValDefaultAmountOutOfRange = "The Default Amount must fall within the minimum/maximum amount range.";

        /// <summary>
        /// The website address here is also typed in full, twice, inside WebsiteHtml below. Editing
        /// one copy leaves the others unchanged.
        /// </summary>
        public const string SupportEmail = "support@vendor.example";
        public const string SupportWebsite = "https://www.vendor.example/product";

        /// <summary>
        /// From here to ZeroBalanceDebitPostTypeTip the Tip entries are tooltip texts. Some are
        /// single words that repeat the button labels further down, such as AddTip and Add.
        /// </summary>
        public const string ActivityStartEndRangeTip = "Dates are restricted to Activity start and end date range.";
        public const string AddTip = "Add";
        public const string AddressDateRangeTip = "Specify the date ranges within which this address is active.";
        public const string AddressDeleteTip = "Delete this address.";
        public const string AssignedItemLabelTip = "A custom name for this label can be set via Preferences.";
        public const string AttendanceStatusAttendeeTip = "Indicates whether an activity attendee with this status counts toward the attendance limit of the activity.";
        public const string AutoGenerateMemberIdTip = "Auto-generate a range of ID numbers.";
        /// <summary>
        /// Warns that the settings are stored in plain text, so the text should stay accurate if
        /// the storage of these settings changes.
        /// </summary>
        public const string AutoLoginClearTextTip = "These settings will be stored in plain text in a configuration file. Do not store a password here if security is a concern.";
        public const string CancelFormTip = "Cancel changes and close.";
        public const string ChangeUserPasswordTip = "Set a new password for this user";
        public const string ChooseFileTip = "Choose File";
        public const string ChooseFolderTip = "Choose Folder";
        public const string CloseFormTip = "Close the window.";
        public const string CopyAllAddressesTip = "Indicates whether to copy all addresses instead of only the current address.";
        public const string CopyAttendeesTip = "Indicates whether to copy all attendees.";
        public const string CopyEmailAsNewTip = "Copy the subject, body, and attachment list to a new email.";
        public const string CopyPostingsTip = "Indicates whether to copy all associated postings, including those for attendees, if attendees are included too.";
        public const string CopyRelSettingsTip = "Copy the Type, Date, and Comments.";
        public const string CopyRelationshipsTip = "Indicates whether to copy all associated members.";
        public const string CopyTip = "Copy";
        public const string CopyWithNewRecordPostingsTip = "Indicates whether to apply any \"On New Record\" automatic postings tied to the status of the new member.";
        /// <summary>
        /// The sign of a debit or credit depends on a preference, as this text says, so it makes no
        /// fixed claim about positive or negative amounts.
        /// </summary>
        public const string DebitCreditApplicationTip = "Note: Debits and Credits are negative or positive when applied to an account according to the \"Debit/Credit Action\" setting in Preferences.";
        public const string DefaultMoreOptionsTip = "More Options";
        public const string DeleteTip = "Delete";
        public const string DisconnectUserTip = "Clear the selected user's connection information. Be sure the user is not using the system before disconnecting them.";
        public const string DocumentFieldsTip = "Open the list of available fields.";
        public const string DuesCalcTip = "Open the Dues Calculator";
        public const string DriverLicenseScanTip = "Populate fields from a scanned driver license";
        public const string EditTip = "Edit";
        public const string EmailHyperlinkTip = "Insert a clickable URL hyperlink.";
        public const string EmailLoadHtmlMessage = "Load an HTML document.";
        public const string EmailSendTip = "Address a new email to this record.";
        public const string EmailSentTip = "View email already sent to this record.";
        public const string ExpandPreferenceTip = "Expand a preference catagory and choose a preference to display.";
        /// <summary>
        /// The key name is shown in square brackets as [ESC] and is part of the literal text.
        /// </summary>
        public const string FrontDeskDefaultSearchTip = "Set the current field as the default search field. Pressing [ESC] will return the cursor to the this field.";
        public const string FrontDeskSearchTip = "Search for a member or friend/family member matching this criteria.";
        public const string ImportMemberIdTip = "Import a list of IDs from a text file.";
        public const string InsertCurrentDateTip = "Insert the current date on a new line.";
        public const string LoadEmailMessageTextTip = "Click to retrieve the full text of this email.";
        public const string ManageAttendanceGuests = "Manage the list of Guests for this Attendee.";
        public const string ManageAttendancePostings = "Manage the list of Postings for this Attendee.";
        public const string ManageEmailProfilesTip = "Manage email profiles.";
        /// <summary>
        /// The text tells the user that changed defaults show as a yellow outline on the icon, so
        /// it should stay in step with how that outline is drawn.
        /// </summary>
        public const string ManageParentListSettings = "Modify settings for this list. When default settings have been changed, a yellow outline appears around this icon.";
        /// <summary>
        /// Names two ways to post an amount: a fixed entry, or a calculated entry that brings the
        /// balance to zero. These match MassPostEntryTypeManual and MassPostEntryTypeZeroBalance
        /// further down.
        /// </summary>
        public const string MassPostEntryTypeTip = "Indicates whether you want to post a specific amount, or have the system calculate the appropriate debit or credit entry needed to bring the balance to zero";
        public const string MergeTip = "Merge";
        public const string NextReceiptNumberTip = "Toggles whether the Next Receipt Number is editable.";
        public const string OpenWebsiteTip = "Open Website";
        public const string PersonDisplayIdTip = "The ID defaults to the ID of the parent member record, but can be changed.";
        public const string PhotoDefaultTip = "Double-click to open larger image.";
        /// <summary>
        /// States that the setting cannot be changed once saved. The text makes that promise to the
        /// user, so it must match what the edit form allows.
        /// </summary>
        public const string PostingAvailabilityTip = "Determines the type of record on which this posting type can be used. This cannot be changed once saved.";
        public const string PostingFrontDeskTip = "Post dues or donations for the current record.";
        /// <summary>
        /// Here zero means "no maximum". StatusAttendanceLimitTip uses zero in the opposite sense
        /// (none allowed), so the meaning of 0 depends on which field is being described.
        /// </summary>
        public const string PostingTypeMaximumTip = "The maximum amount that can be entered when posting dues/donations/etc., using this posting type. A value of zero (0) indicates no maximum.";
        /// <summary>
        /// Requires zero or greater, the same rule stated by ValRequiredZeroPlus.
        /// PostingTypeDefaultTip adds the same floor for the default amount.
        /// </summary>
        public const string PostingTypeMinimumTip = "The minimum amount that can be entered when posting dues/donations/etc., using this posting type. Value must be zero or greater.";
        public const string PostingTypeDefaultTip = "The default amount that is automatically entered when this posting type is selected on a new record. Value must be zero or greater.";
        public const string PreTextTip = "Text to display immediately before the text in the field.";
        public const string PostTextTip = "Text to display immediately after the text in the field.";
        public const string PrintAllDocumentTip = "Print all documents.";
        public const string PrintDocumentTip = "Print document.";
        public const string QuickSearchChooseAttendanceSponsorTip = "Choose sponsoring member.";
        public const string QuickSearchChooseAttendeeTip = "Choose an existing member or friend/family record attendee.";
        public const string QuickSearchChooseAttendeeMultiTip = "Choose one or more existing members or friend/family record attendees.";
        public const string QuickSearchMemberTip = "Choose an existing member.";
        public const string QuickSearchPostingsForDepositTip = "Choose postings to add to the deposit.";
        public const string RefreshListGeneric = "Refresh the list.";
        public const string RemoveEmailAddressFileTip = "A text file containing one email address per line.";
        public const string RemoveSponsorTip = "Clear the sponsor value.";
        public const string SaveFormTip = "Save changes but do not close.";
        public const string SaveNewFormTip = "Save changes and add a new record.";
        public const string SaveToFileTip = "Save to File";
        public const string SearchableColumnTip = "Whether the field will be included when searching via the search box at the top of the workspace.";
        public const string SendAllEmailTip = "Queue all pending email for sending.";
        public const string SendEmailTip = "Queue email for sending.";
        public const string ShowQueuedEmailMessagesTip = "Refresh the list of messages in the selected queue.";
        public const string ShowUserSecurityGroupTip = "Display security group rules";
        /// <summary>
        /// This and the next three tips describe different year rules for a month/day setting. Only
        /// the end-date rule moves a date that has already passed into the following year. The
        /// start-date rule keeps the current year even when the day has passed.
        /// </summary>
        public const string SpecificEndDatePrefTip = "If the desired month/day has already passed, the date will be moved to the following year.";
        public const string SpecificStartDatePrefTip = "The date will be set for the current year, even if the date has already passed.";
        /// <summary>
        /// Describes the same pass-based rollover as SpecificEndDatePrefTip, but for a suggested
        /// end date. The next tip covers a setting that includes a year and is never rolled
        /// forward.
        /// </summary>
        public const string SuggestEndDateMmDdPrefTip = "The date will be set to the current or following year, depending on whether the date has already passed.";
        public const string SuggestEndDateMmDdYyPrefTip = "The date will be set to the specified year even if it has passed.";
        public const string StartEmailQueueTip = "Start processing email in the selected queue.";
        /// <summary>
        /// An entry of 0 means members with that status cannot attend at all, which is the reverse
        /// of the posting-type maximum, where 0 removes the limit.
        /// </summary>
        public const string StatusAttendanceLimitTip = "The number of times a member with the specified status can attend this activity. An entry of zero effectively makes the activity off limits to members with that status.";
        public const string StopEmailQueueTip = "Stop processing the selected queue.";
        public const string StoredCommentsTip = "Insert a Stored Comment text.";
        /// <summary>
        /// This and UserPreferenceTip mark whether a preference applies to all users or only to the
        /// current one, so each preference should carry exactly one of the two.
        /// </summary>
        public const string SystemPreferenceTip = "This setting affects all users.";
        /// <summary>
        /// Tells the user that test mode shows previews and processes messages without sending
        /// anything.
        /// </summary>
        public const string TestEmailTip = "Display previews and process messages, but do not actually send any email.";
        public const string UnlockRecordTip = "Unlock the selected record to make it available again. Be sure the record is not in use before removing a lock.";
        public const string UserPreferenceTip = "This setting only affects the current user.";
        public const string ViewEmailLogFileTip = "Open the log file containing processing errors or status messages.";
        public const string ViewListTip = "Available Views";
        public const string ViewColumnWidthTip = "The exact width of the column. This is easier to set by resizing the column on the view preview, but you can use this setting to make minor adjustments, or make it match another column.";
        public const string ZeroBalanceCreditPostTypeTip = "The posting type to use when the balancing amount requires a Credit.";
        public const string ZeroBalanceDebitPostTypeTip = "The posting type to use when the balancing amount requires a Debit.";


        /// <summary>
        /// A mutable static field holding an HTML anchor, not a const, so it can be reassigned
        /// while the program runs. Its link target and link text both repeat SupportWebsite as
        /// literal text rather than referencing that constant.
        /// </summary>
        public static string WebsiteHtml = "<a href=\"https://www.vendor.example/product\">https://www.vendor.example/product</a>";
        /// <summary>
        /// Built once during type initialization from the value WebsiteHtml has at that moment.
        /// Static initializers run in the order they are written, so WebsiteHtml is already set
        /// here. If this line were moved above it, WebsiteHtml would still be null, and null
        /// concatenates as empty text, giving a sentence that ends "visit ." Reassigning
        /// WebsiteHtml later does not update this field.
        /// </summary>
        public static string LicensePurchaseLink = "To purchase or renew a license, please visit " + WebsiteHtml + ".";

        /// <summary>
        /// From here to WorkspaceSearch the entries are short titles for windows, tabs and
        /// sections. Several repeat one another's text, for example EditSecurityGroup and
        /// ViewSecurityGroup.
        /// </summary>
        public const string SecurityAddActions = "Add Actions";

        public const string ActivityAttendanceQuickEdit = "Quick Edit Attendees";

        public const string ActivityList = "Activity List";

        public const string ActivitySummary = "Activity Summary";

        public const string ActivitySummaryDetail = "Check-In/Check-Out Details";

        public const string AdvancedSettings = "Advanced Settings";

        public const string BulkChangeAddress = "Address Data";

        public const string BulkChangeCustom = "Custom Field Data";

        public const string BulkChangeGeneral = "General Data";

        public const string UpdateCheck = "Check for Program Updates";

        /// <summary>
        /// This is plain text, while the next constant is parenthesized. The two are separate
        /// values, even though both use the word Database.
        /// </summary>
        public const string DatabaseArea = "Database";

        public const string DatabaseStorageLocation = "(Database)";

        public const string Deposits = "Deposits";

        public const string DepositSearch = "Deposit Search";

        public const string DocumentEditorTab = "Document Editor";

        public const string DocumentRecordListTab = "Record List";

        public const string Documents = "Documents";

        /// <summary>
        /// The singular and plural forms are separate constants, like Report and Reports, so each
        /// place picks one explicitly.
        /// </summary>
        public const string Document = "Document";

        public const string DuesCalculator = "Dues Calculator";

        public const string EditActivity = "Activity";

        public const string EditAdvancedQuery = "Advanced Query";

        public const string EditAttendance = "Attendance";

        public const string EditAttendanceAutoPost = "Automatic Posting";

        public const string EditAttendanceReport = "Automatic Report";

        public const string EditGroup = "Group";

        public const string EditMember = "Member";

        /// <summary>
        /// Holds the same text as ViewSecurityGroup, so a displayed title alone does not show which
        /// of the two was used.
        /// </summary>
        public const string EditSecurityGroup = "Security Group";

        public const string EditStatusAttendanceLimit = "Attendance Limit";

        /// <summary>
        /// The value is plural even though the name is EditUser, so anything matching on the title
        /// has to use "Users".
        /// </summary>
        public const string EditUser = "Users";

        /// <summary>
        /// Unlike the titles around it, this is a full sentence, shown as a notice rather than as a
        /// heading.
        /// </summary>
        public const string ErasePassword = "For security reasons, the existing password will be erased.";

        public const string FontSettings = "Font Settings";

        public const string FormatSettings = "Format Settings";

        public const string FrontDesk = "Front Desk";

        public const string GridSettings = "List Settings";

        public const string GroupList = "Group List";

        public const string LicenseInfo = "License Information";

        public const string LoadQuery = "Load Query";

        /// <summary>
        /// This location text is unbracketed. DatabaseStorageLocation, another location-style
        /// value, is parenthesized.
        /// </summary>
        public const string LocalDatabaseLocation = "This Computer";

        public const string MarginSettings = "Margin Settings";

        public const string MembershipHistorySearch = "Membership History Search";

        public const string MembershipList = "Membership List";

        public const string MaintainPages = "Pages";

        public const string MergeRecords = "Merge Records";

        public const string MessageOfTheDay = "Message of the Day";

        public const string ModifyRemoteProfile = "Modify Remote Profile";

        public const string NewPassword = "New Password";

        public const string PotentialDuplicates = "Potential Duplicate";

        public const string Preview = "Preview";

        public const string ProgramInfo = "Program Information";

        public const string Reports = "Reports";

        public const string Report = "Report";

        public const string ReportLogo = "User Report Logo";

        public const string ScanDriverLicense = "Scan Driver License";

        public const string SecurityAllowedActions = "Allowed";

        public const string SecurityArea = "Security";

        public const string SecurityDeleteActions = "Delete Actions";

        public const string SecurityDisallowedActions = "Disallowed";

        public const string SecurityEditActions = "Edit Actions";

        public const string SecurityFinancialsArea = "Financials";

        public const string SecurityMiscellaneousActions = "Misc. Actions";

        public const string SecurityMiscellaneousArea = "Miscellaneous";

        public const string SecurityTabAndWindowActions = "Tabs/Windows";

        public const string SentMailGridSettings = "Sent Mail List Settings";

        public const string SystemLists = "System Lists";

        public const string SystemPreferences = "System Preferences";

        public const string TipOfTheDay = "Tip of the Day";

        public const string TitleAddEmailRecipient = "Add Recipient";

        public const string TitleEditEmailRecipient = "Recipient";

        public const string ToDoGridSettings = "ToDo List Settings";

        public const string UnattendedModeOptions = "Options";

        /// <summary>
        /// This title is parenthesized, like the option texts near the top, so exact comparisons
        /// need the brackets.
        /// </summary>
        public const string UnregisteredFrameTitle = "(Unregistered)";

        public const string ViewActiveUsers = "Active Users";

        public const string ViewEventLog = "Event Log";

        public const string ViewLockedRecords = "Locked Records";

        public const string ViewSecurityGroup = "Security Group";

        public const string ViewSecurityGroupDisplay = "My Security Rules";

        public const string WorkspaceSearch = "Search";

        // Grid Titles
        public const string ActivityHeading = "Activities";
        /// <summary>
        /// From here to UnattendedChangeActivityList the entries are grid titles, mostly plural
        /// nouns. StatusGeneralList and StatusHeading both hold "Statuses".
        /// </summary>
        public const string ActivityLocationList = "Activity Locations";
        public const string ActivityLocationTypeList = "Activity Location Types";
        public const string ActivityRoleList = "Activity Attendance Roles";
        public const string ActivityTypeList = "Activity Types";
        public const string AddressHeading = "Addresses";
        public const string AddressFormatList = "Address Formats";
        public const string AddressTypeList = "Address Types";
        public const string AssociationTypeList = "Association Types";
        public const string AttendanceStatusList = "Activity Attendance Statuses";
        public const string CategoryItemHeading = "Categories and Items";
        public const string CategoryList = "Categories";
        public const string CityList = "Cities";
        public const string CountryList = "Countries";
        public const string CountyList = "Counties";
        public const string CustomFieldOptions = "Custom Field Options";
        public const string CustomFieldsGroupList = "Group Custom Fields";
        public const string CustomFieldsHeading = "Custom Fields";
        public const string CustomFieldsMemberList = "Member Custom Fields";
        public const string DocumentChooser = "Choose Document";
        public const string FrontDeskMultiMatch = "Multiple Matches Found";
        public const string GenderList = "Genders";
        public const string GroupTypeList = "Group Types";
        public const string ItemList = "Items";
        public const string ItemsEntryLabelList = "Item Labels";
        public const string NotFoundLog = "Not Found Log";
        public const string OccupationNameList = "Occupations";
        public const string PaymentMethodTypeList = "Payment Methods";
        public const string PhoneTypeList = "Phone Types";
        public const string PostingTypeList = "Posting Types";
        public const string PreloadedMemberIdList = "Preloaded Member IDs";
        public const string ReferenceList = "References";
        public const string ReportChooser = "Choose Report";
        public const string StateList = "States";
        public const string StatusAutoPostList = "Scheduled Postings";
        /// <summary>
        /// Holds the same text as StatusHeading on the next line, so the two constants cannot be
        /// told apart by value.
        /// </summary>
        public const string StatusGeneralList = "Statuses";
        public const string StatusHeading = "Statuses";
        public const string StatusInterestList = "Interest Charges";
        public const string StoredCommentChooser = "Choose Stored Comment";
        public const string StoredCommentList = "Stored Comments";
        public const string ToDoList = "ToDo List";
        public const string UnattendedChangeActivityList = "Change Activity";

        // Labels
        public const string Add = "Add";
        /// <summary>
        /// From here to ViewEmailLog the entries are button labels. Several match tooltip texts
        /// exactly, such as CopyTip, EditTip, DeleteTip, MergeTip and ChooseFileTip, yet each is
        /// its own constant and must be edited separately.
        /// </summary>
        public const string Copy = "Copy";
        public const string Edit = "Edit";
        public const string Delete = "Delete";
        public const string Merge = "Merge";
        public const string Apply = "Apply";
        public const string Cancel = "Cancel";
        public const string ChooseFile = "Choose File";
        public const string Close = "Close";
        public const string Dismiss = "Dismiss";
        public const string Exit = "Exit";
        /// <summary>
        /// The name says PostNow but the value is just "Post", and RunReport below likewise holds
        /// "Run Now", so names and displayed words do not line up one to one.
        /// </summary>
        public const string PostNow = "Post";
        public const string Save = "Save";
        public const string SaveAndNew = "Save and New";
        public const string SaveAs = "Save As";
        public const string Use = "Use";
        public const string RunReport = "Run Now";
        public const string UseAdvancedSearch = "Advanced Search";
        public const string UseBasicSearch = "Back to Basic Search";
        public const string ViewEmailLog = "View Log File";

        // Messages
        public const string MsgAddNewAddress = "Add a new address?";
        /// <summary>
        /// From here to MsgBackupTimeout the Msg entries are messages and status texts. Those that
        /// end in a question, such as this group's first entry, "Begin printing?" and the
        /// group-email prompt, expect a yes/no answer.
        /// </summary>
        public const string MsgBeginAutoUpdate = "A software update is ready to install.\n\nThis will be downloaded and installed automatically and may take a few minutes to complete.";
        public const string MsgPrintDocument = "Begin printing?";
        public const string MsgPrintMergeDocuments = "Begin printing for all records in the Record List?";
        public const string MsgCanceled = "Canceled";
        public const string MsgCannotDisconnectOwnSession = "You cannot disconnect your own session.";
        public const string MsgClearCheckout = "This will clear the Check Out date and time from the selected attendance record(s).";
        public const string MsgCorrectErrors = "One or more errors must be corrected and saved before changing sections.";
        public const string MsgCreatingDatabaseFailed = "Unable to create database.";
        public const string MsgDatabaseServerNotFound = "The database server program cannot be found in your installation.";
        public const string MsgDatabaseAlreadyExists = "The specified database already exists. You must delete this database before using the same name.";
        public const string MsgDeleteDocument = "The current document will be permanently deleted.";
        public const string MsgDeletePhoto = "The current photo will be permanently deleted.";
        public const string MsgDeleteLogo = "The current logo will be permanently deleted.";
        public const string MsgDisconnectUser = "This will remove the user's active connection. Be sure they are not actively using the system before proceeding.";
        public const string MsgDropDatabaseFailed = "Unable to drop existing database. Please restart your computer and try again.";
        public const string MsgEmailQueueBusy = "The email queue is busy sending email. The active queue must be allowed to finish before starting a new queue. Use the Email Queue window if you want to cancel the current queue.";
        /// <summary>
        /// The text tells the user to choose OK, so it assumes a dialog with an OK button.
        /// </summary>
        public const string MsgEmailSendNow = "Email is queued and ready to send.\n\nChoose OK to close this window and send email. A notice will appear when the process is finished.";
        public const string MsgFailed = "Failed";
        public const string MsgFinished = "Finished";
        public const string MsgFriendFamilyIndicator = "*Indicates a Friend/Family record.";
        /// <summary>
        /// Defines what Yes and No mean in the reply: Yes includes every group member's address, No
        /// uses the group's contact address.
        /// </summary>
        public const string MsgIncludeGroupMemberEmails = "Include email addresses for all group members?\n\nChoose Yes for all members, or No to use the contact email for the group.";
        public const string MsgInitializing = "Preparing...";
        public const string MsgLoginFailed = "Login Failed";
        public const string MsgLoginNoLicenseSeats = "No Available Seats";
        public const string MsgLoginSuccessful = "Login Successful";
        /// <summary>
        /// The value ends with a space, so any text appended directly after it starts one space
        /// away instead of running into the period.
        /// </summary>
        public const string MsgMaximumRecordsReached = "The system already contains the maximum number of records that can be created without an active license. ";
        public const string MsgMergeComplete = "Merge Completed";
        public const string MsgNoDataFoundForSearch = "No records found matching search criteria.";
        public const string MsgNoDataFoundGeneral = "No records found.";
        /// <summary>
        /// The status named in the text, "(Delete)", is the same text as DeleteStatus further down.
        /// Both should change together if that status text changes.
        /// </summary>
        public const string MsgNoDeleteStatusFound = "No (Delete) status was found in the database. This is a required system status. Please contact support.";
        public const string MsgNoEmailProfiles = "No email profiles have been defined. At least one email profile must be created before you will be able to send email.";
        public const string MsgNoEmailRecipients = "No email recipients found.";
        public const string MsgNoEmailAddress = "No email address found.";
        public const string MsgNoInternetConnection = "No internet connection available.";
        public const string MsgNoGlobalProfileEdit = "A global email profile cannot be edited or deleted by anyone but an administrator or the user who created it.";
        public const string MsgNoPhotoAvailable = "This record does not have a photo.";
        public const string MsgNoSearchResult = "No search results available.";
        public const string MsgNoWebsiteAvailable = "This record does not have an assigned website.";
        public const string MsgNotCheckedIn = "This person is not checked-in.";
        public const string MsgPasswordChanged = "The password has been changed. The new password will be required for the next login.";
        public const string MsgNoPrinter = "No printer specified.";
        /// <summary>
        /// Says the flagged recipient addresses will not be used. The text promises the user that
        /// those addresses are skipped.
        /// </summary>
        public const string MsgRecipientsHaveErrors = "One or more email receipient addresses are marked as invalid. These addresses will not be used and should be corrected or removed.";
        public const string MsgRestoringDatabase = "Restoring...";
        public const string MsgRunning = "Running...";
        public const string MsgSaveOrCancelSectionChanges = "Please save or cancel changes before changing sections.\n\n(Or turn on the auto-save preference.)";
        public const string MsgSavedRefreshNeeded = "Save successful. You may need to refresh the list to see results.";
        public const string MsgPageCannotBeHidden = "This page is required.";
        public const string MsgRecordImported = "Record Imported Successfully";
        public const string MsgRecordNotImported = "Record Not Imported";
        public const string MsgUpgradeFailed = "Upgrade Failed";
        /// <summary>
        /// Spread over several paragraphs with "\n\n". It gives different recovery steps from
        /// ValDbPreviousUpgradeFailed for the same failed-upgrade state, so the two should be
        /// checked together.
        /// </summary>
        public const string MsgUpgradeFailedDetail= "Upgrade failed.\n\nA failed upgrade leaves the database in an unusable state. Please ensure you have the latest release installed, then use the Database Toolkit to delete the database. Then restore your backup and retry the upgrade.\n\nContact support if it fails again.";
        public const string MsgUpgradeNotSupported = "The database cannot be upgraded in its current state.";
        public const string MsgOldMySqlServer = "The database cannot be accessed on its current server.\n\nPlease contact support to have the database moved to a compatible hosting server before attempting to connect.";
        public const string MsgImportTerminated = "Import Process Terminated";
        public const string MsgVersionMismatch = "Please ensure that all computers are running the same MemberTies version.";
        /// <summary>
        /// The text names a type and a method directly. It is plain text, so renaming that type or
        /// method does not update it.
        /// </summary>
        public const string MsgDebugRequiredMappingsNotChecked = "Required mappings are missing. These should have been checked on ImportMapViewModel (CheckRequiredMappings).";
        public const string MsgCannotCheckInExpiredRecord = "This record cannot be checked-in because its End Date is in the past.";
        public const string MsgInstallIncomplete = "The software installation appears to be incomplete.\n\nPlease reinstall the application to ensure that all system settings are configured correctly. If this message continues to appear, please contact Support.\n\nNote: This does not necessarily indicate a problem with your data, only the installation of the software.";
        /// <summary>
        /// The menu path uses " &gt; " between steps and must match the actual Preferences layout
        /// to stay correct.
        /// </summary>
        public const string MsgTipOfTheDayRestart = "Tips can be reactivated via Preferences > Login > Tip of the Day";
        public const string MsgNoHelpTopicDefined = "No help topic is defined for this. Please contact support and let us know!";
        public const string MsgNoHelpTopicFound = "The requested help topic file could not be found. Please verify the help file path preference.";
        /// <summary>
        /// The "\n" breaks sit at fixed places inside sentences, so the lines break at the same
        /// words whatever the window width. A space comes before most breaks, so lines end with a
        /// trailing space.
        /// </summary>
        public const string MsgForceFormCloseWarning = "The system is busy performing the requested process. \nClosing the window now may cause errors or make the system unstable. \nPlease wait for the current process to complete, or if you \nchoose to close, please contact Support and report the issue.\n\nDo you want to force the window to close?";
        /// <summary>
        /// Points the user to a backup timeout preference, so the text relies on that preference
        /// keeping its place under database preferences.
        /// </summary>
        public const string MsgBackupTimeout = "The process timed out. Increase the backup timeout value in database preferences and try again.";

        // Selections
        public const string Activities = "Activities";
        /// <summary>
        /// From here to Welcome the entries are selection values and other fixed words. Some match
        /// window titles exactly, for example Activity and EditActivity, or Member and EditMember.
        /// </summary>
        public const string Activity = "Activity";
        public const string ActivityAutoPostSpecific = "Specific Status";
        public const string ActivityAutoPostUndefined = "Any Undefined Status";
        public const string Address = "Address";
        public const string AllRecords = "All Records";
        /// <summary>
        /// This and CalcSum name two aggregate choices, average and sum, as plain display words.
        /// </summary>
        public const string CalcAverage = "Average";
        public const string CalcSum = "Sum";
        /// <summary>
        /// Holds the same "No"/"Yes" text as StandardToggleOffText and StandardToggleOnText, so
        /// value comparisons cannot tell the checkbox and toggle constants apart.
        /// </summary>
        public const string CheckboxClear = "No";
        public const string CheckboxSelected = "Yes";
        public const string CheckIn = "Check-In";
        public const string CheckInOutSmartMode = "Smart Mode";
        public const string CheckOut = "Check-Out";
        public const string CheckedIn = "Checked-In";
        public const string CheckedOut = "Checked-Out";
        /// <summary>
        /// Credit and debit each have a single-word constant here. ZeroBalanceCreditPostTypeTip and
        /// ZeroBalanceDebitPostTypeTip name the same two directions.
        /// </summary>
        public const string CreditPosting = "Credit";
        public const string DebitPosting = "Debit";

        /// <summary>
        /// One long paragraph with no "\n", so any wrapping is left to whatever displays it. The
        /// organization is named in capitals inside the text, and changing that wording means
        /// editing this literal.
        /// </summary>
        public const string DefaultLiabilityWaiverText = "I, on my own behalf and on behalf of my heirs, representatives, administrators and assigns, hereby waive and release any and all claims, demands, causes of action, suits and rights I, or anyone on my behalf, might have against Our Club (the ORGANIZATION), its officers and/or directors for personal injury, loss or damage to my property which I (or anyone claiming by or through me) may have against that ORGANIZATION, its officers, and/or directors, as a result of my taking part in activities sponsored by, sanctioned by or approved by that ORGANIZATION, its officers and/or directors.";
        public const string DefaultStdAddressName = "Main Address";
        /// <summary>
        /// This is the parenthesized status text that MsgNoDeleteStatusFound refers to when that
        /// status is missing.
        /// </summary>
        public const string DeleteStatus = "(Delete)";
        public const string Design = "Design";
        /// <summary>
        /// Holds the extension without a leading dot. Path.ChangeExtension("list.txt",
        /// ExportExtension) gives "list.export" because that method adds the dot, but plain
        /// concatenation such as "list" + ExportExtension gives "listexport".
        /// </summary>
        public const string ExportExtension = "export";
        public const string FlagAutoRelate = "Auto Relate";
        public const string FlagGeneral = "General Flag";
        public const string FlagHeadOfHousehold = "Head of Household";
        public const string FlagMailings = "Include in Mailings";
        public const string FlagReports = "Include on Reports";
        public const string Group = "Group";
        public const string Groups = "Groups";
        public const string Landscape = "Landscape";
        public const string LastUpdate = "Last Update";
        public const string LastTableMaintenance = "Last Maintenance";
        /// <summary>
        /// Parenthesized like the option texts near the top, so it is compared as an exact
        /// bracketed string.
        /// </summary>
        public const string LegacyText = "(Legacy)";
        public const string MassPostAmtPostTypeMax = "Max Amount for Posting Type";
        public const string MassPostAmtPostTypeMin = "Min Amount for Posting Type";
        public const string MassPostAmtRecordYearlyDues = "Yearly Dues for record Status";
        public const string MassPostAmtStatusYearlyDues = "Yearly Dues for selected Status";
        public const string MassPostEntryTypeManual = "Manual Amount";
        public const string MassPostEntryTypeZeroBalance = "Zero-Balance";
        public const string MassPostRecordsByStatus = "Records for selected Status";
        public const string MassPostSpecificAmt = "Specific Amount";
        public const string MassPostStatusSourceMember = "From Member Record";
        public const string MassPostStatusSourceSpecific = "Specific Status";
        public const string Member = "Member";
        public const string Members = "Members";
        public const string MyHostedDatabase = "My Hosted Data";
        /// <summary>
        /// Each descriptive operator label carries its symbol in parentheses. Only equality and
        /// range also have a bare-symbol constant, OperatorEqSymbol and OperatorRangeSymbol.
        /// </summary>
        public const string OperatorEq = "Equal To (=)";
        public const string OperatorEqSymbol = "=";
        public const string OperatorGt = "Greater Than (>)";
        public const string OperatorGtEq = "Greater Than or Equal To (>=)";
        public const string OperatorLike = "Like";
        public const string OperatorLt = "Less Than (<)";
        public const string OperatorLtEq = "Less Than or Equal To (<=)";
        /// <summary>
        /// Uses "&lt;&gt;" for not-equal, the SQL form of that operator, rather than "!=".
        /// </summary>
        public const string OperatorNe = "Does Not Equal (<>)";
        public const string OperatorNotLike = "Not Like";
        /// <summary>
        /// "[a,b]" is closed-interval notation, where square brackets mean both ends are included.
        /// </summary>
        public const string OperatorRange = "Within Range ([a,b])";
        public const string OperatorRangeSymbol = "[a,b]";
        /// <summary>
        /// This and the next two constants are paper choices shown as plain display names.
        /// </summary>
        public const string PaperUsLetter = "US Letter";
        public const string PaperA4 = "A4";
        public const string PaperPinFeed = "PIN Fed";
        public const string Portrait = "Portrait";
        /// <summary>
        /// From here to PrefSuggestEndDateCalc are the date-source choices. The tooltips
        /// SpecificStartDatePrefTip through SuggestEndDateMmDdYyPrefTip explain how the
        /// specific-date choices handle the year.
        /// </summary>
        public const string PrefCurrentDate = "Current Date";
        public const string PrefEndDateCalc = "Add a number of months to the Start Date";
        public const string PrefSpecificDate = "Specific Day and Month";
        public const string PrefSpecificDayMonthYear = "Specific Day, Month and Year";
        public const string PrefSuggestEndDateCalc = "Add a number of months to the End Date";
        /// <summary>
        /// This and the next constant are the two file-storage choices. The first notes in brackets
        /// that database storage is slower.
        /// </summary>
        public const string PrefStorageDatabase = "Convert and store the file in the database (slower)";
        public const string PrefStorageFile = "Keep the file on the computer and store a link to it";
        public const string Print = "Print";
        public const string Printing = "Printing";
        /// <summary>
        /// Written as a SQL block comment, so if left inside query text it changes nothing about
        /// the query. Code can still find the marker by exact text search.
        /// </summary>
        public const string ReportWhereKey = "/*w*/";
        public const string SelectedRecords = "Selected Records";
        public const string Startup = "Startup";
        public const string UntitledDocument = "Untitled Document";
        public const string Welcome = "Welcome!";

        // Ribbon Sections
        public const string RibbonSectionRecords = "Records";
        public const string RibbonSectionAdminTools = "Administrator Tools";
        public const string RibbonSectionBulkActions = "Bulk Actions";
        public const string RibbonSectionEmail = "Email";
        public const string RibbonSectionExit = "Exit";
        public const string RibbonSectionFrontDesk = "Front Desk";
        public const string RibbonSectionSupport = "Help and Support";
        public const string RibbonSectionLayout = "Layout";
        public const string RibbonSectionList = "List";
        public const string RibbonSectionMisc = "Misc";
        public const string RibbonSectionQuickAssign = "Quick Assign";
        public const string RibbonSectionUnattendedMode = "Unattended Mode";
        public const string RibbonSectionSettings = "Settings";
        public const string RibbonSectionUserTools = "User Tools";
        public const string RibbonSectionWorkspaces = "Workspaces";

        /// <summary>
        /// From here to the end are license status texts. The unregistered and expired texts both
        /// describe the same limited mode, which LicenseExpiring also refers to.
        /// </summary>
        public const string LicenseIsLegacy = "The license appears to be from a legacy software version. If it has not expired, contact support for a free replacement.";
        public const string LicenseUnregistered = "The software is currently unregistered. It is fully functional, but limited to a small number of records for testing.";
        public const string LicenseExpired = "The license has expired. It is fully functional, but limited to a small number of records for testing.";
        /// <summary>
        /// Holds exactly the same text as LicenseRejected on the next line, so a user sees no
        /// difference between those two states.
        /// </summary>
        public const string LicenseInvalid = "The currently installed license is not valid.";
        public const string LicenseRejected = "The currently installed license is not valid.";
        /// <summary>
        /// Warns about a future change: the license is still current, but the system will go back
        /// to the limited mode described by LicenseUnregistered and LicenseExpired if it is not
        /// renewed.
        /// </summary>
        public const string LicenseExpiring = "If the license is not renewed before it expires, the system will return to the limited evaluation mode.";
        public const string LicenseValid = "The license is valid and the software registration is current. There are no limitations on the system.";
        public const string LicenseUnknownType = "This license is not valid or may be from a legacy software version. If it has not expired, contact support for a free replacement.";
        /// <summary>
        /// Tells the user to copy all the required information from the license email, so it is
        /// aimed at a partly pasted license rather than an expired one.
        /// </summary>
        public const string LicenseIncomplete = "The license information appears to be incomplete or invalid. Be sure you are copying all required information from the license email.";
    }
}
