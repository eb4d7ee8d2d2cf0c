/*
 * Holds the shared constants, codes, colors and menu labels that the rest of the program reads.
 * AdvCriteriaType maps an integer criteria type id to a DataEntryType through GetDisplayType. That
 * mapping depends on the id ranges set by its constants and on the two predicate helpers above it.
 * The string code classes and CommonColors hold fixed values, some of them aliases of others.
 * MenuTextEnum builds a new MenuTextDto on every property read, and MenuTextDto fills its unset
 * text fields lazily from Text.
 */
using System;
using System.Drawing;

namespace prironor.Enum
{
    /// <summary>
    /// Criteria type ids are plain ints grouped in ranges: below 100 for single-value types, 100 to
    /// 499 for lookup lists, 500 to 999 for checklists, and 1000 and up for custom lists.
    /// GetDisplayType relies on these boundaries, so a new id must go in the range whose control it
    /// should get.
    /// </summary>
    public static class AdvCriteriaType
    {
        /// <summary>
        /// Kind of input control a criterion needs. Several names below share one value, so casting
        /// an int back gives a single enum value that answers to all of its names.
        /// </summary>
        public enum DataEntryType
        {
            Unknown = 0,
            Standard = 1,
            CheckBoxList = 2
            , ComboBoxIntList = 3
            , ComboBoxStringList = 4,

            // Other names the callers use for the members above.
            NumString = Standard,
            IntList = ComboBoxIntList,
            StringList = ComboBoxStringList,
            CheckBox = CheckBoxList,
            /// <summary>
            /// Because aliases share values, Enum.ToString and Enum.GetName on such a value may
            /// return either name. Code that stores or compares names instead of values can
            /// therefore see a different spelling than it wrote.
            /// </summary>
            NoDataEntryNeeded = Unknown,
            NonList = Standard,
            ListInt = ComboBoxIntList,
            ListString = ComboBoxStringList,

            /// <summary>
            /// List and ExecuteSql are not aliases; they have their own values, 5 and 6, and
            /// GetDisplayType never returns them.
            /// </summary>
            List = 5,
            ExecuteSql = 6,
        }

        /// <summary>
        /// True for Text (1) and for every id of 100 or more, which covers all list, checklist and
        /// custom ids. For example, Currency (2) gives false, while ListCity (108) and
        /// ListCustomEditable (1001) give true; 0 and negative ids give false.
        /// </summary>
        public static bool GetIsTextDisplayType(int criteriaTypeId)
        {
            return criteriaTypeId == Text || criteriaTypeId >= ListActivity;
        } // GetIsTextDisplayType
        /// <summary>
        /// True only for Boolean (3) and Boolean3State (4); GetDisplayType uses it to spot checkbox
        /// criteria before its range checks.
        /// </summary>
        public static bool GetIsCheckboxDisplayType(int criteriaTypeId)
        {
            return criteriaTypeId == Boolean ||
                criteriaTypeId == Boolean3State;
        } // GetIsCheckboxDisplayType
        /// <summary>
        /// Chooses the control for a criterion. A QueryEntry checkbox becomes a string list first;
        /// otherwise the id is compared against the range-starting constants in ascending order.
        /// Any int maps to a result, even one with no named constant: 115, for example, returns
        /// ComboBoxIntList. Unknown, List and ExecuteSql are never returned.
        /// </summary>
        public static DataEntryType GetDisplayType(int criteriaTypeId, CustomFieldEntryTypeEnum entryType)
            {
                // if entryType is QueryEntry,
                // and checkboxes are being used,
                // change it to the textbox so multiple can be selected
                if (entryType == CustomFieldEntryTypeEnum.QueryEntry &&
                    GetIsCheckboxDisplayType(criteriaTypeId))
                {
                    // This check must come before the range tests, because Boolean (3) is below
                    // ListActivity and would otherwise return Standard. With any other entry type,
                    // 3 and 4 fall through to Standard.
                    return DataEntryType.ComboBoxStringList;
                } // fi
                
                // Covers 0 through 99 and also negative ids, so NonCriteria, Text, dates and
                // numbers all get Standard.
                if (criteriaTypeId < ListActivity) // unknown >= standard
                {
                    return DataEntryType.Standard;
                } // fi 
                else if (criteriaTypeId < CheckListMemberStatus) // checklist | standard list
                {
                    // Reached for 100 through 499: the ListActivity to ListAvailabilityType block
                    // plus any unnamed id in that range.
                    return DataEntryType.ComboBoxIntList;
                } // else if  
                else if (criteriaTypeId < ListCustomNonEditable) // checklist |  stringList
                {
                    // Reached for 500 through 999. Because of the else-if order, each test only
                    // needs an upper bound.
                    return DataEntryType.CheckBoxList;
                } // else if  
                else // custom | list |stringList
                {
                    // Every id of 1000 or more lands here, including ListCustomNonEditable,
                    // ListCustomEditable and their aliases ListMultiSelect and ListSingleSelect.
                    return DataEntryType.ComboBoxStringList;
                } // else  
        } // GetDisplayType

