/*
 * Edits one member's attendance at an activity in a child maintenance pane. It keeps the activity,
 * status and role pickers and the split date and time pickers in step with the record being
 * edited. When the record changes, RecordToEditChanged resets the pane and fills the pickers from
 * the record's dates and ids. It loads postings and guests when they are not yet loaded and
 * snapshots them so a cancel can restore them. SaveChanges writes the attendance, then its changed
 * postings, then its changed guests, and stops at the first failure. The posting and guest dialogs
 * edit the record's own lists in place, and the totals on the pane are recomputed from those
 * lists.
 */
using AgileObjects.AgileMapper;
using AgileObjects.AgileMapper.Extensions;
using prironor.Client.Members.Services;
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Activities;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Members;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Helpers;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Notifications;
using prironor.Shared.Results;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using static prironor.Shared.Helpers.DateTimeHelper;

namespace prironor.Client.Members.ViewModels
{
    public class MemberActivityAttendanceChildViewModel : MtListMaintChildViewModel<MemberAttendanceDto>
    {
        #region Instance Variables

        /// <summary>
        /// Set while SplitRecordDateToComponents fills the pickers, so the picker setters do not
        /// combine a half-updated pair back into the record. For example, assigning a new start
        /// date before its start time would otherwise write the old time onto the new date.
        /// </summary>
        bool _isDateBeingSet;

        BindingList<ActivityListDto> _activityList;
        ActivityListDto _selectedActivity;
        BindingList<AttendanceStatusListDto> _attendanceStatusList;
        AttendanceStatusListDto _selectedAttendanceStatus;
        BindingList<AttendanceRoleListDto> _attendanceRoleList;
        AttendanceRoleListDto _selectedAttendanceRole;

        /// <summary>
        /// Date and time halves of the record's start and end. When split from the record, both
        /// halves of a pair receive the full DateTime, and GetCombinedDateTimeFromComponents
        /// rebuilds the record's value from the pair.
        /// </summary>
        DateTime? _selectedAttendanceStartDate;
        DateTime? _selectedAttendanceStartTime;
        DateTime? _selectedAttendanceEndDate;
        DateTime? _selectedAttendanceEndTime;

        /// <summary>
        /// Deep clones of the record's posting and guest lists, taken after each record load.
        /// CancelChanges maps them back onto the record's lists because the dialogs change those
        /// lists in place.
        /// </summary>
        BindingList<ActivityPostingDto> _originalPostingList;
        BindingList<ActivityGuestDto> _originalGuestList;

        decimal _postingBalance;
        int _guestTotal;

        string _startDateToolTip;
        string _endDateToolTip;

        readonly IRemoteReportService _reportSvc;

        #endregion

        #region Constructors

        public MemberActivityAttendanceChildViewModel(VmServicePkg svcPkg, IWorkspaceDataContainer memberData, IRemoteReportService reportSvc) : base(svcPkg)
        {
            MemberData = memberData as MemberDataContainer;
            _reportSvc = reportSvc;
        }

        #endregion

        #region Properties for Xaml

        /// <summary>
        /// True only for a record not yet linked to the database. With no record the comparison is
        /// null == false, which is false, so the activity is not editable.
        /// </summary>
        public bool IsActivityEditable => RecordToEdit?.IsLinkedToDatabase == false;

        MemberDataContainer MemberData { get; }

        public BindingList<ActivityListDto> ActivityList 
        {
            get => _activityList;
            set => SetValue(ref _activityList, value);
        }

        public ActivityListDto SelectedActivity 
        {
            get { return _selectedActivity; }
            set 
            {
                // When SetValue reports no change, the record and tooltips are left alone.
                if (!SetValue(ref _selectedActivity, value))
                    return;

                // A null selection, as Reset assigns, leaves the record's activity id and name as
                // they were.
                if (value != null && RecordToEdit != null)
                {
                    RecordToEdit.AttendanceActivityId = SelectedActivity.ActivityId;
                    RecordToEdit.ActivityName = SelectedActivity.ActivityName;
                    RefreshToolTips();
                }
            }
        }

        public BindingList<AttendanceStatusListDto> AttendanceStatusList 
        {
            get => _attendanceStatusList;
            set => SetValue(ref _attendanceStatusList, value);
        }

