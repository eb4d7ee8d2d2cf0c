/*
 * Maps a control or tab-section name carried by a help message to a help topic file and opens that
 * topic in a browser, either from a web address or from a local folder. Initialize fills the
 * name-to-topic dictionary once. Each help message then lazily resolves the browser executable and
 * the help location from stored preferences, builds a URI and starts a process. Those two values
 * are cached in fields, and they are cleared and re-read only when a PreferenceSavedMessage for
 * one of them arrives. Failures come back as result objects: a missing connection cancels quietly,
 * and other errors go to the exception service.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Diagnostics;
using System.IO;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Extensions;
using prironor.Shared.Helpers;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages;
using prironor.Shared.Messages.Menu;
using prironor.Shared.Results;
using prironor.Mvvm.Messenging;
using prironor.Enum;

namespace prironor.Shared.Services
{
    /// <summary>
    /// Listens for <see cref="ActionViewHelpMessage"/>s and opens help topic.
    /// </summary>
    [Export(typeof(IHelpMessageListenerService))]
    public class HelpMessageListenerService : MtServiceBase, IHelpMessageListenerService
    {
        #region Constructor

        /// <summary>
        /// MEF creates the instance through this constructor. Registering here means it receives
        /// help and preference messages from the moment it exists, but help lookups also need
        /// Initialize to have run.
        /// </summary>
        [ImportingConstructor]
        public HelpMessageListenerService(IExceptionService exceptionSvc, IDataService dataSvc) : base()
        {
            // Both services are kept for the object's lifetime. The exception service reports
            // error results, and the data service supplies the database folder name and the stored
            // preferences.
            _exceptionSvc = exceptionSvc;
            _dataSvc = dataSvc;

            // Every help request, whatever its control name, goes to ProcessActionViewHelpMessage.
            Messenger.Default.Register<ActionViewHelpMessage>(this, ProcessActionViewHelpMessage);
            // The preference id is passed as the third argument, once for each preference of
            // interest. Both registrations share one handler, which tells them apart by
            // PreferenceId.
            Messenger.Default.Register<PreferenceSavedMessage>(this, (int)Preference.DefaultBrowser, ProcessPreferenceSavedMessage);
            Messenger.Default.Register<PreferenceSavedMessage>(this, (int)Preference.HelpFile, ProcessPreferenceSavedMessage);
        }

        #endregion

        #region IInitializable

        /// <summary>
        /// Must run before the first help message is handled, because ShowHelp reads
        /// _helpPageDictionary, which stays null until LoadDictionary sets it.
        /// </summary>
        public void Initialize()
        {
            LoadDictionary();
        }

        #endregion

        #region Messaging

        private void ProcessActionViewHelpMessage(ActionViewHelpMessage msg)
        {
            // Browser and help location are resolved before every lookup. Both setters return at
            // once when their field already holds a value, so only the first request, or the first
            // after a preference change, reads the data service.
            SetDefaultBrowser();
            SetHelpFileLocation();

            // ShowHelp returns Ok, Cancel or AppError, and Ok needs no further action here.
            IResult result = ShowHelp(msg.ControlName);

            // A Cancel comes from a missing internet connection and ends the request without an
            // error report.
            if (result.IsCancel)
                return;

            // Unknown control names, missing local topic files and process start failures all
            // arrive here.
            if (result.IsError)
                _exceptionSvc.HandleErrorResult(result);
        }

        /// <summary>
        /// Drops the cached value for the saved preference and reads it again straight away, so the
        /// next help request uses the new setting.
        /// </summary>
        private void ProcessPreferenceSavedMessage(PreferenceSavedMessage msg)
        {
            switch (msg.UserPreference.PreferenceId)
            {
                case (int)Preference.HelpFile:
                    // Clearing first is required: SetHelpFileLocation returns at once while
                    // _helpFilePath is non-empty, and would otherwise keep the old path.
                    _helpFilePath = null;
                    SetHelpFileLocation();
                    break;

                case (int)Preference.DefaultBrowser:
                    // SetDefaultBrowser also skips the read while a browser is cached, so the
                    // field must be emptied first.
                    _defaultBrowserExe = null;
                    SetDefaultBrowser();
                    break;

                // Other preference ids leave both caches untouched.
                default:
                    break;
            }
        }

        #endregion

        #region Private Properties

        private readonly IExceptionService _exceptionSvc;
        private readonly IDataService _dataSvc;

        /// <summary>
        /// Keys are control names or TabSectionEnum member names, and values are topic file names.
        /// The map is filled by LoadDictionary and uses the default case-sensitive string
        /// comparison.
        /// </summary>
        private Dictionary<string, string> _helpPageDictionary;

        /// <summary>
        /// A topic with this value is opened as it stands rather than as a query on the index page.
        /// </summary>
        private const string RootPage = "index.htm";

        /// <summary>
        /// Browser executable taken from preferences. When it is null or empty, OpenBrowser starts
        /// the process built by ProcessHelper.CreateUriOpenProcess instead.
        /// </summary>
        private string _defaultBrowserExe;
        /// <summary>
        /// Either a web address starting with http or a local folder. It is null until
        /// SetHelpFileLocation runs, and after that it is never null, because that method assigns
        /// the default address first.
        /// </summary>
        private string _helpFilePath;
        #endregion

        #region Private Methods

        /// <summary>
        /// Turns a control name into a URI and hands it to OpenBrowser. SetHelpFileLocation must
        /// have run, since _helpFilePath is dereferenced on the first line, and Initialize must
        /// have built the dictionary.
        /// </summary>
        private IResult ShowHelp(string controlName)
        {
            // The path is lowered before the test, so HTTP and https both count as online;
            // anything else is treated as a folder path.
            bool isOnline = _helpFilePath.ToLower().StartsWith("http");

            // A name with no entry yields an AppError before any network or file check.
            if (!_helpPageDictionary.TryGetValue(controlName, out string value))
                return new AppError("No help topic is defined for this. Please contact support and let us know!");

            // Topics open through the index page with the topic file as query string. For example,
            // MembersOverview.htm gives index.htm?MembersOverview.htm, while a value of index.htm
            // is used unchanged.
            string pageToOpen = value == RootPage ? RootPage : "index.htm?" + value;
            string uriString = _helpFilePath;

            if (isOnline)
            {
                // Without a connection the request returns Cancel with an empty message, which the
                // caller drops silently.
                if (!InternetHelper.IsInternetConnectionAvailable(true))
                    return new Cancel("");

                // Ensures exactly one separator between the base address and the page name.
                if (!uriString.EndsWith("/"))
                    uriString += "/";

                // Only the page part is lowered. With the default address, MemberRecordView gives
                // that address followed by index.htm?membersoverview.htm.
                uriString += pageToOpen.ToLower();
            }
            else
            {
                // The existence check targets the topic file itself, not index.htm. The joined
                // path passes through ToBackslash before File.Exists.
                string fullPath = (_helpFilePath + "/" + value).ToBackslash();

                if (!File.Exists(fullPath))
                    return new AppError("The requested help topic file could not be found. Please verify the help file path preference.");

                uriString = "file://" + _helpFilePath + "/" + pageToOpen;
            }

            return OpenBrowser(uriString);
        }

        /// <summary>
        /// Starts a process for the URI and reports Ok once Start returns. Any exception from
        /// building or starting the process becomes an AppError.
        /// </summary>
        private IResult OpenBrowser(string path)
        {
            try
            {
                if (string.IsNullOrEmpty(_defaultBrowserExe))
                {
                    // Disposing the Process object after Start releases its handle; the browser
                    // that was started keeps running.
                    using (Process process = ProcessHelper.CreateUriOpenProcess(path))
                        process.Start();
                }
                else
                {
                    // The URI is wrapped in double quotes so that a path containing spaces reaches
                    // the browser as a single argument.
                    var startInfo = new ProcessStartInfo(_defaultBrowserExe, "\"" + path + "\"")
                    {
                        Verb = "open",
                        UseShellExecute = true
                    };

                    using (var process = new Process())
                    {
                        process.StartInfo = startInfo;
                        process.Start();
                    }
                }

                return new Ok();
            }
            catch (System.Exception ex)
            {
                // GetBaseException follows InnerException to the root cause, and that message is
                // the one shown to the user.
                return new AppError("Unable to display Help. " + ex.GetBaseException().Message);
            }
        }

        /// <summary>
        /// Returns false only when the current database folder name is mysql, compared
        /// case-insensitively. In that case both setters skip reading preferences and keep their
        /// defaults.
        /// </summary>
        private bool GetIsDatabaseActive()
        {
            return _dataSvc.CurrentDatabaseFolderName.ToLower() != "mysql";
        }

        private void SetDefaultBrowser()
        {
            // A cached value short-circuits. An empty preference value leaves the field empty, so
            // the read is repeated on the next request.
            if (!string.IsNullOrEmpty(_defaultBrowserExe))
                return;

            if (!GetIsDatabaseActive())
                return;

            try
            {
                UserPreferenceDto preference = _dataSvc.GetPreference(Preference.DefaultBrowser);

                _defaultBrowserExe = preference.PreferenceValue;

            }
            catch (System.Exception ex)
            {
                // On failure the field stays unset, and OpenBrowser falls back to the
                // ProcessHelper process.
                Log.Warn(ex, "Unable to check default browser preference. Using default.");
            }
        }

        /// <summary>
        /// Sets _helpFilePath from the HelpFile preference when that value passes the checks below;
        /// otherwise the built-in web address stays.
        /// </summary>
        private void SetHelpFileLocation()
        {
            if (!string.IsNullOrEmpty(_helpFilePath))
                return;

            // Assigned before any check, so every early return or exception below still leaves a
            // usable address.
            _helpFilePath = "https://help.example/doc/";

            if (!GetIsDatabaseActive())
                return;

            try
            {
                UserPreferenceDto preference = _dataSvc.GetPreference(Preference.HelpFile);

                // An empty preference keeps the default.
                if (!string.IsNullOrEmpty(preference.PreferenceValue))
                {
                    string setting = preference.PreferenceValue;
                    bool isOnline = setting.StartsWith("http", System.StringComparison.OrdinalIgnoreCase);

                    // An online setting is accepted only when its lowercased form equals the
                    // default address exactly. The default written in capitals passes and is kept
                    // as typed, while the same address without its trailing slash is rejected with
                    // a warning.
                    if (isOnline && !setting.ToLower().Equals(_helpFilePath))
                    {
                        Log.Warn("Invalid or unknown online help file path found in preferences.");
                    }

                    else if (!isOnline && !Directory.Exists(setting))
                    {
                        // A local setting must name an existing directory.
                        Log.Warn("Invalid or unknown local help file path found in preferences.");
                    }
                    else
                    {
                        // Stored exactly as entered, original case included.
                        _helpFilePath = setting;
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Any failure in reading the preference keeps the default address.
                Log.Warn(ex, "Unable to check help file path. Using default.");
            }
        }

        #region Dictionaries

        /// <summary>
        /// Builds a new dictionary on every call. Dictionary.Add throws ArgumentException on a
        /// repeated key, so each key must be unique across all the Load methods, or Initialize
        /// fails.
        /// </summary>
        private void LoadDictionary()
        {
            _helpPageDictionary = new Dictionary<string, string>();

            // Call order only decides which Add throws first on a duplicate key; lookups do not
            // depend on it.
            LoadActivityDictionary();
            LoadCommonDictionary();
            LoadDocumentsDictionary();
            LoadGroupsDictionary();
            LoadMembersDictionary();
            LoadReportsDictionary();
            LoadUtilitiesDictionary();
        }

        /// <summary>
        /// Several views share one topic: values may repeat, but keys may not.
        /// </summary>
        private void LoadActivityDictionary()
        {
            // Maintenance
            _helpPageDictionary.Add("ActivityAttendanceAutoPostMaintView", "ActivityAdvancedOptionsPage.htm");
            _helpPageDictionary.Add("ActivityAttendanceLimitMaintView", "ActivityAdvancedOptionsPage.htm");
            _helpPageDictionary.Add("ActivityAttendanceReportMaintView", "ActivityAdvancedOptionsPage.htm");

            // Front End
            _helpPageDictionary.Add("ActivityListView", "ActivityOverview.htm");
            _helpPageDictionary.Add("ActivityRecordStdView", "WorkingWithActivities.htm");
            _helpPageDictionary.Add("ActivityRecordView", "WorkingWithActivities.htm");
            _helpPageDictionary.Add("CopyActivityView", "CopyingActivity.htm");
            _helpPageDictionary.Add("FrontDeskActivitySummaryDetailView", "DisplayCurrentAttendance.htm");
            _helpPageDictionary.Add("FrontDeskActivitySummaryView", "FrontDeskCheckInOut.htm");
            _helpPageDictionary.Add("FrontDeskEditAttendanceView", "FrontDeskCheckInOut.htm");
            _helpPageDictionary.Add("FrontDeskMultipleResultsView", "FrontDeskSearch.htm");
            _helpPageDictionary.Add("FrontDeskView", "FrontDeskOverview.htm");
            _helpPageDictionary.Add("UnattendedChangeActivityView", "FrontDeskUnattendedMode.htm");
            _helpPageDictionary.Add("UnattendedNotFoundLogView", "FrontDeskUnattendedMode.htm");
            _helpPageDictionary.Add("UnattendedSettingsView", "FrontDeskUnattendedMode.htm");
            _helpPageDictionary.Add("ActivityAttendanceQuickEditView", "MultiAttendeeUpdate.htm");

            // Tab sections are keyed by the enum member name from ToString, so the control name
            // sent for a tab must equal that name exactly.
            _helpPageDictionary.Add(TabSectionEnum.ActivityGeneralInfo.ToString(), "ActivityGeneralInfoPage.htm");
            _helpPageDictionary.Add(TabSectionEnum.ActivityAttendance.ToString(), "ActivityAttendancePage.htm");
            _helpPageDictionary.Add(TabSectionEnum.ActivityIncomeExpense.ToString(), "ActivityIncomeExpensePage.htm");
            _helpPageDictionary.Add(TabSectionEnum.ActivityFileList.ToString(), "ActivityFileListPage.htm");
            _helpPageDictionary.Add(TabSectionEnum.ActivityAdvancedOptions.ToString(), "ActivityAdvancedOptionsPage.htm");
        }

        private void LoadCommonDictionary()
        {
            _helpPageDictionary.Add("ActiveUsersView", "ActiveUsers.htm");
            _helpPageDictionary.Add("AddRecipientView", "SendingEmail.htm");
            _helpPageDictionary.Add("AddressDateRangeMaintView", "AddressOverview.htm");
            _helpPageDictionary.Add("BuildEmailListView", "BuildEmailList.htm");
            _helpPageDictionary.Add("ButtonHelpSettings", "GeneralFunctionality.htm");
            _helpPageDictionary.Add("ChangePasswordView", "ChangingYourPassword.htm");
            _helpPageDictionary.Add("ChoosePreviewView", "WorkingWithPreviews.htm");
            _helpPageDictionary.Add("CustomFieldOptionsView", "ListsCustomFields.htm");
            _helpPageDictionary.Add("DatabaseErrorView", "ApplicationError.htm");
            _helpPageDictionary.Add("DeletePostingsView", "DeletingMultiplePostings.htm");
            _helpPageDictionary.Add("DepositView", "Deposits.htm");
            _helpPageDictionary.Add("EmailView", "SendingEmail.htm");
            _helpPageDictionary.Add("EmailProfileMaintView", "WorkingWithEmailProfiles.htm");
            _helpPageDictionary.Add("EmailQueueView", "EmailQueue.htm");
            _helpPageDictionary.Add("EventLogView", "DatabaseEventLog.htm");
            _helpPageDictionary.Add("ExportGridView", "ExportingDataFromView.htm");
            // Suffixed keys such as _Doc and _Email are separate entries, because lookup matches
            // the whole string, so each variant can point to a different topic.
            _helpPageDictionary.Add("FieldListView_Doc", "DocumentsUsingFields.htm");
            _helpPageDictionary.Add("FieldListView_Email", "UsingDatabaseFields.htm");
            _helpPageDictionary.Add("GeneralToDoGridSettingsView", "WorkingWithTheToDoList.htm");
            _helpPageDictionary.Add("GeneralToDoListView", "ToDoListOverview.htm");
            _helpPageDictionary.Add("GenerateMemberIdRangeView", "ListsPreloadedMemberIds.htm");
            _helpPageDictionary.Add("ImportDataView", "ImportingData.htm");
            _helpPageDictionary.Add("LicenseInfoView", "ViewingLicenseInfo.htm");
            _helpPageDictionary.Add("LoadQueryView", "LoadingSearchCriteria.htm");
            _helpPageDictionary.Add("LoadSavedEmailMessageView", "LoadingEmailMessages.htm");
            _helpPageDictionary.Add("LoadStoredCommentView", "ListsStoredComments.htm");
            _helpPageDictionary.Add("LockedRecordsView", "LockedRecords.htm");
            _helpPageDictionary.Add("LoginView", "NormalLogin.htm");
            _helpPageDictionary.Add("MainView", "GeneralFunctionality.htm");
            _helpPageDictionary.Add("MassPostingView", "PostingToMultipleMembers.htm");
            _helpPageDictionary.Add("MergeRecordsView", "MergingValuesInLists.htm");
            _helpPageDictionary.Add("MessageOfTheDayView", "LoginPreferences.htm");
            _helpPageDictionary.Add("ModifyDatabaseProfileView", "ModifyRemoteProfile.htm");
            _helpPageDictionary.Add("PhotoEditorView", "MemberPhoto.htm");
            _helpPageDictionary.Add("PhotoFullView", "MemberPhoto.htm");
            _helpPageDictionary.Add("PreferencesView", "PreferencesOverview.htm");
            _helpPageDictionary.Add("PreviewView_Doc", "DocumentsPrinting.htm");
            _helpPageDictionary.Add("PreviewView_Email", "SendingEmail.htm");
            _helpPageDictionary.Add("ProgramInfoView", "ViewingProgramInfo.htm");
            _helpPageDictionary.Add("QuickSearchAttendeeView", "UsingtheQuickSearchWindow.htm");
            _helpPageDictionary.Add("QuickSearchMemberView", "UsingtheQuickSearchWindow.htm");
            _helpPageDictionary.Add("QuickSearchPostingsForDepositView", "UsingtheQuickSearchWindow.htm");
            _helpPageDictionary.Add("RemoveEmailAddressView", "RemovingEmailAddresses.htm");
            _helpPageDictionary.Add("RunScriptView", "RunningASupportScript.htm");
            _helpPageDictionary.Add("SaveQueryView", "SavingSearchCriteria.htm");
            _helpPageDictionary.Add("SeatsNoticeView", "ActiveConnectionsWarning.htm");
            _helpPageDictionary.Add("SecurityGroupDisplayView", "SecuritySettings.htm");
            _helpPageDictionary.Add("SecurityGroupAssignmentView", "WorkingWithSecurityGroups.htm");
            _helpPageDictionary.Add("SentMailListView", "ViewingSentMail.htm");
            _helpPageDictionary.Add("SentMailGridSettingsView", "ViewingSentMail.htm");
            _helpPageDictionary.Add("StoredCommentsView", "ListsStoredComments.htm");
            _helpPageDictionary.Add("SystemListsView", "ListsOverview.htm");
            _helpPageDictionary.Add("TipOfTheDayView", "LoginPreferences.htm");
            _helpPageDictionary.Add("ToggleFlagView", "MembersToggleFlags.htm");
            _helpPageDictionary.Add("UpdateCheckView", "CheckForUpdates.htm");
            _helpPageDictionary.Add("UsersMaintView", "WorkingWithUsers.htm");
            _helpPageDictionary.Add("ViewColumnsView", "WorkingWithViews.htm");
            _helpPageDictionary.Add("ViewListView", "WorkingWithViews.htm");
            _helpPageDictionary.Add("ViewPreviewView", "WorkingWithViews.htm");
            _helpPageDictionary.Add("WelcomeView", "NewUserLogin.htm");
            _helpPageDictionary.Add("WorkspaceSearchView_Advanced", "AdvancedSearchQueries.htm");
            _helpPageDictionary.Add("WorkspaceSearchView_Basic", "BasicSearchQueries.htm");
        }

        private void LoadDocumentsDictionary()
        {
            _helpPageDictionary.Add("DocumentsView", "DocumentsOverview.htm");
            _helpPageDictionary.Add("LoadDocumentView", "WorkingWithDocuments.htm");
        }

        private void LoadGroupsDictionary()
        {
            _helpPageDictionary.Add("CopyGroupView", "CopyingGroup.htm");
            _helpPageDictionary.Add("GroupListView", "GroupListOverview.htm");
            _helpPageDictionary.Add("GroupMassPostView", "PostingToMultipleGroups.htm");
            _helpPageDictionary.Add("GroupRecordView", "GroupsOverview.htm");

            // Group tabs use Group-prefixed enum members, which keeps them apart from the
            // unprefixed member tab keys added later.
            _helpPageDictionary.Add(TabSectionEnum.GroupGeneralInfo.ToString(), "GroupsGeneralInfoPage.htm");
            _helpPageDictionary.Add(TabSectionEnum.GroupAssignedItems.ToString(), "GroupsAssignedItemsPage.htm");
            _helpPageDictionary.Add(TabSectionEnum.GroupMembership.ToString(), "GroupsMembershipPage.htm");
            _helpPageDictionary.Add(TabSectionEnum.GroupToDoList.ToString(), "GroupsToDoListPage.htm");
            _helpPageDictionary.Add(TabSectionEnum.GroupDuesNotice.ToString(), "GroupsDuesPostingsPage.htm");
            _helpPageDictionary.Add(TabSectionEnum.GroupFileList.ToString(), "GroupsFileListPage.htm");
            _helpPageDictionary.Add(TabSectionEnum.GroupCustomField.ToString(), "GroupsCustomFieldsPage.htm");
        }

        private void LoadMembersDictionary()
        {
            _helpPageDictionary.Add("AssignActivityView", "MembersBulkAssignActivity.htm");
            _helpPageDictionary.Add("AssignGroupView", "MembersBulkAssignGroup.htm");
            _helpPageDictionary.Add("CopyMemberView", "CopyingMember.htm");
            _helpPageDictionary.Add("DuesCalculatorView", "DuesCalculator.htm");
            _helpPageDictionary.Add("MemberMassChangeView", "MembersChangeData.htm");

            _helpPageDictionary.Add("MemberRecordView", "MembersOverview.htm");
            _helpPageDictionary.Add("MembershipListView", "MembershipListOverview.htm");

            _helpPageDictionary.Add("DuplicateMembersView", "CheckingForDuplicates.htm");
            _helpPageDictionary.Add("ChooseRandomMembersView", "ChoosingRandomMembers.htm");
            _helpPageDictionary.Add("StatusHistoryView", "ViewingStatusHistory.htm");

            _helpPageDictionary.Add(TabSectionEnum.MemberGeneralInfo.ToString(), "MembersGeneralInfo.htm");
            _helpPageDictionary.Add(TabSectionEnum.MemberDues.ToString(), "MembersDuesPage.htm");
            _helpPageDictionary.Add(TabSectionEnum.MemberDonations.ToString(), "MembersDonationsPage.htm");
            _helpPageDictionary.Add(TabSectionEnum.MemberFriendsFamily.ToString(), "MembersFriendFamilyPage.htm");
            _helpPageDictionary.Add(TabSectionEnum.MemberAssociatedMembers.ToString(), "MembersAssociatedPage.htm");
            _helpPageDictionary.Add(TabSectionEnum.MemberGroups.ToString(), "MembersGroupsPage.htm");
            _helpPageDictionary.Add(TabSectionEnum.AssignedItems.ToString(), "MembersAssignedItemsPage.htm");
            _helpPageDictionary.Add(TabSectionEnum.ToDoList.ToString(), "MembersToDoListPage.htm");
            _helpPageDictionary.Add(TabSectionEnum.FileList.ToString(), "MembersFileListPage.htm");
            _helpPageDictionary.Add(TabSectionEnum.Activities.ToString(), "MembersActivitiesPage.htm");
            _helpPageDictionary.Add(TabSectionEnum.CustomFields.ToString(), "MembersCustomFieldsPage.htm");
        }

        private void LoadReportsDictionary()
        {
            _helpPageDictionary.Add("DepositDetailSearchView", "MiscReportDescriptions.htm");
            _helpPageDictionary.Add("FormatOnlySearchView", "MiscReportDescriptions.htm");
            _helpPageDictionary.Add("LoadReportView", "WorkingWithReports.htm");
            _helpPageDictionary.Add("MembershipHistorySearchView", "MemberReportDescriptions.htm");
            // ReportSearchView shares its topic with WorkspaceSearchView_Basic from the common
            // entries.
            _helpPageDictionary.Add("ReportSearchView", "BasicSearchQueries.htm");
            _helpPageDictionary.Add("ReportSpyView", "WorkingWithReports.htm");
            _helpPageDictionary.Add("ReportsView", "WorkingWithReports.htm");
            _helpPageDictionary.Add("StaticRosterSearchView", "MemberReportDescriptions.htm");
            _helpPageDictionary.Add("FontSettingsView", "WorkingWithUserReports.htm");
            _helpPageDictionary.Add("UdfColumnsView", "WorkingWithUserReports.htm");
            _helpPageDictionary.Add("UdfReportListView", "UserReportsOverview.htm");
            _helpPageDictionary.Add("UdfReportLogoView", "WorkingWithUserReports.htm");
            _helpPageDictionary.Add("UdfReportPreviewView", "WorkingWithUserReports.htm");
            _helpPageDictionary.Add("UserToDoListSearchView", "WorkingWithUserReports.htm");
            _helpPageDictionary.Add("MarginSettingsView", "ChangingMargins.htm");
        }

        /// <summary>
        /// Added last: a key here that repeats an earlier one would make LoadDictionary throw at
        /// this point.
        /// </summary>
        private void LoadUtilitiesDictionary()
        {
            _helpPageDictionary.Add("ToolkitView", "DatabaseToolkitOverview.htm");
            _helpPageDictionary.Add("ServerUtilityView", "ServerUtilityOverview.htm");
        }
        #endregion
        #endregion
    }
}