        //
        // criteria extraction type enum  - defines what type of data extraction will be used to obtain the data for this criteria
        public const int NonCriteria = 0;
        /// <summary>
        /// Single-value types keep ids below ListActivity. The three methods above compare stored
        /// ids against these values, so changing a value changes which control an existing id gets.
        /// </summary>
        public const int Text = 1;
        public const int Currency = 2;
        public const int Boolean = 3;
        public const int Boolean3State = 4;
        public const int ShortDate = 5;
        public const int Time = 6;
        public const int Number = 7;
        public const int Decimal = 9;
        public const int DateTime = 10;
        public const int Byte = 11;
        public const int Year = 12;
        public const int DateRange = 13;
        /// <summary>
        /// First id of the lookup list range and the shared boundary for GetIsTextDisplayType and
        /// GetDisplayType; every id from here up counts as a text display type.
        /// </summary>
        public const int ListActivity = 100;
        public const int ListActivityLocation = 101;
        public const int ListActivityType = 102;
        public const int ListAddressType = 103;
        public const int ListAssignedMemberCategory = 104;
        public const int ListAssignedMemberItem = 105;
        public const int ListAttendanceRole = 106;
        public const int ListAttendanceStatus = 107;
        public const int ListCity = 108;
        public const int ListClubType = 109;
        public const int ListCountry = 110;
        public const int ListCounty = 111;
        public const int ListPostingType = 112;
        public const int ListGender = 113;
        public const int ListLocationType = 114;
        public const int ListReferenceType = 116;
        public const int ListAssociationType = 117;
        public const int ListEmailSentBy = 118;
        public const int ListState = 120;
        public const int ListUserName = 122;
        public const int ListPhoneType = 123;
        public const int ListDayNumber = 124;
        public const int ListMonthNumber = 125;
        public const int ListMember = 126;
        public const int ListOccupation = 127;
        public const int ListEmailSentToMember = 128;
        public const int ListEmailSentToGroup = 129;
        public const int ListAssignedGroupCategory = 130;
        public const int ListAssignedGroupItem = 131;
        public const int ListGroup = 132;
        public const int ListAvailabilityType = 133;
        /// <summary>
        /// Start of the checklist range and the upper bound of the ComboBoxIntList range in
        /// GetDisplayType.
        /// </summary>
        public const int CheckListMemberStatus = 500;
        public const int CheckListPostingType = 501;
        public const int CheckListPostingMethod = 502;
        /// <summary>
        /// Start of the custom list range; GetDisplayType returns ComboBoxStringList from here
        /// upward.
        /// </summary>
        public const int ListCustomNonEditable = 1000;
        public const int ListCustomEditable = 1001;

        // Other names the callers use for the constants above.
        public const int Date = ShortDate;
        /// <summary>
        /// NumberWhole holds the same value as Decimal (9), so the two names cannot be told apart
        /// once stored.
        /// </summary>
        public const int NumberWhole = Decimal;
        /// <summary>
        /// These aliases equal 1000 and 1001, so every method above treats them exactly like the
        /// custom list constants.
        /// </summary>
        public const int ListMultiSelect = ListCustomNonEditable;
        public const int ListSingleSelect = ListCustomEditable;
    }

    /// <summary>
    /// Single-letter string codes for where a file or photo is stored. Comparing strings with == is
    /// ordinal, so case matters.
    /// </summary>
    public class FilePhotoStorageCode
    {
        public const string Database = "D";
        public const string File = "F";
    } // FilePhotoStorageCode