        public AttendanceStatusListDto SelectedAttendanceStatus 
        {
            get { return _selectedAttendanceStatus; }
            set 
            {
                if (!SetValue(ref _selectedAttendanceStatus, value)) 
                    return;

                if (value != null && RecordToEdit != null)
                {
                    RecordToEdit.AttendanceStatusId = _selectedAttendanceStatus.AttendanceStatusId;
                    RecordToEdit.AttendanceStatusName = _selectedAttendanceStatus.AttendanceStatusName;
                }
            }
        }

        public BindingList<AttendanceRoleListDto> AttendanceRoleList 
        {
            get => _attendanceRoleList;
            set => SetValue(ref _attendanceRoleList, value);
        }

        public AttendanceRoleListDto SelectedAttendanceRole 
        {
            get { return _selectedAttendanceRole; }
            set 
            {
                if (!SetValue(ref _selectedAttendanceRole, value)) 
                    return;

                if (value != null && RecordToEdit != null)
                {
                    RecordToEdit.AttendanceRoleId = _selectedAttendanceRole.AttendanceRoleId;
                    RecordToEdit.AttendanceRoleName = _selectedAttendanceRole.AttendanceRoleName;
                }
            }
        }

        public DateTime? SelectedAttendanceStartDate 
        {
            get => _selectedAttendanceStartDate;
            set 
            {
                // Each picker change recombines the record's start value, except while
                // SplitRecordDateToComponents is filling the pickers.
                if (!SetValue(ref _selectedAttendanceStartDate, value))
                    return;

                RefreshDtoStartDate();
            }
        }

        public DateTime? SelectedAttendanceStartTime 
        {
            get => _selectedAttendanceStartTime;
            set 
            {
                if (!SetValue(ref _selectedAttendanceStartTime, value))
                    return;

                RefreshDtoStartDate(); 
            }
        }

        public DateTime? SelectedAttendanceEndDate 
        {
            get { return _selectedAttendanceEndDate; }
            set 
            {
                if (!SetValue(ref _selectedAttendanceEndDate, value))
                    return;

                RefreshDtoEndDate();
            }
        }

        public DateTime? SelectedAttendanceEndTime
        {
            get { return _selectedAttendanceEndTime; }
            set
            {
                if (!SetValue(ref _selectedAttendanceEndTime, value))
                    return;

                RefreshDtoEndDate();
            }
        }

        public decimal PostingBalance 
        {
            get => _postingBalance;
            set => SetValue(ref _postingBalance, value);
        }

        public int GuestTotal 
        {
            get => _guestTotal;
            set => SetValue(ref _guestTotal, value);
        }
        #endregion

        #region Public: Properties

        /// <summary>
        /// Set when a posting write fails in SavePostings. Cleared by Reset and whenever the
        /// postings dialog is opened.
        /// </summary>
        public bool PostingSaveError { get; private set; }

        /// <summary>
        /// Set when a guest write fails in SaveGuests. Cleared by Reset and whenever the guests
        /// dialog is opened.
        /// </summary>
        public bool GuestSaveError { get; private set; }

        #endregion

        #region Methods: Overridden Implementations

        #region "As Is" Methods

        /// <summary>
        /// The lists are loaded before any handler is attached, so a load failure returns before
        /// the pane reacts to record changes.
        /// </summary>
        protected override IResult OnInitialize(params object[] args)
        {
            var result = SetupLists();
            if (result.IsError)
                return result;

            // Every change of RecordToEdit rebuilds the pane's state from the new record.
            OnRecordToEditChanged += (e, p) => 
            {
                RecordToEditChanged();
            };

            // An added attendance comes with its activity, status and role chosen, so it is a
            // change for Save to write; and its activity is open to choose, a saved one's is not.
            OnChildRecordEditModeChanged += (e, p) =>
            {
                RaisePropertyChanged(nameof(IsActivityEditable));
                if (p.IsEditMode && IsNewRecord)
                    RecordToEdit.SetDirty();
            };

            RaisePropertyChanged(nameof(IsActivityEditable));

            return new Ok();
        }

        #endregion

