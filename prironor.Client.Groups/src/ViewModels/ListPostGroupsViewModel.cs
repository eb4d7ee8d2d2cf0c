/*
 * Posts one mass entry, either a manual amount or a zero-balance entry, to each selected group.
 * OnInitialize loads the pick lists and picks defaults. The selection setters copy the chosen
 * item's DataValueProperty into the single SettingsDto. SaveChanges computes the receipt book and
 * amount once, then reuses that same SettingsDto for every group: it overwrites the group id and
 * name, saves through DataSvc.Update, and writes each outcome into a StringBuilder. ShowResult
 * summarizes the run and can dump that text to a log file and open it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Database;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Group;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Helpers;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Notifications;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Client.Groups.ViewModels
{
    public class ListPostGroupsViewModel : MtViewModelBase
    {
        #region Var declarations
        private readonly IDuesHelpers _duesHelper;
        /// <summary>
        /// Each entry becomes one posting target in GetRecordSet, so an empty list means nothing is
        /// posted.
        /// </summary>
        private readonly List<WorkspaceListDto> _selectedGroups;
        private BindingList<MassPostTypeDto> _entryTypeList;
        private MassPostTypeDto _selectedEntryType;
        private BindingList<MassPostAmountSourceDto> _amountSourceList;
        private MassPostAmountSourceDto _selectedAmountSource;
        private BindingList<PostingTypeListDto> _postingTypeList;
        private PostingTypeListDto _selectedPostingType;
        private BindingList<PaymentMethodTypeListDto> _paymentMethodTypeList;
        private PaymentMethodTypeListDto _selectedPaymentMethodType;
        private BindingList<PostingTypeListDto> _zeroBalanceCreditPostingTypeList;
        private PostingTypeListDto _selectedZeroBalanceCreditPostingType;
        private BindingList<PostingTypeListDto> _zeroBalanceDebitPostingTypeList;
        private PostingTypeListDto _selectedZeroBalanceDebitPostingType;
        #endregion

        #region Constructor
        public ListPostGroupsViewModel(VmServicePkg svcPkg, List<WorkspaceListDto> selectedGroups, IDuesHelpers duesHelper)
            : base(svcPkg)
        {
            _selectedGroups = selectedGroups;
            _duesHelper = duesHelper;
            // Created once and shared by all selections and all groups, so whatever one group's
            // save leaves in it carries over to the next.
            SettingsDto = new GroupMassPostSettingsDto();
        }
        #endregion

        #region Public properties
        public GroupMassPostSettingsDto SettingsDto { get; }
        
        public BindingList<MassPostTypeDto> EntryTypeList
        {
            get => _entryTypeList;
            set => SetValue(ref _entryTypeList, value);
        }

        public MassPostTypeDto SelectedEntryType
        {
            get => _selectedEntryType;
            set
            {
                SetValue(ref _selectedEntryType, value);

                // A null selection leaves the previous id in SettingsDto rather than clearing it.
                // The other id-copying setters, except the two zero-balance ones, behave the same
                // way.
                if (value != null)
                {
                    SettingsDto.EntryTypeId = value.DataValueProperty;
                }
            }
        }
        public BindingList<MassPostAmountSourceDto> AmountSourceList
        {
            get => _amountSourceList;
            set => SetValue(ref _amountSourceList, value);
        }

        public MassPostAmountSourceDto SelectedAmountSource
        {
            get => _selectedAmountSource;
            set
            {
                SetValue(ref _selectedAmountSource, value);

                if (value != null)
                {
                    SettingsDto.AmountSourceId = value.DataValueProperty;
                }
            }
        }

        public BindingList<PostingTypeListDto> PostingTypeList
        {
            get => _postingTypeList;
            set => SetValue(ref _postingTypeList, value);
        }

        public PostingTypeListDto SelectedPostingType
        {
            get => _selectedPostingType;
            set
            {
                SetValue(ref _selectedPostingType, value);

                if (value != null)
                {
                    SettingsDto.PostingTypeId = value.DataValueProperty;
                }
            }
        }

        public BindingList<PaymentMethodTypeListDto> PaymentMethodTypeList
        {
            get => _paymentMethodTypeList;
            set => SetValue(ref _paymentMethodTypeList, value);
        }

        public PaymentMethodTypeListDto SelectedPaymentMethodType
        {
            get => _selectedPaymentMethodType;
            set
            {
                SetValue(ref _selectedPaymentMethodType, value);

                if (value != null)
                {
                    SettingsDto.PaymentMethodId = value.DataValueProperty;
                }
            }
        }

        public BindingList<PostingTypeListDto> ZeroBalanceCreditPostingTypeList
        {
            get => _zeroBalanceCreditPostingTypeList;
            set => SetValue(ref _zeroBalanceCreditPostingTypeList, value);
        }

        public PostingTypeListDto SelectedZeroBalanceCreditPostingType
        {
            get => _selectedZeroBalanceCreditPostingType;
            set
            {
                SetValue(ref _selectedZeroBalanceCreditPostingType, value);

                // Unlike the other setters, these skip writing during initialization, and a null
                // selection writes 0 instead of keeping the old id.
                if (!IsInitializing)
                {
                    SettingsDto.ZeroBalanceCreditPostingTypeId = value?.DataValueProperty ?? 0;
                }
            }
        }

        public BindingList<PostingTypeListDto> ZeroBalanceDebitPostingTypeList
        {
            get => _zeroBalanceDebitPostingTypeList;
            set => SetValue(ref _zeroBalanceDebitPostingTypeList, value);
        }

        public PostingTypeListDto SelectedZeroBalanceDebitPostingType
        {
            get => _selectedZeroBalanceDebitPostingType;
            set
            {
                SetValue(ref _selectedZeroBalanceDebitPostingType, value);

                if (!IsInitializing)
                {
                    SettingsDto.ZeroBalanceDebitPostingTypeId = value?.DataValueProperty ?? 0;
                }
            }
        }
        #endregion

        #region Public methods
        protected override IResult OnInitialize(object[] args)
        {
            // The lists must exist before SetListSelections, because the defaults are picked from
            // them. A load error returns before any selection is made.
            var result = SetupLists();
            if (result.IsError) return result;
            
            // Set defaults
            SetListSelections();

            return new Ok();
        }

        public bool SaveChanges()
        {
            var recordSet = GetRecordSet();
            // With no selected groups, the user is told and false is returned before the receipt
            // book, amount or busy state is touched.
            if (!recordSet.Any()) 
            {
                Messenger.Default.Send(new NotificationOkMessage($"No records found to post."));
                return false;
            }
            
            // Both are computed once, before the loop, so every group gets the same receipt book
            // and amount.
            SetReceiptBook();
            SetAmount();

            var sb = new StringBuilder();
            var postCount = 0;
            var errorsFound = false;

            // SetBusyOff sits in the finally block, so the busy state is cleared even if Update
            // throws. Such an exception still propagates out of SaveChanges.
            SetBusyOn(false);
            
            try
            {
                foreach (var rec in recordSet)
                {
                    if (SettingsDto.IsManualEntryType)
                    {
                        sb.Append($"Posting {SettingsDto.Amount} to {rec.RecordName}... ");
                    }
                    else
                    {
                        sb.Append($"Zero-balancing for {rec.RecordName}... ");
                    }

                    // Get data to save
                    SettingsDto.GroupId = rec.RecordId;
                    // The same SettingsDto instance is saved once per group, so the target fields
                    // and dirty flag are reset on every pass.
                    SettingsDto.GroupName = rec.RecordName;
                    SettingsDto.UpdatedDate = DateTime.Now;
                    SettingsDto.IsLinkedToDatabase = false;
                    SettingsDto.SetDirty();

                    // Save changes
                    var result = DataSvc.Update<GroupMassPostSettingsDto>(SettingsDto);

                    // A failed group does not stop the loop; the remaining groups are still
                    // attempted, and the failure only shows in the log text and the return value.
                    if (result.IsError)
                    {
                        sb.AppendLine("Failed.");
                        sb.AppendLine("  " + result.Message);
                        errorsFound = true;
                    }
                    else
                    {
                        sb.AppendLine("Done.");
                        postCount++;
                    }
                }
            }
            finally
            {
                SetBusyOff();
            }

            ShowResult(postCount, errorsFound, sb);

            // True only if every group saved. For example, 3 groups with 1 failure give postCount
            // 2, errorsFound true, and a false result.
            return !errorsFound;
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Both zero-balance lists are filtered from the group-dues posting types, so a type with
        /// both flags set appears in each. If any fetch throws, a DbError is returned, but lists
        /// assigned before the throw keep their new values.
        /// </summary>
        private IResult SetupLists()
        {
            try
            {
                // Get the group dues posting types, the postings a group's Dues tab lists
                this.PostingTypeList = 
                    DataSvc.GetCollection<PostingTypeListDto>((int)PostingAvailabilityType.GroupDues);

                // Get all zero-balance credit posting types
                this.ZeroBalanceCreditPostingTypeList =
                    new BindingList<PostingTypeListDto>(PostingTypeList
                        .Where(p => p.IsCreditPostingType).ToList());

                // Get all zero-balance debit posting types
                this.ZeroBalanceDebitPostingTypeList =
                    new BindingList<PostingTypeListDto>(PostingTypeList
                        .Where(p => p.IsDebitPostingType).ToList());

                this.EntryTypeList = DataSvc.GetCollection<MassPostTypeDto>();

                var amtSrcList = DataSvc.GetCollection<MassPostAmountSourceDto>();
                // Only the entered, minimum and maximum sources are offered, which matches the
                // three cases SetAmount handles.
                this.AmountSourceList = new BindingList<MassPostAmountSourceDto>(amtSrcList
                    .Where(p => p.DataValueProperty == (int)MassPostAmountSourceEnum.EnteredAmount
                                || p.DataValueProperty == (int)MassPostAmountSourceEnum.MinAmount
                                || p.DataValueProperty == (int)MassPostAmountSourceEnum.MaxAmount).ToList());

                this.PaymentMethodTypeList = 
                    DataSvc.GetCollection<PaymentMethodTypeListDto>();

                // Add empty item to list
                DropDownSvc.AddListItem(this.PaymentMethodTypeList);
            }
            catch (Exception ex)
            {
                return new DbError(ex);
            }

            return new Ok();
        }

        private void SetListSelections()
        {
            this.SelectedEntryType = DropDownSvc.GetSystemListDefault(EntryTypeList);
            this.SelectedAmountSource = DropDownSvc.GetSystemListDefault(AmountSourceList);
            this.SelectedPaymentMethodType = DropDownSvc.GetSystemListDefault(PaymentMethodTypeList);
            // Only this selection uses ??=, so an existing posting type is kept while the other
            // three are always reset to their defaults. The zero-balance selections get no default
            // here.
            this.SelectedPostingType ??= DropDownSvc.GetSystemListDefault(PostingTypeList);
        }

        private List<MassPostDto> GetRecordSet()
        {
            var retVal = new List<MassPostDto>();

            foreach (var rec in _selectedGroups)
            {
                // The group's SearchName becomes the name shown in the posting log.
                retVal.Add(new MassPostDto()
                {
                    RecordId = rec.RecordId,
                    RecordName = rec.SearchName
                });
            }

            return retVal;
        }

        private void SetReceiptBook()
        {
            // SelectedPostingType must be set when the entry type is manual, because its
            // IsGenerateReceipt flag is read here.
            if (SettingsDto.IsManualEntryType && SelectedPostingType.IsGenerateReceipt)
            {
                var receiptBookPref = DataSvc.GetPreference(Preference.NextReceiptBook);

                var receiptBook = receiptBookPref.PreferenceValue;

                // An empty preference value is stored as null, so "" and a missing book save the
                // same way.
                if (string.IsNullOrEmpty(receiptBook))
                {
                    receiptBook = null;
                }

                SettingsDto.ReceiptBook = receiptBook;
            }
            else
            {
                SettingsDto.ReceiptBook = null;
            }
        }

        private void SetAmount()
        {
            // Zero-balance posting leaves Amount untouched.
            if (!SettingsDto.IsManualEntryType) return;

            switch (SettingsDto.AmountSourceId)
            {
                case (int)MassPostAmountSourceEnum.EnteredAmount:
                    // If no amount was entered, Amount keeps whatever value it already had.
                    if (SettingsDto.AmountEdit != null)
                        SettingsDto.Amount = 
                            _duesHelper.SetSign((decimal)SettingsDto.AmountEdit, SelectedPostingType);
                    break;
                case (int)MassPostAmountSourceEnum.MinAmount:
                    SettingsDto.Amount = _duesHelper.SetSign(SelectedPostingType.MinAmount, SelectedPostingType);
                    break;
                // Any other AmountSourceId leaves Amount unchanged.
                case (int)MassPostAmountSourceEnum.MaxAmount:
                    SettingsDto.Amount = _duesHelper.SetSign(SelectedPostingType.MaxAmount, SelectedPostingType);
                    break;
            }
        }

        private void ShowResult(int postCount, bool errorsFound, StringBuilder sb)
        {
            // For example, postCount 1 gives "Posted to 1 group." and 4 gives "Posted to 4
            // groups.". When errors occurred, the count is not shown.
            var msg = !errorsFound
                ? $"Posted to {postCount} {(postCount == 1 ? "group" : "groups")}."
                : "One or more errors occurred during posting.";

            msg += "\n\nWould you like to open the log file?";

            var result = InputSvc.YesNoWarning(msg);

            // Declining the prompt skips writing the log, so the per-group text is discarded.
            if (result == false) return;

            try
            {
                SetBusyOn(false);

                const string fileName = "mass_posting_log.txt";
                var filePath = Path.Combine(ApplicationService.DefaultLogDirectory, fileName);

                // The fixed file name means each run overwrites the previous log.
                File.WriteAllText(filePath, sb.ToString());

                // The using statement disposes the process object when the block exits; the
                // launched file viewer keeps running on its own.
                using var pr = ProcessHelper.CreateFileOpenProcess(filePath);

                pr.Start();
            }
            catch (Exception ex)
            {
                // A failure while writing or opening the log is passed to ExceptionSvc rather than
                // thrown, so SaveChanges still returns its posting result.
                ExceptionSvc.HandleException(ex);
            }
            finally
            {
                SetBusyOff();
            }
        }
        #endregion
    }
}
