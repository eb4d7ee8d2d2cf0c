/*
 * Runs the Front Desk workspace. In attended mode the operator searches for a member or person,
 * and the chosen search result and activity together decide the attendance list shown. Check-in,
 * check-out and the edit dialog all reload that list. Unattended mode shows a scan prompt, and
 * ProcessScan checks each scanned ID in or out under the mode the options set. OnInitialize loads
 * the activities and preferences, then registers messenger handlers for the tab's buttons. Those
 * handlers are removed when the parent control is disposed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using prironor.DataAccess.DataCommands;
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Activities;
using prironor.Shared.DTOs.Activities.FrontDesk;
using prironor.Shared.DTOs.Email;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Import;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages.FrontDesk;
using prironor.Shared.Messages.Menu;
using prironor.Shared.Notifications;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Client.Activities.ViewModels.FrontDesk
{
    /// <summary>
    /// The Front Desk workspace: find a member (or a member's person) by ID or name, check them in
    /// to and out of the chosen activity, and the unattended mode in which people check themselves
    /// in by scanning their ID. It takes the Front Desk tab's buttons for as long as its control
    /// lives.
    /// </summary>
    public class FrontDeskViewModel : MtViewModelBase
    {
        #region Fields

        /// <summary>
        /// Passed to GetAllowNewMemberCommand when a member is added.
        /// </summary>
        private readonly ILicenseHelperService _licenseHelperSvc;
        private BindingList<ActivityListDto> _activityList;
        private ActivityListDto _selectedActivity;
        /// <summary>
        /// The two lists start empty rather than null, so Count, Any and Where work before the
        /// first search.
        /// </summary>
        private BindingList<FrontDeskSearchResultDto> _searchResults = new BindingList<FrontDeskSearchResultDto>();
        private FrontDeskSearchResultDto _selectedResult;
        private BindingList<FrontDeskAttendanceDto> _attendanceList = new BindingList<FrontDeskAttendanceDto>();
        private FrontDeskAttendanceDto _selectedAttendance;
        private bool _isUnattendedMode;
        private string _scanMessage;

        #endregion

        public FrontDeskViewModel(VmServicePkg svcPkg, ILicenseHelperService licenseHelperSvc) : base(svcPkg)
        {
            _licenseHelperSvc = licenseHelperSvc;
        }

        #region Properties

        /// <summary>
        /// Filled by the search fields; ClearSearch and AddMember reset parts of it.
        /// </summary>
        public FrontDeskSearchCriteriaDto Criteria { get; } = new FrontDeskSearchCriteriaDto();

        /// <summary>
        /// Null until OnInitialize builds it from the preferences; the options dialog edits this
        /// same instance.
        /// </summary>
        public UnattendedModeSettingsDto UnattendedSettings { get; private set; }

        public BindingList<ActivityListDto> ActivityList
        {
            get => _activityList;
            set => SetValue(ref _activityList, value);
        }

        /// <summary>
        /// The activity people check in to; choosing another one shows the attendance there.
        /// </summary>
        public ActivityListDto SelectedActivity
        {
            get => _selectedActivity;
            set
            {
                // A real change refreshes the activity caption and reloads the attendance for the
                // chosen member at the new activity.
                if (!SetValue(ref _selectedActivity, value)) return;
                RaisePropertyChanged(nameof(ActivityText));
                LoadAttendance();
            }
        }

        /// <summary>
        /// Example: with no selection message set and activity "Yoga", this gives "Activity: Yoga";
        /// with the message "Class" it gives "Class: Yoga". It also works before UnattendedSettings
        /// exists.
        /// </summary>
        public string ActivityText => $"{(string.IsNullOrEmpty(UnattendedSettings?.ActivitySelectionMessage) ? "Activity" : UnattendedSettings.ActivitySelectionMessage)}: {SelectedActivity?.ActivityName}";

        public BindingList<FrontDeskSearchResultDto> SearchResults
        {
            get => _searchResults;
            set => SetValue(ref _searchResults, value);
        }

        public FrontDeskSearchResultDto SelectedResult
        {
            get => _selectedResult;
            set
            {
                if (!SetValue(ref _selectedResult, value)) return;
                // Choosing another result, or clearing it, reloads the attendance list.
                LoadAttendance();
            }
        }

        /// <summary>
        /// The attendance of the chosen member at the chosen activity, newest first.
        /// </summary>
        public BindingList<FrontDeskAttendanceDto> AttendanceList
        {
            get => _attendanceList;
            set => SetValue(ref _attendanceList, value);
        }

        public FrontDeskAttendanceDto SelectedAttendance
        {
            get => _selectedAttendance;
            set => SetValue(ref _selectedAttendance, value);
        }

        public bool IsUnattendedMode
        {
            get => _isUnattendedMode;
            private set
            {
                // Only a real change notifies IsAttendedMode and sends the state message.
                if (!SetValue(ref _isUnattendedMode, value)) return;
                RaisePropertyChanged(nameof(IsAttendedMode));
                Messenger.Default.Send(new UnattendedModeActiveStateChangedMessage(value));
            }
        }

        public bool IsAttendedMode => !IsUnattendedMode;

        /// <summary>
        /// What the unattended desk says: the waiting text, or what became of the last scan.
        /// </summary>
        public string ScanMessage
        {
            get => _scanMessage;
            set => SetValue(ref _scanMessage, value);
        }

        #endregion

        #region Initialize

        protected override IResult OnInitialize(object[] args)
        {
            // Activities are loaded first, so a database failure stops initialization before any
            // handler is registered.
            var result = LoadActivities();
            if (result.IsError) return result;

            UnattendedSettings = new UnattendedModeSettingsDto
            {
                OperatingModePref = DataSvc.GetPreference(Preference.FrontDeskUnattendMode),
                StopOnErrorPref = DataSvc.GetPreference(Preference.FrontDeskUnattendStopOnError),
                LogNotFoundPref = DataSvc.GetPreference(Preference.FrontDeskUnattendLogNotFound),
                TerminatorKeyIdPref = DataSvc.GetPreference(Preference.FrontDeskUnattendTerminator),
                WelcomeTextPref = DataSvc.GetPreference(Preference.FrontDeskUnattendWelcomeText),
                WaitingTextPref = DataSvc.GetPreference(Preference.FrontDeskUnattendScanText),
                CanSelectActivityPref = DataSvc.GetPreference(Preference.FrontDeskUnattendCanSelectActivity),
                ActivitySelectionTextPref = DataSvc.GetPreference(Preference.FrontDeskUnattendActivityText)
            };
            // The preferences just read count as the starting values of the settings, not as
            // changes.
            UnattendedSettings.SetAllClean();

            // These handlers tie the tab's buttons to this instance. The close and e-mail handlers
            // only answer messages sent with their token, so the same message types from other
            // screens do not reach them.
            Messenger.Default.Register<FrontDeskAddMemberMessage>(this, m => AddMember());
            Messenger.Default.Register<FrontDeskClearSearchMessage>(this, m => ClearSearch());
            Messenger.Default.Register<FrontDeskRefreshActivityListMessage>(this, m => ShowError(LoadActivities()));
            Messenger.Default.Register<ActionUnattendedModeOpenMessage>(this, m => OpenUnattendedMode());
            Messenger.Default.Register<ActionUnattendedModeOptionsMessage>(this, m => OpenUnattendedOptions());
            Messenger.Default.Register<ActionUnattendedModeNfLogMessage>(this, m => ViewSvc.OpenDialog(ExportKeys.UnattendedNotFoundLog, ParentForm));
            Messenger.Default.Register<ActionUnattendedModeCloseMessage>(this, MessageToken.UnattendedModeAction, m => CloseUnattendedMode());
            Messenger.Default.Register<ActionEmailSendMessage>(this, MessageToken.FrontDeskWorkspace, m => SendEmail());
            // Unregistering on dispose stops a closed desk from answering later messages; without
            // a Control parent the handlers stay registered.
            if (ParentControl is Control control)
                control.Disposed += (s, e) => Messenger.Default.Unregister(this);

            // The desk opens attended: the Front Desk tab's buttons follow this state.
            Messenger.Default.Send(new UnattendedModeActiveStateChangedMessage(false));
            return new Ok();
        }

        /// <summary>
        /// The activities to check in to; the chosen one stays chosen when it is still there.
        /// </summary>
        public IResult LoadActivities()
        {
            try
            {
                // Example: with activity 7 chosen and the new list holding 5 and 7, activity 7
                // stays chosen. If 7 is gone, the first activity is taken, or null when the list
                // is empty.
                var chosenId = SelectedActivity?.ActivityId ?? 0;
                ActivityList = DataSvc.GetCollection<ActivityListDto>();
                SelectedActivity = ActivityList.FirstOrDefault(p => p.ActivityId == chosenId) ?? ActivityList.FirstOrDefault();
            }
            catch (Exception ex)
            {
                return new DbError(ex);
            }

            return new Ok();
        }

        #endregion

        #region Attended desk

        /// <summary>
        /// Finds the members and persons that match the ID and names entered; one match is chosen.
        /// </summary>
        public IResult Search()
        {
            try
            {
                // All criteria go to one query; NewMemberId lets AddMember find a member just
                // created.
                SearchResults = DataSvc.GetCollection<FrontDeskSearchResultDto>(Criteria.DisplayId, Criteria.LastName, Criteria.FirstName, Criteria.CompanyName,
                    Criteria.HomePhone, Criteria.Email, Criteria.CustomKeyValue1, Criteria.CustomKeyValue2, Criteria.NewMemberId);
            }
            catch (Exception ex)
            {
                return new DbError(ex);
            }

            // Only a single match is chosen for the operator; with several matches none is chosen,
            // so the attendance list is emptied until one is picked.
            SelectedResult = SearchResults.Count == 1 ? SearchResults[0] : null;
            if (SearchResults.Count == 0)
                Messenger.Default.Send(new NotificationOkMessage("No matching records were found."));
            return new Ok();
        }

        public void ClearSearch()
        {
            // Only the ID, names and new-member id are reset; the other criteria keep what was
            // entered.
            Criteria.DisplayId = null;
            Criteria.LastName = null;
            Criteria.FirstName = null;
            Criteria.NewMemberId = 0;
            SearchResults = new BindingList<FrontDeskSearchResultDto>();
            SelectedResult = null;
        }

        /// <summary>
        /// Checks the chosen member in to the chosen activity now, with the default status and
        /// role. A membership past its end date is refused when the preference blocks it; a second
        /// check-in the same day is asked about when the preference says so.
        /// </summary>
        public bool CheckIn()
        {
            if (SelectedActivity == null)
            {
                Messenger.Default.Send(new NotificationOkMessage(CommonStrings.ValNoActivitySelected));
                return false;
            }

            if (SelectedResult == null)
            {
                Messenger.Default.Send(new NotificationNothingSelected("member"));
                return false;
            }

            if (!SelectedResult.IsCheckInAllowed)
            {
                Messenger.Default.Send(new NotificationWarningMessage($"The membership of {SelectedResult.DisplayName} ended on {SelectedResult.EndDate:d}. Check-in is not allowed."));
                return false;
            }

            // AttendanceList holds the chosen member's attendance at the chosen activity, so a
            // start time today means they already checked in. The preference is read from the
            // database at each check-in.
            if (DataSvc.GetPreference(Preference.FrontDeskRepeatCheckinPrompt).BoolValueDisplay
                && AttendanceList.Any(p => p.AttendanceStartDate?.Date == DateTime.Today)
                && !InputSvc.YesNo($"{SelectedResult.DisplayName} has already checked in today. Check in again?"))
                return false;

            // A member's own record is stored with person id 0; otherwise the person's id goes
            // with the member id.
            var result = RecordCheckIn(SelectedResult.MemberId, SelectedResult.IsMemberRecord ? 0 : SelectedResult.PersonId);
            if (result.IsError)
            {
                ExceptionSvc.HandleErrorResult(result);
                return false;
            }

            // The list is reloaded before any reset of the search; when the preference clears the
            // search, the cleared result then empties the list.
            LoadAttendance();
            if (DataSvc.GetPreference(Preference.FrontDeskResetOnCheckIn).BoolValueDisplay)
                ClearSearch();
            return true;
        }

        /// <summary>
        /// Checks the chosen open attendance out now.
        /// </summary>
        public bool CheckOut()
        {
            // The selected attendance is used when there is one; otherwise the first open one in
            // the list is used.
            var attendance = SelectedAttendance ?? AttendanceList.FirstOrDefault(p => p.AttendanceEndDate == null);
            // A selected attendance that is already checked out is refused, even if another open
            // one exists.
            if (attendance == null || attendance.AttendanceEndDate != null)
            {
                Messenger.Default.Send(new NotificationOkMessage("There is no open check-in to check out."));
                return false;
            }

            attendance.AttendanceEndDate = DateTime.Now;
            attendance.UpdatedDate = DateTime.Now;
            var result = DataSvc.Update(attendance);
            if (result.IsError)
            {
                ExceptionSvc.HandleErrorResult(result);
                return false;
            }

            LoadAttendance();
            return true;
        }

        public void EditAttendance()
        {
            if (SelectedAttendance == null)
            {
                Messenger.Default.Send(new NotificationNothingSelected("attendance record"));
                return;
            }

            // The dialog gets the selected record itself; the list is reloaded afterwards whether
            // or not it was saved.
            ViewSvc.OpenDialogWithParm(ExportKeys.FrontDeskEditAttendance, new ViewDataTDto<FrontDeskAttendanceDto>(SelectedAttendance), ParentForm);
            LoadAttendance();
        }

        /// <summary>
        /// The check-in summary of the chosen activity: its settings, balances and counts, and the
        /// detail of who is checked in and out.
        /// </summary>
        public void OpenSummary()
        {
            if (SelectedActivity == null)
            {
                Messenger.Default.Send(new NotificationOkMessage(CommonStrings.ValNoActivitySelected));
                return;
            }

            ViewSvc.OpenDialogWithParm(ExportKeys.FrontDeskActivitySummaryView, new ViewDataTDto<int>(SelectedActivity.ActivityId), ParentForm);
        }

        /// <summary>
        /// Adds a member through the member record, as the Members tab does (the licence decides
        /// whether another member is allowed), and finds the new member.
        /// </summary>
        public void AddMember()
        {
            var allowed = DataSvc.Command(new GetAllowNewMemberCommand(_licenseHelperSvc));
            // A failed check or a refusal ends here with no dialog.
            if (allowed.IsError || !(bool)allowed.OkReturnValue)
                return;

            var record = new WorkspaceListDto();
            ViewSvc.OpenDialogWithParm(ExportKeys.GetEditMember(ApplicationService.IsReducedScreenHeight),
                new ViewDataEditDto<WorkspaceListDto>(record, new BindingList<WorkspaceListDto>()), ParentForm);
            // A record id still 0 after the dialog means no member was saved, so the search is
            // left as it was.
            if (record.RecordId == 0)
                return;

            ClearSearch();
            // The search then runs on the new member's id, which gives one result, so that member
            // is chosen.
            Criteria.NewMemberId = record.RecordId;
            ShowError(Search());
        }

        public void SendEmail()
        {
            // Every search result becomes a recipient when none is chosen; otherwise only the
            // chosen one.
            var recipients = SearchResults.Where(p => p == SelectedResult || SelectedResult == null)
                .Select(p => new EmailRecipientDto { RecordId = p.MemberId, ToName = p.DisplayName, ToAddress = p.Email, IsError = false }).ToList();
            ViewSvc.OpenDialogWithParm(ExportKeys.SendEmail, new ViewDataTDto<IEnumerable<EmailRecipientDto>>(recipients, WorkspaceTypeEnum.Membership), ParentForm);
        }

        private void LoadAttendance()
        {
            // Both an activity and a person are needed; without either the list is emptied.
            if (SelectedActivity == null || SelectedResult == null)
            {
                AttendanceList = new BindingList<FrontDeskAttendanceDto>();
                SelectedAttendance = null;
                return;
            }

            try
            {
                AttendanceList = DataSvc.GetCollection<FrontDeskAttendanceDto>(SelectedActivity.ActivityId, SelectedResult.MemberId,
                    SelectedResult.IsMemberRecord ? 0 : SelectedResult.PersonId, false);
            }
            catch (Exception ex)
            {
                // A failed read is reported and leaves an empty list, so callers go on without a
                // result.
                ExceptionSvc.HandleException(ex);
                AttendanceList = new BindingList<FrontDeskAttendanceDto>();
            }

            // The first row is selected, which is the newest attendance.
            SelectedAttendance = AttendanceList.FirstOrDefault();
        }

        private IResult RecordCheckIn(int memberId, int personId)
        {
            ActivityAttendanceDefaultsDto defaults;
            try
            {
                // When there are no stored defaults, an empty defaults object is used for the
                // status and role.
                defaults = DataSvc.Get<ActivityAttendanceDefaultsDto>() ?? new ActivityAttendanceDefaultsDto();
            }
            catch (Exception ex)
            {
                return new DbError(ex);
            }

            // The new attendance starts now and has no end time, so it counts as open for CheckOut
            // and the smart mode.
            var attendance = new FrontDeskAttendanceDto
            {
                AttendanceActivityId = SelectedActivity.ActivityId,
                AttendanceMemberId = memberId,
                AttendancePersonId = personId,
                AttendanceStatusId = defaults.AttendanceStatusId,
                AttendanceRoleId = defaults.AttendanceRoleId,
                AttendanceStartDate = DateTime.Now,
                UpdatedDate = DateTime.Now
            };
            return DataSvc.Update(attendance);
        }

        private void ShowError(IResult result)
        {
            if (result.IsError)
                ExceptionSvc.HandleErrorResult(result);
        }

        #endregion

        #region Unattended mode

        /// <summary>
        /// Hands the desk to the people checking in: the ribbon's other buttons are disabled until
        /// it is closed. With no activity chosen, one is asked for when the options allow it.
        /// </summary>
        public void OpenUnattendedMode()
        {
            // With no activity chosen, the chooser opens only when the options allow it; the mode
            // opens only if an activity ends up chosen.
            if (SelectedActivity == null && !(UnattendedSettings.IsActivitySelectionAllowed && ChangeActivity()))
            {
                Messenger.Default.Send(new NotificationOkMessage(CommonStrings.ValNoActivitySelected));
                return;
            }

            // The search is cleared, and the waiting text set, before the mode flag flips and the
            // ribbon state message goes out.
            ClearSearch();
            UnattendedSettings.SetWaitingErrorOverride(false);
            ScanMessage = UnattendedSettings.WaitingMessage;
            IsUnattendedMode = true;
        }

        /// <summary>
        /// Closing asks for the password the options set, if they set one.
        /// </summary>
        public void CloseUnattendedMode()
        {
            if (!IsUnattendedMode)
                return;

            // A cancelled or empty entry fails silently; only a wrong non-empty password shows a
            // warning. Either way the desk stays unattended.
            if (UnattendedSettings.RequirePassword)
            {
                var entered = InputSvc.GetInputString(new InputStringDto { Title = "Unattended Mode", FieldLabel = "Password", IsPasswordEntry = true, LogArea = EventLogArea.FrontDesk });
                if (entered != UnattendedSettings.Password)
                {
                    if (!string.IsNullOrEmpty(entered))
                        Messenger.Default.Send(new NotificationWarningMessage("The password is not valid."));
                    return;
                }
            }

            IsUnattendedMode = false;
            ScanMessage = string.Empty;
        }

        public void OpenUnattendedOptions()
        {
            ViewSvc.OpenDialogWithParm(ExportKeys.FrontDeskUnattendedSettings, new ViewDataTDto<UnattendedModeSettingsDto>(UnattendedSettings), ParentForm);
            // The options may change the selection text and waiting text, so both are shown again.
            RaisePropertyChanged(nameof(ActivityText));
            if (IsUnattendedMode)
                ScanMessage = UnattendedSettings.WaitingMessage;
        }

        /// <summary>
        /// Lets the person at the unattended desk choose the activity.
        /// </summary>
        public bool ChangeActivity()
        {
            var viewData = new ViewDataChooseRecordDto<ActivityDto>(new BindingList<ActivityDto>());
            if (ViewSvc.OpenDialogWithParm(ExportKeys.UnattendedChangeActivity, viewData, ParentForm) != DialogResult.OK || viewData.SelectedRecord == null)
                return false;

            // The chosen activity is looked up by id in ActivityList; one not in that list gives
            // null and false.
            SelectedActivity = ActivityList.FirstOrDefault(p => p.ActivityId == viewData.SelectedRecord.ActivityId);
            return SelectedActivity != null;
        }

        /// <summary>
        /// One scanned ID: the person with it is checked in or out as the operating mode says (the
        /// smart mode checks out an open check-in of today, else in). An ID that matches nobody is
        /// written to the not-found log when the options say so.
        /// </summary>
        public bool ProcessScan(string displayId)
        {
            displayId = displayId?.Trim();
            // Scans are ignored unless the desk is unattended, the trimmed ID is not empty and an
            // activity is chosen.
            if (!IsUnattendedMode || string.IsNullOrEmpty(displayId) || SelectedActivity == null)
                return false;

            FrontDeskUnattendedSearchResultDto found;
            try
            {
                // The lookup uses the activity, the ID and the current time; a failed read is
                // shown as a scan error.
                found = DataSvc.Get<FrontDeskUnattendedSearchResultDto>(SelectedActivity.ActivityId, displayId, DateTime.Now);
            }
            catch (Exception ex)
            {
                return ScanFailed(ex.Message);
            }

            if (found == null || found.IsNotFound)
            {
                // The not-found log entry records the user, the activity, the time and the scanned
                // value; a failure to write it is reported, but the scan still fails with the
                // not-found message.
                if (UnattendedSettings.IsLogNotFound)
                {
                    var log = new UnattendedNotFoundLogDto { UserSecId = DataSvc.CurrentUserId, ActivityId = SelectedActivity.ActivityId, SearchDate = DateTime.Now, SearchValue = displayId };
                    var logResult = DataSvc.Update(log);
                    if (logResult.IsError)
                        ExceptionSvc.HandleErrorResult(logResult);
                }

                return ScanFailed($"ID {displayId} was not found.");
            }

            if (!found.IsCheckInAllowed)
                return ScanFailed($"The membership of {found.DisplayName} has ended. Please see the front desk.");

            // Example: in the smart mode the lookup's SmartModeAction decides the action, so a
            // person with an open check-in today is checked out and anyone else is checked in. Any
            // mode other than CheckOut ends in a check-in.
            var mode = (UnattendedOperatingMode)UnattendedSettings.OperatingModeId;
            if (mode == UnattendedOperatingMode.SmartMode)
                mode = found.SmartModeAction;

            var personId = found.IsMemberRecord ? 0 : found.PersonId;
            var result = mode == UnattendedOperatingMode.CheckOut
                ? DataSvc.Command(new CheckOutUnattendedCommand(found.MemberId, personId, SelectedActivity.ActivityId))
                : RecordCheckIn(found.MemberId, personId);
            if (result.IsError)
                return ScanFailed(result.Message);

            // Trim drops the leading space when the welcome text is empty.
            ScanMessage = $"{UnattendedSettings.WelcomeMessage} {found.DisplayName} - {(mode == UnattendedOperatingMode.CheckOut ? "checked out" : "checked in")}.".Trim();
            return true;
        }

        /// <summary>
        /// With Stop on Error set the desk waits for someone to acknowledge the message.
        /// </summary>
        private bool ScanFailed(string message)
        {
            ScanMessage = message;
            // Without Stop on Error the message is only shown on the desk and scanning carries on.
            if (UnattendedSettings.IsStopOnErrorOrNotFound)
                Messenger.Default.Send(new NotificationWarningMessage(message));
            return false;
        }

        #endregion
    }
}