        /// <summary>
        /// A RecordId of 0 is ignored, and only a member search result sets the sponsor's id and
        /// name; other result types change nothing.
        /// </summary>
        public void SetSponsor(IQuickSearchResultDto resultDto)
        {
            if (resultDto.RecordId == 0)
                return;

            if (resultDto is MemberQuickSearchResultDto dto)
            {
                RecordToEdit.SponsorMemberId = dto.RecordId;
                RecordToEdit.SponsorMemberName = dto.FullName;
            }
        }

        /// <summary>
        /// The pickers are folded into the record's start and end first, so the write carries
        /// exactly what the pane shows. Postings are written only after the attendance write
        /// succeeds, and guests only after every posting succeeds. Returns true only when all three
        /// steps succeed; on any failure edit mode stays on so the user can retry.
        /// </summary>
        public override bool SaveChanges()
        {
            // Fail if in a bad state.
            if (!IsSaveAllowed)
                return false;

            RecordToEdit.AttendanceStartDate = DateTimeHelper.GetCombinedDateTimeFromComponents(SelectedAttendanceStartDate, SelectedAttendanceStartTime);
            RecordToEdit.AttendanceEndDate = DateTimeHelper.GetCombinedDateTimeFromComponents(SelectedAttendanceEndDate, SelectedAttendanceEndTime);

            RecordToEdit.UpdatedDate = DateTime.Now;

            // A new attendance is tied to the member whose workspace holds this pane.
            if (!RecordToEdit.IsLinkedToDatabase)
                RecordToEdit.AttendanceMemberId = MemberData.WorkspaceRecordId;

            RecordToEdit.UpdatedDate = DateTime.Now;
            var result = DataSvc.Update(RecordToEdit);

            bool success;
            if (result.IsError)
            {
                ExceptionSvc.HandleErrorResult(result);
                success = false;
            }
            else
            {
                success = SavePostings();
                if (success)
                    success = SaveGuests();
            }

            if (success)
            {
                NotifySaveComplete();                
                IsEditMode = false;
            }
            else
            {
                IsEditMode = true;
            }

            return success;
        }

        /// <summary>
        /// Runs after the base restores the record and also during the base's initialization, when
        /// no record may exist yet.
        /// </summary>
        public override void CancelChanges()
        {
            base.CancelChanges();

            // Need to check for nulls because this gets called by the base's OnInitialize.
            if (RecordToEdit != null)
            {
                // Refills the pickers from the restored dates; the _isDateBeingSet guard keeps
                // this from writing back into the record.
                SplitRecordDateToComponents(DateTarget.Start);
                SplitRecordDateToComponents(DateTarget.End);

                // Since they get updated in the collection, we need to restore them as well.
                _originalPostingList.Map().Over(RecordToEdit.PostingList);
                _originalGuestList.Map().Over(RecordToEdit.GuestList);
            }
            
            // For the total and balance display.
            RefreshPostingBalanceFromData();
            RefreshGuestTotalFromData();
        }

        /// <summary>
        /// Id 0 with an empty name means no sponsor, the same id that SetSponsor ignores on input.
        /// </summary>
        public void ClearSponsor()
        {
            if (RecordToEdit == null)
                return;

            RecordToEdit.SponsorMemberId = 0;
            RecordToEdit.SponsorMemberName = string.Empty;
        }

        /// <summary>
        /// Clears the selections, snapshots, error flags, totals, tooltips and pickers ahead of
        /// loading a record. Nulling the selections does not touch the record, because their
        /// setters skip null. With no record, the Clear split returns early, so the pickers keep
        /// their previous values.
        /// </summary>
        protected override void Reset()
        {
            SelectedActivity = null;
            SelectedAttendanceRole = null;
            SelectedAttendanceStatus = null;

            _originalPostingList = null;
            _originalGuestList = null;
            PostingSaveError = false;
            GuestSaveError = false;

            PostingBalance = decimal.Zero;
            GuestTotal = 0;

            RefreshToolTips();

            SplitRecordDateToComponents(DateTarget.Clear);
        }

