/*
 * Records attendance at one activity for each member in a list chosen elsewhere, can add a money
 * posting for each one, and keeps a readable log of how each save went. OnInitialize loads the
 * picklists and then picks the default entries. Each Selected* setter copies the user's choice
 * into the shared AttendanceDto or PostingDto, and the date and time setters join their parts into
 * the attendance start and end. SaveChanges fills the shared fields once, then reuses the same two
 * DTOs for every member, forcing each save to be an insert and adding Done or Failed lines to
 * OutputText. A posting is saved only when the chosen posting type has a positive id, so the
 * "(None)" entry (id 0) turns postings off.
 */
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Activities;
using prironor.Shared.DTOs.Database;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Results;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;

namespace prironor.Client.Members.ViewModels
{
    public class ListAssignActivityViewModel : MtViewModelBase
    {
        /// <summary>
        /// Used only to give the posting amount its sign, based on the selected posting type.
        /// </summary>
        private readonly IDuesHelpers _duesHelper;
        /// <summary>
        /// Members to process, in list order; each one gets its own attendance insert. If the list
        /// is empty, a save writes only the activity header line.
        /// </summary>
        private readonly List<WorkspaceListDto> _selectedMembers;

        /// <summary>
        /// Raised on every assignment to SelectedActivity, including null and a repeat of the
        /// current value.
        /// </summary>
        public event EventHandler<ActivityListDto> OnActivityChanged;

        public ListAssignActivityViewModel(VmServicePkg svcPkg, List<WorkspaceListDto> selectedMembers, IDuesHelpers duesHelper)
            : base(svcPkg)
        {
            _duesHelper = duesHelper;
            _selectedMembers = selectedMembers;

            // These two instances are created once and reused for every member and every save, so
            // any field not reassigned keeps its last value.
            AttendanceDto = new ActivityAttendanceDto();
            PostingDto = new ActivityPostingDto();
        }

        public ActivityAttendanceDto AttendanceDto
        {
            get => _attendanceDto;
            set => SetValue(ref _attendanceDto, value);
        }
        private ActivityAttendanceDto _attendanceDto;

        public ActivityPostingDto PostingDto
        {
            get => _postingDto;
            set => SetValue(ref _postingDto, value);
        }
        private ActivityPostingDto _postingDto;

        public BindingList<ActivityListDto> ActivityList
        {
            get => _activityList;
            set => SetValue(ref _activityList, value);
        }
        private BindingList<ActivityListDto> _activityList;

        public ActivityListDto SelectedActivity
        {
            get => _selectedActivity;
            set
            {
                SetValue(ref _selectedActivity, value);
                // The setter ignores SetValue's result, so this event fires even when the value
                // did not change.
                OnActivityChanged?.Invoke(this, value);
                // A non-null choice marks the attendance DTO dirty; clearing the activity, as
                // Reset does, leaves its dirty state as it was.
                if (value != null)
                    AttendanceDto.SetDirty();
            }
        }
        private ActivityListDto _selectedActivity;

        public BindingList<AttendanceStatusListDto> AttendanceStatusList
        {
            get => _attendanceStatusList;
            set => SetValue(ref _attendanceStatusList, value);
        }
        private BindingList<AttendanceStatusListDto> _attendanceStatusList;

        public AttendanceStatusListDto SelectedAttendanceStatus
        {
            get => _selectedAttendanceStatus;
            set
            {
                SetValue(ref _selectedAttendanceStatus, value);
                // Setting null clears only the selection; AttendanceDto keeps the last status id
                // and name.
                if (value != null)
                {
                    AttendanceDto.AttendanceStatusId = value.AttendanceStatusId;
                    AttendanceDto.AttendanceStatusName = value.AttendanceStatusName;
                }
            }
        }
        private AttendanceStatusListDto _selectedAttendanceStatus;

        public BindingList<AttendanceRoleListDto> AttendanceRoleList
        {
            get => _attendanceRoleList;
            set => SetValue(ref _attendanceRoleList, value);
        }
        private BindingList<AttendanceRoleListDto> _attendanceRoleList;

        public AttendanceRoleListDto SelectedAttendanceRole
        {
            get => _selectedAttendanceRole;
            set
            {
                SetValue(ref _selectedAttendanceRole, value);
                if (value != null)
                {
                    AttendanceDto.AttendanceRoleId = value.AttendanceRoleId;
                    AttendanceDto.AttendanceRoleName = value.AttendanceRoleName;
                }
            }
        }
        private AttendanceRoleListDto _selectedAttendanceRole;

        public DateTime? SelectedAttendanceStartDate
        {
            get => _selectedAttendanceStartDate;
            set
            {
                // Return early on an unchanged value, so the DTO's start date is rebuilt only on a
                // real change; the other three date and time setters follow the same rule.
                if (!SetValue(ref _selectedAttendanceStartDate, value)) return;
                RefreshDtoStartDate();
            }
        }
        private DateTime? _selectedAttendanceStartDate;

