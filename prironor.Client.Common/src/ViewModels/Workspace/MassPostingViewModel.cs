/*
 * Drives a mass-posting dialog: it loads picklists through the data service, keeps each dropdown
 * selection mirrored into one shared MemberMassPostSettingsDto, and then posts that settings
 * object once for every target member. Selections cascade: picking an availability type rebuilds
 * the posting-type and amount-source lists and clears their selections, and changes to posting
 * type, amount source, status source or status code recompute the displayed amount through
 * SetAmount. OnInitialize must run SetupLists before SetListSelections, because the defaults are
 * chosen from the loaded lists. SaveChanges resolves the target records and fixes the receipt book
 * and final amount once. It then reuses the same SettingsDto for each member, calls DataSvc.Update
 * and builds a text log that ShowResult presents.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using prironor.DataAccess.DataCommands;
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Database;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Members;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Helpers;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Notifications;
using prironor.Shared.Results;
using prironor.Shared.Services;
using AgileObjects.AgileMapper;

namespace prironor.Client.Common.ViewModels.Workspace
{
    public class MassPostingViewModel : MtViewModelBase
    {
        /// <summary>
        /// Used only through SetSign, which turns a raw amount into the amount posted for the
        /// selected posting type.
        /// </summary>
        private readonly IDuesHelpers _duesHelper;
        /// <summary>
        /// The workspace selection; it supplies the single-member name and the records posted when
        /// the record set is BySelection.
        /// </summary>
        private readonly List<WorkspaceListDto> _selectedMembers;
        /// <summary>
        /// Decides single-member mode and whether ShowResult uses the front-desk or the member
        /// style of report.
        /// </summary>
        private readonly WorkspaceTypeEnum _workspaceType;
        private BindingList<PostingAvailabilityTypeListDto> _availabilityTypeList;
        private PostingAvailabilityTypeListDto _selectedAvailabilityType;
        private BindingList<MassPostTypeDto> _entryTypeList;
        private MassPostTypeDto _selectedEntryType;
        /// <summary>
        /// Unfiltered amount sources; AmountSourceList is rebuilt from this whenever the
        /// availability type changes.
        /// </summary>
        private BindingList<MassPostAmountSourceDto> _masterAmountSourceList;
        private BindingList<MassPostAmountSourceDto> _amountSourceList;
        private MassPostAmountSourceDto _selectedAmountSource;
        private BindingList<MassPostStatusSourceDto> _statusSourceList;
        private MassPostStatusSourceDto _selectStatusSource;
        private BindingList<StatusCodeListDto> _statusCodeList;
        private StatusCodeListDto _selectedStatusCode;
        /// <summary>
        /// Unfiltered posting types, loaded once; PostingTypeList and both zero-balance lists are
        /// filtered copies of it.
        /// </summary>
        private BindingList<PostingTypeListDto> _masterPostingTypeList;
        private BindingList<PostingTypeListDto> _postingTypeList;
        private PostingTypeListDto _selectedPostingType;
        private BindingList<PaymentMethodTypeListDto> _paymentMethodTypeList;
        private PaymentMethodTypeListDto _selectedPaymentMethodType;
        private BindingList<MassPostRecordsDto> _recordSetList;
        private MassPostRecordsDto _selectedRecordsSet;
        private BindingList<StatusCodeListDto> _recordSetStatusList;
        private StatusCodeListDto _selectedRecordSetStatus;
        private BindingList<PostingTypeListDto> _zeroBalanceCreditPostingTypeList;
        private PostingTypeListDto _selectedZeroBalanceCreditPostingType;
        private BindingList<PostingTypeListDto> _zeroBalanceDebitPostingTypeList;
        private PostingTypeListDto _selectedZeroBalanceDebitPostingType;

        /// <summary>
        /// Only captures the view data; no lists are loaded until OnInitialize. SettingsDto is
        /// created here and stays the same instance for the view model's lifetime.
        /// </summary>
        public MassPostingViewModel(VmServicePkg svcPkg, ViewDataMassPostingDto viewData, IDuesHelpers duesHelper) : base(svcPkg)
        {
            _selectedMembers = viewData.SelectedRecords;
            _workspaceType = viewData.WorkspaceType;
            _duesHelper = duesHelper;
            SettingsDto = new MemberMassPostSettingsDto();
        }

        /// <summary>
        /// Read-only reference; every selection setter writes its chosen id into this one object,
        /// which SaveChanges submits.
        /// </summary>
        public MemberMassPostSettingsDto SettingsDto { get; }
        public bool IsSingleMember => _workspaceType == WorkspaceTypeEnum.FrontDesk;

        public string SingleMemberName
        {
            get
            {
                if (!IsSingleMember)
                    return string.Empty;

                // Reads the first selected record, so single-member mode expects the workspace to
                // pass at least one.
                return _selectedMembers[0].SearchName;
            }
        }

        #region Availability Type List

        public BindingList<PostingAvailabilityTypeListDto> AvailabilityTypeList
        {
            get => _availabilityTypeList;
            set => SetValue(ref _availabilityTypeList, value);
        }

        public PostingAvailabilityTypeListDto SelectedAvailabilityType
        {
            get { return _selectedAvailabilityType; }
            set
            {
                SetValue(ref _selectedAvailabilityType, value);
                if (value == null)
                    return;

                // Both refreshes run before SettingsDto.AvailabilityTypeId is assigned below, so
                // anything that reads that id during the refresh still sees the previous value.
                RefreshPostingTypeList(value.AvailabilityId);
                RefreshAmountSourceList(value.AvailabilityId);

                SettingsDto.AvailabilityTypeId = value.AvailabilityId;

                // Clearing goes through SelectedStatusSource, which returns early on null, so
                // SettingsDto.StatusSourceId keeps its last value here.
                if (SettingsDto.AvailabilityTypeId == 2)
                {
                    SelectedStatusSource = null;
                }
            }
        }

        #endregion

        #region Entry Type List

        public BindingList<MassPostTypeDto> EntryTypeList
        {
            get => _entryTypeList;
            set => SetValue(ref _entryTypeList, value);
        }

        public MassPostTypeDto SelectedEntryType
        {
            get { return _selectedEntryType; }
            set
            {
                SetValue(ref _selectedEntryType, value);
                // A null selection leaves EntryTypeId unchanged rather than resetting it.
                if (value != null)
                    SettingsDto.EntryTypeId = value.DataValueProperty;
            }
        }

        #endregion


        #region Amount Source List

        public BindingList<MassPostAmountSourceDto> AmountSourceList
        {
            get => _amountSourceList;
            set => SetValue(ref _amountSourceList, value);
        }

        public MassPostAmountSourceDto SelectedAmountSource
        {
            get { return _selectedAmountSource; }
            set
            {
                SetValue(ref _selectedAmountSource, value);
                if (value == null)
                    return;

                SettingsDto.AmountSourceId = value.DataValueProperty;
                // ForEdit only refreshes the editable amount shown to the user; the posted Amount
                // for computed sources is set at save time.
                SetAmount(SetAmountType.ForEdit);
            }
        }

        #endregion

        #region Status Source List

        public BindingList<MassPostStatusSourceDto> StatusSourceList
        {
            get => _statusSourceList;
            set => SetValue(ref _statusSourceList, value);
        }

        public MassPostStatusSourceDto SelectedStatusSource
        {
            get { return _selectStatusSource; }
            set
            {
                SetValue(ref _selectStatusSource, value);
                if (value == null)
                    return;

                SettingsDto.StatusSourceId = value.DataValueProperty;
                // The check runs after StatusSourceId is assigned, so it is evaluated against the
                // newly chosen source.
                if (!SettingsDto.IsStatusChoiceEnabled)
                {
                    // Going through the property also resets StatusId to 0 and re-runs SetAmount.
                    SelectedStatusCode = null;
                    SettingsDto.IsUpdateStatus = false;
                }

                SetAmount(SetAmountType.ForEdit);
            }
        }

        #endregion

        #region Status Code List

        public BindingList<StatusCodeListDto> StatusCodeList
        {
            get => _statusCodeList;
            set => SetValue(ref _statusCodeList, value);
        }

        public StatusCodeListDto SelectedStatusCode
        {
            get { return _selectedStatusCode; }
            set
            {
                SetValue(ref _selectedStatusCode, value);
                // A cleared selection is stored as 0, not left at the previous id.
                SettingsDto.StatusId = value?.DataValueProperty ?? 0;
                // Runs even for a null selection; SetAmount returns at once while no posting type
                // is selected.
                SetAmount(SetAmountType.ForEdit);
            }
        }

        #endregion

        #region Posting Type List

        public BindingList<PostingTypeListDto> PostingTypeList
        {
            get => _postingTypeList;
            set => SetValue(ref _postingTypeList, value);
        }

        public PostingTypeListDto SelectedPostingType
        {
            get { return _selectedPostingType; }
            set
            {
                SetValue(ref _selectedPostingType, value);
                if (value == null)
                    return;
                SettingsDto.PostingTypeId = value.DataValueProperty;
                SetAmount(SetAmountType.ForEdit);
            }
        }

        #endregion

        #region Payment Method List

        public BindingList<PaymentMethodTypeListDto> PaymentMethodTypeList
        {
            get => _paymentMethodTypeList;
            set => SetValue(ref _paymentMethodTypeList, value);
        }

        public PaymentMethodTypeListDto SelectedPaymentMethodType
        {
            get { return _selectedPaymentMethodType; }
            set
            {
                SetValue(ref _selectedPaymentMethodType, value);
                if (value == null)
                    return;
                SettingsDto.PaymentMethodId = value.DataValueProperty;
            }
        }

        #endregion

        #region Records Set List

        public BindingList<MassPostRecordsDto> RecordsSetList
        {
            get => _recordSetList;
            set => SetValue(ref _recordSetList, value);
        }

        public MassPostRecordsDto SelectedRecordSet
        {
            get { return _selectedRecordsSet; }
            set
            {
                SetValue(ref _selectedRecordsSet, value);
                if (value == null)
                    return;
                SettingsDto.RecordSetId = value.DataValueProperty;
                // Clearing through the property writes 0 to IncludeRecordsWithStatusId, except
                // while initializing.
                if (!SettingsDto.IsIncludeOnlyStatusChoiceEnabled)
                {
                    SelectedRecordSetStatus = null;
                }
            }
        }

        #endregion

        #region Records Set Status List

        public BindingList<StatusCodeListDto> RecordSetStatusList
        {
            get => _recordSetStatusList;
            set => SetValue(ref _recordSetStatusList, value);
        }

        public StatusCodeListDto SelectedRecordSetStatus
        {
            get { return _selectedRecordSetStatus; }
            set
            {
                SetValue(ref _selectedRecordSetStatus, value);
                // While initializing, the selection changes only the dropdown and not SettingsDto.
                if (IsInitializing)
                    return;
                SettingsDto.IncludeRecordsWithStatusId = value?.DataValueProperty ?? 0;
            }
        }

        #endregion

        #region Zero Credit List

        public BindingList<PostingTypeListDto> ZeroBalanceCreditPostingTypeList
        {
            get => _zeroBalanceCreditPostingTypeList;
            set => SetValue(ref _zeroBalanceCreditPostingTypeList, value);
        }

        public PostingTypeListDto SelectedZeroBalanceCreditPostingType
        {
            get { return _selectedZeroBalanceCreditPostingType; }
            set
            {
                SetValue(ref _selectedZeroBalanceCreditPostingType, value);
                // Skipping during initialization keeps the nulls that RefreshPostingTypeList
                // assigns from writing 0 into the settings; after that, clearing does write 0.
                if (IsInitializing)
                    return;
                SettingsDto.ZeroBalanceCreditPostingTypeId = value?.DataValueProperty ?? 0;
            }
        }

        #endregion

        #region Zero Debit List

        public BindingList<PostingTypeListDto> ZeroBalanceDebitPostingTypeList
        {
            get => _zeroBalanceDebitPostingTypeList;
            set => SetValue(ref _zeroBalanceDebitPostingTypeList, value);
        }

        public PostingTypeListDto SelectedZeroBalanceDebitPostingType
        {
            get { return _selectedZeroBalanceDebitPostingType; }
            set
            {
                SetValue(ref _selectedZeroBalanceDebitPostingType, value);
                if (IsInitializing)
                    return;
                SettingsDto.ZeroBalanceDebitPostingTypeId = value?.DataValueProperty ?? 0;
            }
        }

        #endregion


        /// <summary>
        /// List loading must succeed before selections are made; a failed load returns its DbError
        /// and no defaults are selected.
        /// </summary>
        protected override IResult OnInitialize(object[] args)
        {
            var res = SetupLists();
            if (res.IsError)
                return res;

            // Expects AvailabilityTypeList to contain the Member entry, since SetListSelections
            // uses First on it.
            SetListSelections();
            return new Ok();
        }

        /// <summary>
        /// Returns true only when at least one record was found and every Update succeeded; an
        /// empty record set returns false after a notice.
        /// </summary>
        public bool SaveChanges()
        {
            var members = GetRecordSet();
            if (!members.Any())
            {
                Messenger.Default.Send(new NotificationOkMessage("No records found to post."));
                return false;
            }

            // Receipt book and final amount are computed once before the loop, so every member is
            // posted with the same values.
            SetReceiptBook();
            SetAmount(SetAmountType.ForSave);

            var sb = new StringBuilder();
            var postedCount = 0;
            var errorReturned = false;

            // The finally block clears the busy state even if Update throws partway through the
            // members.
            SetBusyOn(false);
            try
            {
                foreach (var mem in members)
                {
                    // Each log line starts with the action; manual entries show the amount in
                    // currency format with two decimals.
                    if (SettingsDto.IsManualEntryType)
                        sb.Append($"Posting {SettingsDto.Amount:C2} to {mem.RecordName}... ");
                    else
                        sb.Append($"Zero-balancing for {mem.RecordName}... ");

                    // The single SettingsDto is reused, so these member fields are overwritten on
                    // every pass before it is submitted.
                    SettingsDto.MemberId = mem.RecordId;
                    SettingsDto.MemberName = mem.RecordName;
                    SettingsDto.UpdatedDate = DateTime.Now;

                    // Set on every pass, not once, because the same object is submitted again for
                    // each member.
                    SettingsDto.IsLinkedToDatabase = false;
                    SettingsDto.SetDirty();
                    var res = DataSvc.Update(SettingsDto);
                    // A failure does not stop the loop; for example, one failure out of three
                    // members gives a log of two "Done." lines, one "Failed." line followed by its
                    // indented message, postedCount 2 and a false result.
                    if (res.IsError)
                    {
                        sb.AppendLine("Failed.");
                        sb.AppendLine($"  {res.Message}");
                        errorReturned = true;
                    }
                    else
                    {
                        sb.AppendLine("Done.");
                        postedCount++;
                    }
                }
            }
            finally
            {
                SetBusyOff();
            }

            ShowResult(postedCount, errorReturned, sb);

            return !errorReturned;
        }

        
        /// <summary>
        /// Any exception while loading becomes a DbError; lists assigned before the exception keep
        /// their contents.
        /// </summary>
        private IResult SetupLists()
        {
            try
            {
                // Only the Member and FrontDesk availability types are offered.
                var list = DataSvc.GetCollection<PostingAvailabilityTypeListDto>()
                    .Where(p => p.AvailabilityId == (int) PostingAvailabilityType.Member ||
                                p.AvailabilityId == (int) PostingAvailabilityType.FrontDesk);

                AvailabilityTypeList = new BindingList<PostingAvailabilityTypeListDto>(list.ToList());

                _masterPostingTypeList = DataSvc.GetCollection<PostingTypeListDto>(0);

                // The zero-balance lists keep posting types with AvailabilityId 1 whose credit or
                // debit flag is set. They are filtered once here and are not rebuilt when the
                // availability type changes.
                ZeroBalanceCreditPostingTypeList = new BindingList<PostingTypeListDto>(_masterPostingTypeList
                    .Where(p => p.IsCreditPostingType && p.AvailabilityId == 1).ToList());

                ZeroBalanceDebitPostingTypeList = new BindingList<PostingTypeListDto>(_masterPostingTypeList
                    .Where(p => p.IsDebitPostingType && p.AvailabilityId == 1).ToList());

                EntryTypeList = DataSvc.GetCollection<MassPostTypeDto>();
                _masterAmountSourceList = DataSvc.GetCollection<MassPostAmountSourceDto>();
                PaymentMethodTypeList = DataSvc.GetCollection<PaymentMethodTypeListDto>();
                StatusSourceList = DataSvc.GetCollection<MassPostStatusSourceDto>();
                RecordsSetList = DataSvc.GetCollection<MassPostRecordsDto>();

                StatusCodeList = DataSvc.GetCollection<StatusCodeListDto>();
                // Only the first entry flagged as the delete status is removed.
                var deletedStatus = StatusCodeList.FirstOrDefault(p => p.IsDeleteStatus);
                if (deletedStatus != null)
                {
                    StatusCodeList.Remove(deletedStatus);
                }

                // The "(None)" entry is added before cloning so the record-set status list gets it
                // as well. DeepClone gives that list its own items instead of sharing them with
                // StatusCodeList.
                DropDownSvc.AddListItem(StatusCodeList, "(None)", 0, true);
                RecordSetStatusList = Mapper.DeepClone(StatusCodeList);

                DropDownSvc.AddListItem(PaymentMethodTypeList, "(None)", 0, false);
            }
            catch (Exception ex)
            {
                return new DbError(ex);
            }

            return new Ok();
        }

        /// <summary>
        /// Availability is selected first because its setter builds AmountSourceList and
        /// PostingTypeList. The amount-source default below is then taken from the filtered list.
        /// </summary>
        private void SetListSelections()
        {
            SelectedAvailabilityType = AvailabilityTypeList.First(p => p.AvailabilityId == (int)PostingAvailabilityType.Member);
            SelectedEntryType = DropDownSvc.GetSystemListDefault(EntryTypeList);
            SelectedAmountSource = DropDownSvc.GetSystemListDefault(AmountSourceList);
            SelectedStatusSource = DropDownSvc.GetSystemListDefault(StatusSourceList);
            SelectedRecordSet = DropDownSvc.GetSystemListDefault(RecordsSetList);
            SelectedPaymentMethodType = DropDownSvc.GetSystemListDefault(PaymentMethodTypeList);
        }

        /// <summary>
        /// Clears the posting selections first. When not initializing, the cleared zero-balance
        /// selections write 0 into the settings.
        /// </summary>
        private void RefreshPostingTypeList(int availabilityTypeId)
        {
            SelectedPostingType = null;
            SelectedZeroBalanceCreditPostingType = null;
            SelectedZeroBalanceDebitPostingType = null;
            PostingTypeList = new BindingList<PostingTypeListDto>(_masterPostingTypeList
                .Where(p => p.AvailabilityId == availabilityTypeId).ToList());
            // Front desk forces the entry type whose value is MassPostEntryTypeEnum.Manual, so
            // front-desk posting is always a manual entry.
            if (availabilityTypeId == (int) PostingAvailabilityType.FrontDesk)
            {
                SelectedEntryType = EntryTypeList.First(p => p.DataValueProperty == (int) MassPostEntryTypeEnum.Manual);
            }

            // After the clearing above, this picks the new list's system default as the posting
            // type. That selection re-runs SetAmount.
            if (SelectedPostingType == null)
                SelectedPostingType = DropDownSvc.GetSystemListDefault(PostingTypeList);
        }

        /// <summary>
        /// The selection is cleared first, but its setter returns early on null, so AmountSourceId
        /// keeps its old value. After initialization, no new default is chosen here, so the amount
        /// source stays empty until the user picks one.
        /// </summary>
        private void RefreshAmountSourceList(int availabilityTypeId)
        {
            SelectedAmountSource = null;
            var list = availabilityTypeId == (int) PostingAvailabilityType.FrontDesk
                ? _masterAmountSourceList.Where(p =>
                    p.DataValueProperty == (int) MassPostAmountSourceEnum.EnteredAmount ||
                    p.DataValueProperty == (int) MassPostAmountSourceEnum.MinimumAmount ||
                    p.DataValueProperty == (int) MassPostAmountSourceEnum.MaximumAmount)
                : _masterAmountSourceList;

            AmountSourceList = new BindingList<MassPostAmountSourceDto>(list.ToList());
        }

        /// <summary>
        /// BySelection posts to the workspace selection, and ByStatus asks the data service for
        /// members with IncludeRecordsWithStatusId. A failed command is passed to ExceptionSvc and
        /// the empty list is returned. Any other record-set id also yields an empty list, which
        /// SaveChanges reports as "No records found to post."
        /// </summary>
        private List<MassPostDto> GetRecordSet()
        {
            List<MassPostDto> list = new List<MassPostDto>();
            if (SettingsDto.RecordSetId == (int) MassPostRecordSetEnum.BySelection)
            {
                foreach (var rec in _selectedMembers)
                {
                    list.Add(new MassPostDto {RecordId = rec.RecordId, RecordName = rec.SearchName});
                }
            }
            else if (SettingsDto.RecordSetId == (int) MassPostRecordSetEnum.ByStatus)
            {
                var cmd = new GetMemberIdsForStatusCommand(SettingsDto.IncludeRecordsWithStatusId);
                var res = DataSvc.Command(cmd);
                if (res.IsOk)
                    list = res.OkReturnValue as List<MassPostDto>;
                else
                    ExceptionSvc.HandleErrorResult(res);
            }

            return list;
        }

        /// <summary>
        /// A receipt book is set only for manual entries whose posting type generates receipts; in
        /// every other case it is cleared to null.
        /// </summary>
        private void SetReceiptBook()
        {
            if (SettingsDto.IsManualEntryType &&
                SelectedPostingType != null &&
                SelectedPostingType.IsGenerateReceipt)
            {
                var defaultBook = string.Empty;
                // The default book preference depends on the availability type. Any other
                // availability id keeps the empty string, which becomes null below.
                switch (SettingsDto.AvailabilityTypeId)
                {
                    case (int) PostingAvailabilityType.Member:
                    {
                        defaultBook = DataSvc.GetPreference(Preference.DefaultCashReceiptBook).PreferenceValue;
                        break;
                    }
                    case (int) PostingAvailabilityType.FrontDesk:
                    {
                        defaultBook = DataSvc.GetPreference(Preference.DefaultFrontDeskReceiptBook).PreferenceValue;
                        break;
                    }
                }

                // An empty preference is stored as null rather than as an empty string.
                if (string.IsNullOrEmpty(defaultBook)) defaultBook = null;

                SettingsDto.ReceiptBook = defaultBook;
            }
            else
            {
                SettingsDto.ReceiptBook = null;
            }
        }

        #region Calculate Amount

        /// <summary>
        /// ForEdit updates only the editable AmountEdit; ForSave also writes the Amount that is
        /// posted.
        /// </summary>
        private enum SetAmountType
        {
            ForEdit,
            ForSave
        }

        /// <summary>
        /// Does nothing without a posting type or for a non-manual entry type. An AmountSourceId
        /// other than 1 to 5 also leaves both amounts untouched.
        /// </summary>
        private void SetAmount(SetAmountType settingType)
        {
            if (SelectedPostingType == null)
                return;

            if (SettingsDto.IsManualEntryType)
            {
                switch (SettingsDto.AmountSourceId)
                {
                    // Uses the user's typed AmountEdit in either mode. For example, AmountEdit 25
                    // sets Amount to SetSign(25, posting type); when AmountEdit is empty, Amount
                    // is left as it was.
                    case 1:
                        if (SettingsDto.AmountEdit.HasValue)
                            SettingsDto.Amount = _duesHelper.SetSign(SettingsDto.AmountEdit.Value, SelectedPostingType);
                        break;
                    // Shows the posting type's MinAmount; the signed MinAmount becomes Amount only
                    // when saving.
                    case 2:
                    {
                        SettingsDto.AmountEdit = SelectedPostingType.MinAmount;

                        if (settingType == SetAmountType.ForEdit)
                            return;

                        SettingsDto.Amount = _duesHelper.SetSign(SelectedPostingType.MinAmount, SelectedPostingType);
                        break;
                    }
                    // Same as the minimum case, but uses the posting type's MaxAmount.
                    case 3:
                    {
                        SettingsDto.AmountEdit = SelectedPostingType.MaxAmount;

                        if (settingType == SetAmountType.ForEdit)
                            return;

                        SettingsDto.Amount = _duesHelper.SetSign(SelectedPostingType.MaxAmount, SelectedPostingType);
                        break;
                    }
                    // Takes YearlyDues from the selected status code; with no status code
                    // selected, neither amount changes.
                    case 4:
                    {
                        if (SelectedStatusCode == null)
                            return;

                        SettingsDto.AmountEdit = SelectedStatusCode.YearlyDues;

                        if (settingType == SetAmountType.ForEdit)
                            return;

                        SettingsDto.Amount = _duesHelper.SetSign(SelectedStatusCode.YearlyDues, SelectedPostingType);

                        break;
                    }
                    // Clears both the editable and the posted amount.
                    case 5:
                    {
                        SettingsDto.AmountEdit = null;

                        if (settingType == SetAmountType.ForEdit)
                            return;

                        SettingsDto.Amount = null;
                        break;
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// The front-desk workspace gets a short notification. Every other workspace type gets the
        /// member report, which offers to open the log.
        /// </summary>
        private void ShowResult(int postCount, bool errorsFound, StringBuilder sb)
        {
            if (_workspaceType == WorkspaceTypeEnum.FrontDesk)
            {
                ShowFrontDeskResult(errorsFound, sb);
                return;
            }

            ShowMemberResult(postCount, errorsFound, sb);
        }

        /// <summary>
        /// On success only "Posting Completed" is shown; on failure the whole log follows the
        /// warning header.
        /// </summary>
        private static void ShowFrontDeskResult(bool errorsFound, StringBuilder sb)
        {
            if (!errorsFound)
            {
                Messenger.Default.Send(
                    new NotificationOkMessage("Posting Completed"));
                return;
            }

            Messenger.Default.Send(
                new NotificationWarningMessage($"Posting Failed:{Environment.NewLine}{Environment.NewLine}{sb}"));
        }

        /// <summary>
        /// For example, 1 post without errors gives "Posted to 1 member." and 3 give "Posted to 3
        /// members."; any error replaces the count with a generic message. The log is written and
        /// opened only if the user answers yes.
        /// </summary>
        private void ShowMemberResult(int postCount, bool errorsFound, StringBuilder sb)
        {
            var msg = !errorsFound
                ? $"Posted to {postCount} {(postCount == 1 ? "member" : "members")}."
                : "One or more errors occurred during posting.";

            msg += "\n\nWould you like to open the log file?";

            if (!InputSvc.YesNoWarning(msg, true)) 
                return;

            try
            {
                SetBusyOn(false);
                // The log uses a fixed file name in the default log directory, so each mass
                // posting overwrites the previous log.
                string file = Path.Combine(ApplicationService.DefaultLogDirectory, "mass_posting_log.txt");

                File.WriteAllText(file, sb.ToString());
                using (var process = ProcessHelper.CreateFileOpenProcess(file))
                {
                    process.Start();
                }
            }
            catch (Exception ex)
            {
                // A failure to write or open the log is passed to ExceptionSvc instead of failing
                // the save, whose result has already been decided.
                ExceptionSvc.HandleException(ex);
            }
            finally
            {
                SetBusyOff();
            }
        }
    }
}