        /// <summary>
        /// Any exception from the three loads is returned as a DbError; lists that loaded before
        /// the failure stay assigned.
        /// </summary>
        protected override IResult SetupLists()
        {
            try
            {
                ActivityList = DataSvc.GetCollection<ActivityListDto>();
                AttendanceStatusList = DataSvc.GetCollection<AttendanceStatusListDto>();
                AttendanceRoleList = DataSvc.GetCollection<AttendanceRoleListDto>();
            }
            catch (Exception ex)
            {
                return new DbError(ex);
            }

            return new Ok();
        }

        /// <summary>
        /// Each selection comes from its loaded list for the record's stored id. Assigning it runs
        /// the setter, which copies the id and name back onto the record, and for the activity also
        /// refreshes the tooltips.
        /// </summary>
        protected override void SetListSelections()
        {
            SelectedActivity = DropDownSvc.GetSystemListRecordOrDefault(RecordToEdit.AttendanceActivityId, ActivityList);
            SelectedAttendanceStatus = DropDownSvc.GetSystemListRecordOrDefault(RecordToEdit.AttendanceStatusId, AttendanceStatusList);
            SelectedAttendanceRole = DropDownSvc.GetSystemListRecordOrDefault(RecordToEdit.AttendanceRoleId, AttendanceRoleList);
        }

        #endregion

        #region Methods: Postings, Guests

        /// <summary>
        /// Opens the postings dialog on the record's own PostingList together with its activity,
        /// attendance and member. On OK the balance is recomputed and the record is marked dirty,
        /// so that Save writes the postings.
        /// </summary>
        public void ManageAttendancePostings()
        {
            PostingSaveError = false;
            var memberName = MemberData.GeneralData.GetMemberLastFirstMiddleName();
            var memberId = MemberData.GeneralData.MemberId;

            var viewData = new ViewDataAttendeePostingsMaintDto(RecordToEdit.AttendanceActivityId, RecordToEdit.AttendanceId, memberId, memberName, RecordToEdit.PostingList);
            var result = ViewSvc.OpenDialogWithParm("ActivityAttendancePostingsMaintView", viewData, ParentControl.FindForm());
            if (result == DialogResult.OK)
            {
                RefreshPostingBalanceFromData();

                RecordToEdit.SetDirty();
            }
        }

        /// <summary>
        /// Same pattern as the postings dialog, but for the record's GuestList; on OK the guest
        /// total is recomputed and the record is marked dirty.
        /// </summary>
        public void ManageAttendanceGuests()
        {
            GuestSaveError = false;
            var memberName = MemberData.GeneralData.GetMemberLastFirstMiddleName();

            var viewData = new ViewDataAttendeeGuestMaintDto(RecordToEdit.AttendanceActivityId, RecordToEdit.AttendanceId, memberName, RecordToEdit.GuestList);
            var result = ViewSvc.OpenDialogWithParm("ActivityAttendanceGuestsMaintView", viewData, ParentControl.FindForm());
            if (result == DialogResult.OK)
            {
                RefreshGuestTotalFromData();

                RecordToEdit.SetDirty();
            }
        }

        #endregion

        #region Methods: Private
 
        /// <summary>
        /// The order matters. Reset clears the earlier state first, and the lists load before the
        /// clones are taken. SetClean comes last because the selection setters and the loads above
        /// change the record's fields.
        /// </summary>
        void RecordToEditChanged() 
        {
            Reset();

            if (RecordToEdit == null)
                return;
            
            // A new record's pickers show the dates it has too, since SaveChanges rebuilds the
            // dates from them.
            SplitRecordDateToComponents(DateTarget.Start);
            SplitRecordDateToComponents(DateTarget.End);
            
            SetListSelections();
            RetrievePostingData();
            RetrieveGuestData();

            // setup the clones so they can be compared for changes
            _originalPostingList = Mapper.DeepClone(RecordToEdit.PostingList);
            _originalGuestList = Mapper.DeepClone(RecordToEdit.GuestList);

            RecordToEdit.SetClean();
        }
       