        public DateTime? SelectedAttendanceStartTime
        {
            get => _selectedAttendanceStartTime;
            set
            {
                if (!SetValue(ref _selectedAttendanceStartTime, value)) return;
                RefreshDtoStartDate();
            }
        }
        private DateTime? _selectedAttendanceStartTime;

        public DateTime? SelectedAttendanceEndDate
        {
            get => _selectedAttendanceEndDate;
            set
            {
                if (!SetValue(ref _selectedAttendanceEndDate, value)) return;
                RefreshDtoEndDate();
            }
        }
        private DateTime? _selectedAttendanceEndDate;

        public DateTime? SelectedAttendanceEndTime
        {
            get => _selectedAttendanceEndTime;
            set
            {
                if (!SetValue(ref _selectedAttendanceEndTime, value)) return;
                RefreshDtoEndDate();
            }
        }
        private DateTime? _selectedAttendanceEndTime;

        public BindingList<PaymentMethodTypeListDto> PaymentMethodList
        {
            get => _paymentMethodList;
            set => SetValue(ref _paymentMethodList, value);
        }
        private BindingList<PaymentMethodTypeListDto> _paymentMethodList;

        public PaymentMethodTypeListDto SelectedPaymentMethod
        {
            get => _selectedPaymentMethod;
            set
            {
                SetValue(ref _selectedPaymentMethod, value);
                if (value != null)
                {
                    PostingDto.PaymentMethodId = value.PaymentMethodId;
                    PostingDto.PaymentMethodName = value.PaymentMethodName;
                }
            }
        }
        private PaymentMethodTypeListDto _selectedPaymentMethod;

        public BindingList<PostingTypeListDto> PostingTypeList
        {
            get => _postingTypeList;
            set => SetValue(ref _postingTypeList, value);
        }
        private BindingList<PostingTypeListDto> _postingTypeList;

        public PostingTypeListDto SelectedPostingType
        {
            get => _selectedPostingType;
            set
            {
                SetValue(ref _selectedPostingType, value);
                if (value != null)
                {
                    PostingDto.PostingTypeId = value.PostingTypeId;
                    PostingDto.PostingTypeName = value.PostingTypeName;
                }
                // Raised on every assignment, including null, so bound controls re-check whether
                // posting fields can be edited.
                RaisePropertyChanged(nameof(IsPostingDataEnabled));
            }
        }
        private PostingTypeListDto _selectedPostingType;

        public string OutputText
        {
            get => _outputText;
            set => SetValue(ref _outputText, value);
        }
        private string _outputText;

        /// <summary>
        /// Computed and has no backing field, so the SelectedPostingType setter must raise its
        /// change. For example, the "(None)" entry with id 0 gives false, and a type with id 3
        /// gives true.
        /// </summary>
        public bool IsPostingDataEnabled
        {
            get => SelectedPostingType != null && SelectedPostingType.PostingTypeId > 0;
        }

        /// <summary>
        /// Lists must load before SetListSelections, which looks up defaults in them; if loading
        /// fails, the DbError is returned and no selections are made.
        /// </summary>
        protected override IResult OnInitialize(object[] args)
        {
            var result = SetupLists();
            if (result.IsError)
                return result;

            SetListSelections();

            return new Ok();
        }

        /// <summary>
        /// Needs SelectedActivity to be set, because LoadCommonDataToSave and the header line both
        /// read it. Returns true even when saves fail; failures show only in OutputText.
        /// </summary>
        public bool SaveChanges()
        {
            // Replaces a null log with an empty string, so the blank-line check below and the
            // append at the end start from a known value.
            if (OutputText == null) OutputText = string.Empty;
            LoadCommonDataToSave();

            var sb = new StringBuilder();

            // When the log already has text from an earlier save, a blank line separates this
            // run's block from it.
            if (!string.IsNullOrEmpty(OutputText))
                sb.AppendLine();
            sb.AppendLine("Activity: " + SelectedActivity.ActivityName + " ");

            foreach (var m in _selectedMembers)
            {
                sb.Append("  " + m.SearchName + "... ");
                var memberId = m.RecordId;

                // Member id is set and the DTO is unlinked before the save, so each member gets a
                // new attendance row and not an update of the previous member's row.
                IResult saveResult = SaveAttendance(memberId);
                if (!saveResult.IsError)
                {
                    sb.AppendLine("Done.");

                    // The posting is linked to whatever AttendanceId the attendance DTO holds
                    // after its update.
                    var attendanceId = AttendanceDto.AttendanceId;
                    if (IsPostingDataEnabled)
                    {
                        sb.Append($"    Posting {PostingDto.Amount}... ");
                        // Reuses saveResult, so a failed posting is reported by the shared failure
                        // block below, after the "Posting ..." text.
                        saveResult = SavePosting(attendanceId, memberId);
                        if (!saveResult.IsError)
                        {
                            sb.AppendLine("Done.");
                        }
                    }
                }

                // Handles a failure of either save. A failed attendance save skips that member's
                // posting, and the loop then moves on to the next member.
                if (saveResult.IsError)
                {
                    sb.AppendLine("Failed.");
                    var message = ExceptionSvc.HandleErrorResultQuietly(saveResult);
                    sb.AppendLine("  " + message);
                }
                sb.AppendLine();
            }

            OutputText += sb.ToString();

            return true;
        }