    /// <summary>
    /// Any has its own code, B, rather than D or C, so a check against Debit or Credit alone does
    /// not match it.
    /// </summary>
    public class PostingDebitCreditCode
    {
        public const string Debit = "D";
        public const string Credit = "C";
        public const string Any = "B";
    } // PostingDebitCreditCode

    /// <summary>
    /// Page orientation codes as one-letter uppercase strings.
    /// </summary>
    public class ReportOrientation
    {
        public const string Portrait = "P";
        public const string Landscape = "L";
    }

    /// <summary>
    /// Measurement unit codes. Both are lowercase, and == on strings is case-sensitive.
    /// </summary>
    public class ReportUnit
    {
        public const string InchUnit = "in";
        public const string MillimeterUnit = "mm";
    }

    /// <summary>
    /// Paper size codes as uppercase strings; a value outside these three has no matching constant
    /// here.
    /// </summary>
    public class ReportPaperKind
    {
        public const string PaperLtr = "LTR";
        public const string PaperPin = "PIN";
        public const string PaperA4 = "A4";
    }


    /// <summary>
    /// Shared UI colors. Fields and { get; } properties are set once, when the class is first used.
    /// Properties written with =&gt; are evaluated on every read, so those that name another color
    /// always follow it.
    /// </summary>
    public static class CommonColors
    {
        #region GROUP BOX

        // members NOT in groupbox "individual"
        public static Color GroupBoxForeColor1 = System.Drawing.Color.FromArgb(156, 189, 232);


        // members IN groupbox "individual"
        public static Color GroupBoxInnerColor1 = System.Drawing.Color.FromArgb(236, 244, 255);

        /// <summary>
        /// The group box members are public static fields that are not read-only, so an assignment
        /// anywhere changes the color for every later reader in the process.
        /// </summary>
        public static Color GroupBoxHeaderBkgColor = System.Drawing.Color.WhiteSmoke;

        #endregion GROUP BOX

        /// <summary>
        /// FromKnownColor and FromHtml run once in the static initializer, and these properties
        /// return that stored value. Color is a struct, so each caller gets its own copy.
        /// </summary>
        public static Color ControlEnabledBkgColor { get; } = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.GhostWhite);
        public static Color ControlDisabledBkgColor { get; } = System.Drawing.ColorTranslator.FromHtml("#D3D3D3");

        public static Color PictureButtonHighlightColor { get; } = System.Drawing.Color.Yellow;

        /// <summary>
        /// FromHtml parses a #RRGGBB hex string. A malformed string would throw during type
        /// initialization and surface as a TypeInitializationException on first use of the class.
        /// </summary>
        public static Color BaseBkgColor { get; } = System.Drawing.ColorTranslator.FromHtml("#E6EFFF");
        public static Color BaseBkgColorLight { get; } = System.Drawing.ColorTranslator.FromHtml("#F9FBFF");
        public static Color BaseBkgColorDark { get; } = System.Drawing.ColorTranslator.FromHtml("#E2ECFF");
        /// <summary>
        /// FormBkgColor, PageViewBkgColor and PageViewHeaderBkgColor return the three base colors
        /// above, so changing a base color changes every form and page view that reads these.
        /// </summary>
        public static Color FormBkgColor => BaseBkgColor;
        public static Color PageViewBkgColor => BaseBkgColorLight;
        public static Color PageViewHeaderBkgColor => BaseBkgColorDark;

        /// <summary>
        /// Private default reused by LicenseNoticeExpiredBkgColor below.
        /// </summary>
        private static Color DefaultErrorColor => System.Drawing.Color.LightCoral;


        /// <summary>
        /// Private default reused by LicenseNoticeOtherBkgColor below.
        /// </summary>
        private static Color DefaultLightBkgColor => System.Drawing.Color.WhiteSmoke;


        /// <summary>
        /// The command strip gradient ends at BaseBkgColorLight, and the command bar reuses the
        /// gradient's start color.
        /// </summary>
        public static Color CommandStripGradientStartColor => System.Drawing.Color.LightSkyBlue;
        public static Color CommandStripGradientStopColor => BaseBkgColorLight;
        public static Color CommandBarBkgColor => CommandStripGradientStartColor;
        public static Color LicenseNoticeOtherBkgColor => DefaultLightBkgColor;
        public static Color LicenseNoticeExpiredBkgColor => DefaultErrorColor;