        /// <summary>
        /// Loads postings once per record and skips activity id 0. A failed load goes to the
        /// exception service and leaves IsPostingDataLoaded false, so the balance shows 0 and
        /// SavePostings writes nothing.
        /// </summary>
        void RetrievePostingData()
        {
            // Only retrieve the data if necessary
            if (!RecordToEdit.IsPostingDataLoaded && RecordToEdit.AttendanceActivityId != 0)
            {
                try
                {
                    RecordToEdit.PostingList = DataSvc.GetCollection<ActivityPostingDto>(RecordToEdit.AttendanceActivityId, RecordToEdit.AttendanceId);
                    RecordToEdit.IsPostingDataLoaded = true;
                }
                catch (Exception ex)
                {
                    ExceptionSvc.HandleException(ex);
                }
            }

            // Make sure the page is updated with the latest data.
            RefreshPostingBalanceFromData();
        }

        /// <summary>
        /// Loads guests once per record and skips activity id 0. A failed load leaves
        /// IsGuestDataLoaded false, so the total shows 0 and SaveGuests writes nothing.
        /// </summary>
        void RetrieveGuestData()
        {
            // Only retrieve the data if necessary
            if (!RecordToEdit.IsGuestDataLoaded && RecordToEdit.AttendanceActivityId != 0)
            {
                try
                {
                    RecordToEdit.GuestList = DataSvc.GetCollection<ActivityGuestDto>(RecordToEdit.AttendanceActivityId, RecordToEdit.AttendanceId);
                    RecordToEdit.IsGuestDataLoaded = true;
                }
                catch (Exception ex)
                {
                    ExceptionSvc.HandleException(ex);
                }
            }

            // Make sure the page is updated with the latest data.
            RefreshGuestTotalFromData();
        }
        
        /// <summary>
        /// Start and End copy the full record DateTime into both pickers of that end, and Clear
        /// nulls all four. The guard flag covers every assignment in between, so none of the
        /// setters writes back into the record.
        /// </summary>
        void SplitRecordDateToComponents(DateTarget target)
        {
            if (RecordToEdit == null)
                return;
            
            _isDateBeingSet = true;

            switch (target)
            {
                case DateTarget.Start:
                    SelectedAttendanceStartDate = RecordToEdit.AttendanceStartDate;
                    SelectedAttendanceStartTime = RecordToEdit.AttendanceStartDate;
                    break;

                case DateTarget.End:
                    SelectedAttendanceEndDate = RecordToEdit.AttendanceEndDate;
                    SelectedAttendanceEndTime = RecordToEdit.AttendanceEndDate;
                    break;

                case DateTarget.Clear:
                    SelectedAttendanceStartDate = null;
                    SelectedAttendanceStartTime = null;
                    SelectedAttendanceEndDate = null;
                    SelectedAttendanceEndTime = null;
                    break;
            }
            
            _isDateBeingSet = false;
        }

        /// <summary>
        /// Writes only dirty or deleted postings, each stamped with this attendance's ids, and
        /// stops at the first failed write with earlier postings already saved. Returns true when
        /// there is no record or nothing is loaded.
        /// </summary>
        bool SavePostings()
        {
            if (RecordToEdit == null)
                return true;

            // Don't do anything if the data was not loaded.
            if (!RecordToEdit.IsPostingDataLoaded)
                return true;
            
            var postingList = RecordToEdit.PostingList.Where(p => p.IsDirty || p.IsDeleted).ToList();
            foreach (var posting in postingList)
            {
                // Galaxy requires the Id's to be set so it can verify the security key of the parent.
                posting.ActivityId = RecordToEdit.AttendanceActivityId;
                posting.AttendanceId = RecordToEdit.AttendanceId;

                // "P" asks for a receipt once the posting is saved; the posting is stored with "N",
                // as the activity's postings store it.
                var printReceipt = !posting.IsDeleted && posting.PrintReceiptCode == "P";
                if (printReceipt)
                    posting.PrintReceiptCode = "N";

                var result = posting.IsDeleted ? DataSvc.Delete(posting) : DataSvc.Update(posting);
                if (result.IsError)
                {
                    ExceptionSvc.HandleErrorResult(result);
                    PostingSaveError = true;

                    return false;
                }

                // A requested receipt prints only after its write succeeds and only when the
                // posting type allows it; otherwise the user gets a notice instead.
                if (printReceipt && posting.IsReceiptAllowedForPostingType)
                    _reportSvc.PrintReceiptReport(RemoteSystemReportEnum.ActivityReceiptReport, posting.PostingId);
                else if (printReceipt)
                    Messenger.Default.Send(new NotificationOkMessage("The Posting Type on this record does not allow receipts."));
            }

            return true;
        }