        /// <summary>
        /// Clears the three selections; SelectedActivity raises OnActivityChanged with null, and
        /// the DTOs keep their role and status values.
        /// </summary>
        protected void Reset()
        {
            SelectedActivity = null;
            SelectedAttendanceRole = null;
            SelectedAttendanceStatus = null;
        }

        /// <summary>
        /// Any exception from any load becomes a DbError; lists assigned before the one that failed
        /// stay set.
        /// </summary>
        private IResult SetupLists()
        {
            try
            {
                ActivityList = DataSvc.GetCollection<ActivityListDto>();
                AttendanceStatusList = DataSvc.GetCollection<AttendanceStatusListDto>();
                AttendanceRoleList = DataSvc.GetCollection<AttendanceRoleListDto>();
                PostingTypeList = DataSvc.GetCollection<PostingTypeListDto>(PostingAvailabilityType.All);
                PaymentMethodList = DataSvc.GetCollection<PaymentMethodTypeListDto>();
            }
            catch (Exception e)
            {
                return new DbError(e);
            }
            return new Ok();
        }

        private void SetListSelections()
        {
            // Start date defaults to now, and the start time is left null; both feed
            // GetCombinedDateTimeFromComponents through the setter.
            SelectedAttendanceStartDate = DateTime.Now;
            SelectedAttendanceStatus = DropDownSvc.GetSystemListDefault(AttendanceStatusList);
            SelectedAttendanceRole = DropDownSvc.GetSystemListDefault(AttendanceRoleList);

            // Adds a "(None)" entry with id 0 at the top of the list and selects it, so postings
            // are off until the user picks a real posting type.
            DropDownSvc.AddListItem(PostingTypeList, "(None)", 0, true, DropdownListPosition.Top);
            SelectedPostingType = DropDownSvc.GetSystemListRecordOrDefault(0, PostingTypeList);
            SelectedPaymentMethod = DropDownSvc.GetSystemListDefault(PaymentMethodList);
        }

        /// <summary>
        /// Recombines both dates from the current selections so the DTO matches the screen at save
        /// time. When postings are on, the signed amount comes from AmountEdit, and the posting
        /// date falls back to now if the combined start date is null.
        /// </summary>
        private void LoadCommonDataToSave()
        {
            AttendanceDto.AttendanceActivityId = SelectedActivity.ActivityId;
            AttendanceDto.AttendanceStartDate = Shared.Helpers.DateTimeHelper.GetCombinedDateTimeFromComponents(SelectedAttendanceStartDate, SelectedAttendanceStartTime);
            AttendanceDto.AttendanceEndDate = Shared.Helpers.DateTimeHelper.GetCombinedDateTimeFromComponents(SelectedAttendanceEndDate, SelectedAttendanceEndTime);
            AttendanceDto.UpdatedDate = DateTime.Now;

            if (IsPostingDataEnabled)
            {
                PostingDto.Amount = _duesHelper.SetSign(PostingDto.AmountEdit, SelectedPostingType);
                PostingDto.ActivityId = SelectedActivity.ActivityId;

                // DateRecognized is then copied from DatePosted, so both dates are equal.
                PostingDto.DatePosted = AttendanceDto.AttendanceStartDate ?? DateTime.Now;
                PostingDto.DateRecognized = PostingDto.DatePosted;
                PostingDto.UpdatedDate = DateTime.Now;
            }
        }

        private IResult SaveAttendance(int memberId)
        {
            AttendanceDto.SetNotLinkedToDatabase();  // ensure that update is actually insert
            AttendanceDto.AttendanceMemberId = memberId;
            return DataSvc.Update(AttendanceDto);
        }

        private IResult SavePosting(int attendanceId, int memberId)
        {
            // Returns Ok without saving when postings are off, so a caller can call it without
            // checking first.
            if (!IsPostingDataEnabled) return new Ok();

            PostingDto.SetNotLinkedToDatabase();  // ensure that update is actually insert
            PostingDto.AttendanceId = attendanceId;
            PostingDto.MemberId = memberId;
            return DataSvc.Update(PostingDto);
        }

        /// <summary>
        /// Each setter calls one of these helpers, so the DTO's start or end always reflects the
        /// latest date and time parts.
        /// </summary>
        private void RefreshDtoStartDate()
        {
            AttendanceDto.AttendanceStartDate = Shared.Helpers.DateTimeHelper.GetCombinedDateTimeFromComponents(SelectedAttendanceStartDate, SelectedAttendanceStartTime);
        }
        private void RefreshDtoEndDate()
        {
            AttendanceDto.AttendanceEndDate = Shared.Helpers.DateTimeHelper.GetCombinedDateTimeFromComponents(SelectedAttendanceEndDate, SelectedAttendanceEndTime);
        }
    }
}