        /// <summary>
        /// Preview colors; the record name background reuses BaseBkgColor, so it follows any change
        /// to that base.
        /// </summary>
        public static Color PreviewHeaderBkgColor => System.Drawing.Color.LightBlue;
        public static Color PreviewRecordNameFgrColor => System.Drawing.Color.Navy;
        public static Color PreviewRecordNameBkgColor => BaseBkgColor;

    } // CommonColors

    /// <summary>
    /// Text for one menu or tab item: a display label, a tooltip and a single-line label. An unset
    /// value is filled on first read, and the filled value is then stored in its backing field.
    /// </summary>
    public class MenuTextDto
    {
        private string _text;
        public string Text
        {
            // A null Text reads as "Not Set", and that string is written to _text on that first
            // read, so the fallback stays until Text is set again.
            get => _text ?? (_text = "Not Set");
            set => _text = value;
        }

        private string _toolTip;
        public string ToolTip
        {
            // A null ToolTip falls back to Text and caches it; for example, new
            // MenuTextDto("Edit", null) reads ToolTip as "Edit". Once it has been read, later
            // changes to Text do not reach ToolTip unless ToolTip is set back to null.
            get => _toolTip ?? (_toolTip = Text);
            set => _toolTip = value;
        } 
        
        private string _oneLineText;
        public string OneLineText
        {
            // Same lazy fallback as ToolTip: when unset, OneLineText copies Text on first read,
            // including any line break Text contains.
            get => _oneLineText ?? (_oneLineText = Text);
            set => _oneLineText = value;
        } 
        
        /// <summary>
        /// Every two-string call in MenuTextEnum binds here, because this overload needs no default
        /// value filled in. The second string therefore becomes the tooltip, not the one-line text.
        /// </summary>
        public MenuTextDto(string text, string toolTip = null)
        {
            Text = text;
            ToolTip = toolTip;
        }
        
        /// <summary>
        /// Three-string calls bind here: the second string is OneLineText and the third is ToolTip.
        /// The order of the setters does not matter, since no setter reads another property.
        /// </summary>
        public MenuTextDto(string text, string oneLineText= null, string toolTip = null)
        {
            Text = text;
            ToolTip = toolTip;
            OneLineText = oneLineText;
        }
    }

    /// <summary>
    /// Menu and tab labels. Each property is expression-bodied, so every read builds a new
    /// MenuTextDto. Edits to one returned object never show up in a later read, and two reads never
    /// return the same reference.
    /// </summary>
    public static class MenuTextEnum
    {
        public static MenuTextDto ActivityList => new MenuTextDto("Activities", "Manage the list of activities people can attend");
        public static MenuTextDto FrontDesk => new MenuTextDto("Front Desk", "Check people in and out of activities");
        public static MenuTextDto GroupList => new MenuTextDto("Groups", "Manage collections of people (teams, committees, etc");
        public static MenuTextDto MembershipList => new MenuTextDto("Members", "Manage all people in the database");
        public static MenuTextDto Reports => new MenuTextDto("Reports", "View and print reports");
        public static MenuTextDto Documents => new MenuTextDto("Documents", "View and print form letters and other documents");
        public static MenuTextDto ToDoList => new MenuTextDto("To-Do List", "Manage the To Do list");
        public static MenuTextDto Preferences => new MenuTextDto("Preferences", "Configure user and system preference");
        public static MenuTextDto SystemLists => new MenuTextDto("Lists", "Manage the data displayed in various system lists");
        public static MenuTextDto LicenseInfo => new MenuTextDto("License Info", "Display information about your current program license");
        public static MenuTextDto ProgramInfo => new MenuTextDto("Program Info", "Display program version information");
        /// <summary>
        /// The tooltip breaks its lines with the \n escape, while ChangePassword and the other
        /// multi-line labels further down use Environment.NewLine.
        /// </summary>
        public static MenuTextDto Help => new MenuTextDto("Help", "Open the Help documentation\nPress (F1) on any window to access Help for that window.");
        public static MenuTextDto ExitApplication => new MenuTextDto("Exit", "Exit and Log Out");


        public static MenuTextDto AssignmentOptions => new MenuTextDto("Assign", "Assign to groups/activities");
        public static MenuTextDto AssignGroup => new MenuTextDto("Group", "Assign the selected member(s) to a Group");
        public static MenuTextDto AssignActivity => new MenuTextDto("Activity", "Assign the selected member(s) as attendees of an activity");
        public static MenuTextDto MemberChangeDataBulk => new MenuTextDto("Change Data", "Change data in multiple fields at once on multiple member records");
        /// <summary>
        /// Three strings, so the oneLineText overload applies: Text is "Random", OneLineText is
        /// "Choose Random Members", and ToolTip is the last string.
        /// </summary>
        public static MenuTextDto MemberChooseRandom => new MenuTextDto("Random", "Choose Random Members", "Choose one or more random member records from the list");
        public static MenuTextDto MemberDisplayPhoto => new MenuTextDto("Display Photo", "Display the member photo");
        public static MenuTextDto EmailSend => new MenuTextDto("Send Email", "Send Email");
        public static MenuTextDto EmailRemoveAddress => new MenuTextDto("Remove Address", "Find and delete an email address from any record(s) using it");

        public static MenuTextDto EmailBuildList => new MenuTextDto("Build Email List", "Create and save a list of email address for use in another program");
        public static MenuTextDto EmailQueue => new MenuTextDto("Email Queue", "View the queue of outgoing email messages.");
        public static MenuTextDto EmailAttachments => new MenuTextDto("Attachments", "Manage attachments for the message.");
        public static MenuTextDto EmailMessage => new MenuTextDto("Message", "Manage subject/body of the message.");
        public static MenuTextDto EmailAddress => new MenuTextDto("Addresses", "Manage recipients for the message.");
        public static MenuTextDto SearchList => new MenuTextDto("Search", "Open the search window");
        public static MenuTextDto RefreshList => new MenuTextDto("Refresh", "Refresh the data on the list.");

        public static MenuTextDto MoveDown => new MenuTextDto("Down", "Move the selected record down one row.");
        public static MenuTextDto MoveUp => new MenuTextDto("Up", "Move the selected record up one row.");
        public static MenuTextDto AddRecord => new MenuTextDto("Add", "Add a new record");
        public static MenuTextDto CopyRecord => new MenuTextDto("Copy", "Copy the current record");
        public static MenuTextDto MergeRecords => new MenuTextDto("Merge", "Merge the selected records into one");
        public static MenuTextDto EditRecord => new MenuTextDto("Edit", "Open the current record");
        public static MenuTextDto DeleteRecord => new MenuTextDto("Delete", "Delete the current record");
        public static MenuTextDto CloseWorkspace => new MenuTextDto("Close", "Close the active workspace");
        /// <summary>
        /// CloseWorkspace and CloseWindow share the label Close and differ only in their tooltips.
        /// </summary>
        public static MenuTextDto CloseWindow => new MenuTextDto("Close", "Close the active window");
        public static MenuTextDto SaveChanges => new MenuTextDto("Save", "Save Changes");
        public static MenuTextDto SaveChangesAs => new MenuTextDto("Save As", "Save as...");
        public static MenuTextDto CancelChanges => new MenuTextDto("Cancel", "Cancel Changes");

        public static MenuTextDto PostingOptions => new MenuTextDto("Posting", "Post or delete amounts");
        public static MenuTextDto AddBulkPostings => new MenuTextDto("Add Postings", "Post amounts to multiple records at once");
        public static MenuTextDto DeleteBulkPostings => new MenuTextDto("Delete Postings", "Delete posted amounts from multiple records at once");
        public static MenuTextDto AddFrontDeskPostings => new MenuTextDto("Front Desk Posting", "Post dues/donations to the active Front Desk member record");
        public static MenuTextDto ClearReceipts => new MenuTextDto("Clear Receipts", "Clear the Print Receipt flag on all postings");
        public static MenuTextDto ClearFlag => new MenuTextDto("Clear Flags", "Clear the general Flag on all member records");


        public static MenuTextDto MoreOptions => new MenuTextDto("More", "Additional options");
        public static MenuTextDto OpenWebsite => new MenuTextDto("Website", "Open the website stored for this record");
        public static MenuTextDto ShowPhoto => new MenuTextDto("Photo", "Open the photo stored for this record");
        public static MenuTextDto PageSetup => new MenuTextDto("Page Setup", "Page Setup");
        public static MenuTextDto PrintRecord => new MenuTextDto("Print", "Print");
        public static MenuTextDto PrintPreview => new MenuTextDto("Preview", "Print Preview");
        public static MenuTextDto PrintList => new MenuTextDto("Print", "Print all or part of the list");
        public static MenuTextDto ExportList => new MenuTextDto("Export", "Export the list to PDF, Excel, text, etc.");
        public static MenuTextDto MarginSettings => new MenuTextDto("Margins", "Open the Margin Settings window to adjust report margins.");
        public static MenuTextDto PrinterSetup => new MenuTextDto("Setup", "Open the system Printer Settings window to set the active printer.");
        public static MenuTextDto ChoosePreviews => new MenuTextDto("Previews", "Choose preview data to display below the list");
        public static MenuTextDto MaintainViews => new MenuTextDto("Views", "Create and manage the list of available Views");
        /// <summary>
        /// Text holds an Environment.NewLine for a two-line button, while OneLineText, "Change
        /// Password", gives the single-line form.
        /// </summary>
        public static MenuTextDto ChangePassword => new MenuTextDto($"Change{Environment.NewLine}Password", "Change Password", "Change your password");
        /// <summary>
        /// Only two strings are passed, so OneLineText falls back to Text and keeps its line break;
        /// SecurityGroups below behaves the same way.
        /// </summary>
        public static MenuTextDto ViewLockedRecords => new MenuTextDto($"Locked{ Environment.NewLine }Records", "View the list of locked records.");
        public static MenuTextDto MaintainUsers => new MenuTextDto("Users", "Maintain the list of system users.");
        public static MenuTextDto SecurityGroups => new MenuTextDto($"Security{ Environment.NewLine }Groups", "Maintain security rules and groups.");
        public static MenuTextDto SecurityView => new MenuTextDto("Security", "View your security group and rules.");
        public static MenuTextDto EventLog => new MenuTextDto("Event Log", "View and manage the Event Log.");
        public static MenuTextDto ImportData => new MenuTextDto("Import Data", "Import data into the system from a file.");
        public static MenuTextDto Deposits => new MenuTextDto("Deposits", "View and manage deposits.");
        public static MenuTextDto ActiveUsers => new MenuTextDto("Active Users", "View the list of active users.");
        public static MenuTextDto DatabaseToolkit => new MenuTextDto("Database Toolkit", "Open the Database Toolkit to create/delete/maintain databases (this program will exit).");
        public static MenuTextDto ServerUtility => new MenuTextDto("Server Utility", "Open the Server Utility to manage the local database server (this program will exit).");

        public static MenuTextDto ToggleFlag => new MenuTextDto("Toggle Flag", "Turn the Flag checkbox from its current value to the opposite on selected records");

        public static MenuTextDto Files => new MenuTextDto("File List", "Documents or other associated files.");

        public static MenuTextDto Views => new MenuTextDto("View List", "Manage available Views.");

        public static MenuTextDto UdfReports => new MenuTextDto("User Reports", "Manage available user defined reports.");

        // searches
        public static MenuTextDto AttendeeSearch => new MenuTextDto("Attendee Search", "Search for a member to add to an activity.");
        public static MenuTextDto MemberSearch => new MenuTextDto("Member Search", "Search for a member.");
        public static MenuTextDto PostingDepositSearch => new MenuTextDto("Postings Search", "Search for a posting to add to a deposit.");

        // to do list
        public static MenuTextDto GeneralToDo => new MenuTextDto("To Do List", "To Do List");

        // member tabs
        public static MenuTextDto MemberGeneral => new MenuTextDto("General Info", "General name/address/contact information");
        public static MenuTextDto MemberDues => new MenuTextDto("Dues Postings", "Dues postings");
        public static MenuTextDto MemberDonations => new MenuTextDto("Donations Postings", "Donation postings");
        public static MenuTextDto MemberItems => new MenuTextDto("Assigned Items", "Assigned items/categories");
        public static MenuTextDto MemberRels => new MenuTextDto("Associated", "Associate the member to other members");
        public static MenuTextDto MemberGroupRels => new MenuTextDto("Groups", "Associate the member to groups");
        public static MenuTextDto MemberPersons => new MenuTextDto("Friends & Family", "Friend or Family records");
        /// <summary>
        /// MemberToDo and GroupToDo have identical texts but remain separate properties, each
        /// returning its own new object.
        /// </summary>
        public static MenuTextDto MemberToDo => new MenuTextDto("To Do List", "To Do List");
        public static MenuTextDto MemberCustomFields => new MenuTextDto("Custom Fields", "User-defined custom fields");
        public static MenuTextDto MemberActivities => new MenuTextDto("Activities", "Activity attendance");


        public static MenuTextDto AssignReceiptNow => new MenuTextDto("Assign Now", "Assign Receipt and Book number now.\nNote that the receipt number will be incremented and cannot be reused.");

        // group tabs
        public static MenuTextDto GroupGeneral => new MenuTextDto("General Info", "General name/address/contact information");
        public static MenuTextDto GroupDues => new MenuTextDto("Dues Postings", "Dues postings");
        public static MenuTextDto GroupItems => new MenuTextDto("Assigned Items", "Assigned items/categories");
        public static MenuTextDto GroupMembership => new MenuTextDto("Membership", "Assigned members");
        public static MenuTextDto GroupToDo => new MenuTextDto("To Do List", "To Do List");
        public static MenuTextDto GroupCustomFields => new MenuTextDto("Custom Fields", "User-defined custom fields");

        // activity tabs
        public static MenuTextDto ActivityGeneral => new MenuTextDto("General Info", "General name and summary information");
        public static MenuTextDto ActivityAttendance => new MenuTextDto("Attendance", "Attendees and Guests");
        public static MenuTextDto ActivityCurrentAttendance => new MenuTextDto("Attendees", "Current list of people checked in/out");
        public static MenuTextDto ActivityPostings => new MenuTextDto("Income & Expense", "Income and expense entries for the attendees or the activity itself.");
        public static MenuTextDto ActivityAdvancedSettings => new MenuTextDto("Advanced", "Advanced settings for the activity.");

        // front desk options
        public static MenuTextDto UnattendedModeSettings => new MenuTextDto("Settings", "Unattended Mode Settings.");
        public static MenuTextDto FrontDeskAddMember => new MenuTextDto("Add Member", "Add a new member record");
        /// <summary>
        /// Text itself contains \n, so OneLineText, which falls back to Text, also spans two lines.
        /// </summary>
        public static MenuTextDto FrontDeskUnattendedMode => new MenuTextDto("Unattended\nMode", "Check-In/Out automatically via Member ID");
        public static MenuTextDto FrontDeskUnattendedNotFoundLog => new MenuTextDto("Log", "Open the log of scanned IDs that were not found.");
        public static MenuTextDto FrontDeskUnattendedOptions => new MenuTextDto("Options", "Unattended Mode Options");
        public static MenuTextDto FrontDeskClearSearch => new MenuTextDto("Clear", "Clear the search criteria fields and return the cursor to the 'Favorite' field.");
        public static MenuTextDto FrontDeskRefreshActivityList => new MenuTextDto("Refresh", "Refresh the list of activities available for Check-In. Use this if you have modified activity settings while the Front Desk is open.");
        public static MenuTextDto FrontDeskUnattendedExit => new MenuTextDto("Close", "Close and return to the Front Desk");

        // documents 
        public static MenuTextDto OpenDocument => new MenuTextDto("Open", "Open a previously saved document");
        public static MenuTextDto OpenDocumentFile => new MenuTextDto("Load", "Create a new document from an existing file");
        public static MenuTextDto AddDocument => new MenuTextDto("Add", "Add a new document");
        public static MenuTextDto DeleteDocument => new MenuTextDto("Delete", "Delete the current document");
        
        public static MenuTextDto ShowDocumentFields => new MenuTextDto("Fields", "Display the list of available fields");
        public static MenuTextDto ShowDocumentData => new MenuTextDto("Record List", "Manage the data that will be used to generate each document");

        // reports 
        public static MenuTextDto OpenReport => new MenuTextDto("Open", "Open a report");
        public static MenuTextDto ReportSettings => new MenuTextDto("Settings", "Modify report search criteria and other settings");
        public static MenuTextDto SearchReport => new MenuTextDto("Search In", "Search for text within the report");
        public static MenuTextDto RefreshReport => new MenuTextDto("Refresh", "Refresh the report data using the current settings");
        /// <summary>
        /// Like every entry here, each read of ReloadReport builds a fresh MenuTextDto whose
        /// OneLineText defaults to its Text.
        /// </summary>
        public static MenuTextDto ReloadReport => new MenuTextDto("Reload", "Reload the report and refresh the report data using the current settings");
    } // MenuTextEnum             
} // prironor.Enum