        /// <summary>
        /// Writes only dirty or deleted guests, each stamped with this attendance's ids, and stops
        /// at the first failure with earlier guests already saved.
        /// </summary>
        bool SaveGuests()
        {
            if (RecordToEdit == null)
                return true;

            // Don't do anything if the data was not loaded.
            if (!RecordToEdit.IsGuestDataLoaded)
                return true;

            var guestList = RecordToEdit.GuestList.Where(p => p.IsDirty || p.IsDeleted).ToList();
            foreach (var guest in guestList)
            {
                // Galaxy requires the Id's to be set so it can verify the security key of the parent.
                guest.ActivityId = RecordToEdit.AttendanceActivityId;
                guest.GuestOfAttendanceId = RecordToEdit.AttendanceId;

                var result = guest.IsDeleted ? DataSvc.Delete(guest) : DataSvc.Update(guest);
                if (result.IsError)
                {
                    ExceptionSvc.HandleErrorResult(result);
                    GuestSaveError = true;

                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Sums Amount over postings that are not deleted and stores the sum on both the record and
        /// the pane. For example, 25.00, 10.00 and a deleted 5.00 give 35.00. When nothing is
        /// loaded, only the pane is set to 0 and the record's balance is left as it was.
        /// </summary>
        void RefreshPostingBalanceFromData()
        {
            var totalAmount = decimal.Zero;
            if (RecordToEdit != null && RecordToEdit.IsPostingDataLoaded)
            { 
                var activePostingList = RecordToEdit.PostingList.Where(p => !p.IsDeleted).ToList();
                foreach (var posting in activePostingList)
                {
                    totalAmount += posting.Amount;
                }

                RecordToEdit.PostingBalance = totalAmount;
            }

            PostingBalance = totalAmount;
        }

        /// <summary>
        /// Counts guests that are not deleted and stores the count on both the record and the pane.
        /// For example, three guests with one deleted give 2. When nothing is loaded, only the pane
        /// is set to 0.
        /// </summary>
        void RefreshGuestTotalFromData()
        {
            int totalGuests = 0;
            if (RecordToEdit != null && RecordToEdit.IsGuestDataLoaded)
            {
                totalGuests = RecordToEdit.GuestList.Count(p => !p.IsDeleted);
                RecordToEdit.GuestCount = totalGuests;
            }

            GuestTotal = totalGuests;
        }

        /// <summary>
        /// Skipped while the pickers are being filled from the record, so a half-set pair is never
        /// written back.
        /// </summary>
        void RefreshDtoStartDate()
        {
            if (RecordToEdit != null && !_isDateBeingSet)
            {
                RecordToEdit.AttendanceStartDate = DateTimeHelper.GetCombinedDateTimeFromComponents(SelectedAttendanceStartDate, SelectedAttendanceStartTime);
            }
        }

        void RefreshDtoEndDate()
        {
            if (RecordToEdit != null && !_isDateBeingSet)
            {
                RecordToEdit.AttendanceEndDate = DateTimeHelper.GetCombinedDateTimeFromComponents(SelectedAttendanceEndDate, SelectedAttendanceEndTime);
            }
        }

        #endregion
        #region ToolTips

        public string StartDateToolTip
        {
            get => _startDateToolTip;
            set => SetValue(ref _startDateToolTip, value);
        }

        public string EndDateToolTip
        {
            get => _endDateToolTip;
            set => SetValue(ref _endDateToolTip, value);
        }

        /// <summary>
        /// With no activity selected, the null-coalesce falls to true and the restriction text
        /// shows. Only an activity whose IsEnforceDates is false leaves both tooltips empty.
        /// </summary>
        void RefreshToolTips()
        {
            StartDateToolTip = string.Empty;
            EndDateToolTip = string.Empty;

            if (SelectedActivity?.IsEnforceDates ?? true)
            {
                StartDateToolTip = "Dates are restricted to Activity start and end date range.";
                EndDateToolTip = StartDateToolTip;
            }
        }

        #endregion
    }
}
