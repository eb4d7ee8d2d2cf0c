/*
 * Holds one pending set of general-data changes for a list of selected members and applies it to
 * all of them. OnInitialize loads the picklists, selects their no-change defaults, marks the
 * BulkChangeGeneralDto clean, snapshots it and starts forwarding its dirty state through the
 * messenger. After that, each drop-down setter copies the picked id or flag into that shared DTO,
 * which is the only input SaveChanges reads. SaveChanges turns the DTO into update records through
 * the bulk update helper and sends them once per batch of member ids. When every batch succeeds,
 * it calls Reset to restore the snapshot and the default selections.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using AgileObjects.AgileMapper;
using AgileObjects.AgileMapper.Extensions;
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Members;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages;
using prironor.Shared.Results;

namespace prironor.Client.Members.ViewModels
{
    /// <summary>
    /// View model for bulk changes to members' general data; each drop-down selection is copied
    /// into SettingsDto, and updates go out in batches of up to 100 record ids.
    /// </summary>
    public class ListBulkUpdGeneralViewModel : MtViewModelBase
    {
        /// <summary>
        /// Turns SettingsDto into the BulkUpdateDto records to send; this view model only stamps
        /// member ids and the target onto them.
        /// </summary>
        private readonly IBulkUpdateHelper _bulkUpdateHelper;
        /// <summary>
        /// The members every update applies to; SaveChanges reads their RecordId and
        /// GetSelectedMemberCount reports how many there are.
        /// </summary>
        private readonly List<WorkspaceListDto> _selectedMembers;
        /// <summary>
        /// Deep copy of SettingsDto taken once initialization succeeds; Reset maps it back over
        /// SettingsDto, so it has to stay a separate instance from _settingsDto.
        /// </summary>
        private BulkChangeGeneralDto _origSettingsDto;
        private BulkChangeGeneralDto _settingsDto;

        /// <summary>
        /// Each drop-down has a list and a selected item; the setters below push the selection into
        /// SettingsDto, and nothing here pushes DTO values back into a selection.
        /// </summary>
        private BindingList<PhoneTypeListDto> _otherPhoneTypeList;
        private PhoneTypeListDto _selectedOtherPhoneType;
        private BindingList<PhoneTypeListDto> _workPhoneTypeList;
        private PhoneTypeListDto _selectedWorkPhoneType;
        private BindingList<StatusCodeListDto> _statusCodeList;
        private StatusCodeListDto _selectedStatus;
        private BindingList<GenderListDto> _genderList;
        private GenderListDto _selectedGender;
        private BindingList<OccupationListDto> _occupationList;
        private OccupationListDto _selectedOccupation;
        private BindingList<ReferenceListDto> _referenceList;
        private ReferenceListDto _selectedReference;
        private BindingList<CheckboxOption3StateListDto> _mailFlagList;
        private CheckboxOption3StateListDto _selectedMailFlag;
        private BindingList<CheckboxOption3StateListDto> _reportFlagList;
        private CheckboxOption3StateListDto _selectedReportFlag;
        private BindingList<CheckboxOption3StateListDto> _headOfHouseholdList;
        private CheckboxOption3StateListDto _selectedHeadOfHousehold;
        private BindingList<CheckboxOption3StateListDto> _flagList;
        private CheckboxOption3StateListDto _selectedFlag;

        /// <summary>
        /// SettingsDto is created in OnInitialize rather than here, so the selection setters can
        /// only write into it once initialization has run.
        /// </summary>
        public ListBulkUpdGeneralViewModel(VmServicePkg svcPkg,
                                           List<WorkspaceListDto> selectedMembers,
                                           IBulkUpdateHelper bulkUpdateHelper) : base(svcPkg)
        {
            _selectedMembers = selectedMembers;
            _bulkUpdateHelper = bulkUpdateHelper;
        }

        /// <summary>
        /// The one DTO that all selection setters write into and that SaveChanges hands to the bulk
        /// update helper; assigning a new instance would leave the dirty-state subscription on the
        /// old one.
        /// </summary>
        public BulkChangeGeneralDto SettingsDto
        {
            get => _settingsDto;
            set => SetValue(ref _settingsDto, value);
        }

        public BindingList<PhoneTypeListDto> OtherPhoneTypeList
        {
            get => _otherPhoneTypeList;
            set => SetValue(ref _otherPhoneTypeList, value);
        }

        public PhoneTypeListDto SelectedOtherPhoneType
        {
            get => _selectedOtherPhoneType;
            set
            {
                if (!SetValue(ref _selectedOtherPhoneType, value)) return;
                // During initialization, the default selection does not write into SettingsDto, so
                // the DTO stays unchanged and clean until the user picks a value. The same rule
                // applies to the other selected-value setters below.
                if (!IsInitializing && value != null)
                    SettingsDto.OtherPhoneType = value.PhoneTypeId;
            }
        }

        public BindingList<PhoneTypeListDto> WorkPhoneTypeList
        {
            get => _workPhoneTypeList;
            set => SetValue(ref _workPhoneTypeList, value);
        }

        public PhoneTypeListDto SelectedWorkPhoneType
        {
            get => _selectedWorkPhoneType;
            set
            {
                if (!SetValue(ref _selectedWorkPhoneType, value)) return;
                if (!IsInitializing && value != null)
                    SettingsDto.WorkPhoneType = value.PhoneTypeId;
            }
        }

        public BindingList<StatusCodeListDto> StatusCodeList
        {
            get => _statusCodeList;
            set => SetValue(ref _statusCodeList, value);
        }

        public StatusCodeListDto SelectedStatus
        {
            get => _selectedStatus;
            set
            {
                if (!SetValue(ref _selectedStatus, value)) return;
                if (!IsInitializing && value != null)
                    SettingsDto.StatusId = value.StatusId;
            }
        }

        public BindingList<GenderListDto> GenderList
        {
            get => _genderList;
            set => SetValue(ref _genderList, value);
        }

        public GenderListDto SelectedGender
        {
            get => _selectedGender;
            set
            {
                if (!SetValue(ref _selectedGender, value)) return;
                if (!IsInitializing && value != null)
                    SettingsDto.GenderId = value.GenderId;
            }
        }

        public BindingList<OccupationListDto> OccupationList
        {
            get => _occupationList;
            set => SetValue(ref _occupationList, value);
        }

        public OccupationListDto SelectedOccupation
        {
            get => _selectedOccupation;
            set
            {
                if (!SetValue(ref _selectedOccupation, value)) return;
                if (!IsInitializing && value != null)
                    SettingsDto.OccupationId = value.OccupationId;
            }
        }

        public BindingList<ReferenceListDto> ReferenceList
        {
            get => _referenceList;
            set => SetValue(ref _referenceList, value);
        }

        public ReferenceListDto SelectedReference
        {
            get => _selectedReference;
            set
            {
                if (!SetValue(ref _selectedReference, value)) return;
                if (!IsInitializing && value != null)
                    SettingsDto.ReferenceId = value.ReferenceId;
            }
        }

        public BindingList<CheckboxOption3StateListDto> MailFlagList
        {
            get => _mailFlagList;
            set => SetValue(ref _mailFlagList, value);
        }

        /// <summary>
        /// The flag drop-downs offer No Change, Yes and No; No Change leaves the column as it is.
        /// </summary>
        public CheckboxOption3StateListDto SelectedMailFlag
        {
            get => _selectedMailFlag;
            set
            {
                if (!SetValue(ref _selectedMailFlag, value)) return;
                // Unlike the id drop-downs, this value can become null: picking No Change again
                // after Yes writes null back and clears the earlier choice.
                if (!IsInitializing && value != null)
                    SettingsDto.IncludeInMailings = GetFlagValue(value);
            }
        }

        public BindingList<CheckboxOption3StateListDto> ReportFlagList
        {
            get => _reportFlagList;
            set => SetValue(ref _reportFlagList, value);
        }

        public CheckboxOption3StateListDto SelectedReportFlag
        {
            get => _selectedReportFlag;
            set
            {
                if (!SetValue(ref _selectedReportFlag, value)) return;
                if (!IsInitializing && value != null)
                    SettingsDto.IncludeOnReports = GetFlagValue(value);
            }
        }

        public BindingList<CheckboxOption3StateListDto> HeadOfHouseholdList
        {
            get => _headOfHouseholdList;
            set => SetValue(ref _headOfHouseholdList, value);
        }

        public CheckboxOption3StateListDto SelectedHeadOfHousehold
        {
            get => _selectedHeadOfHousehold;
            set
            {
                if (!SetValue(ref _selectedHeadOfHousehold, value)) return;
                if (!IsInitializing && value != null)
                    SettingsDto.HeadOfHousehold = GetFlagValue(value);
            }
        }

        public BindingList<CheckboxOption3StateListDto> FlagList
        {
            get => _flagList;
            set => SetValue(ref _flagList, value);
        }

        public CheckboxOption3StateListDto SelectedFlag
        {
            get => _selectedFlag;
            set
            {
                if (!SetValue(ref _selectedFlag, value)) return;
                if (!IsInitializing && value != null)
                    SettingsDto.Flag = GetFlagValue(value);
            }
        }

        /// <summary>
        /// Counts the list given to the constructor, whether or not SaveChanges will have anything
        /// to send.
        /// </summary>
        public int GetSelectedMemberCount()
        {
            return _selectedMembers.Count;
        }

        protected override IResult OnInitialize(object[] args)
        {
            // A fresh DTO per initialization; its values at the end of OnInitialize become the
            // snapshot Reset returns to.
            SettingsDto = new BulkChangeGeneralDto();
            var result = SetupLists();
            // When the lists fail to load, initialization stops before the snapshot is taken and
            // before dirty messaging is attached.
            if (result.IsError) return result;
            // SetClean runs after the list selections are set, so any changes made while the
            // defaults are applied do not count as unsaved edits.
            SettingsDto.SetClean();
            // Taken after the defaults are applied and the DTO is marked clean, so this is exactly
            // the state Reset maps back.
            _origSettingsDto = Mapper.DeepClone(SettingsDto);
            // Attached last, so the SetClean call above raises no dirty message; Reset sends its
            // own clean message instead.
            SetDirtyMessaging();
            return new Ok();
        }

        /// <summary>
        /// Returns true when there is nothing to update or every batch succeeded; on the first
        /// failure it returns false without resetting, so the user's entries remain.
        /// </summary>
        public bool SaveChanges()
        {
            // Holds the current batch of member ids; it is cleared each time a batch is flushed.
            var recordIdList = new List<int>();
            SetBusyOn();

            try
            {
                // The update list is built once and reused for every batch; ProcessUpdates
                // overwrites MemberIdList on the same objects each time.
                var updateList = _bulkUpdateHelper.BuildUpdateList(SettingsDto);
                // When the helper produces no updates, no request is sent and Reset is skipped, so
                // the DTO is left as it is.
                if (!updateList.Any()) return true;

                // With 250 members, adding the 101st triggers a flush of the first 100 ids, adding
                // the 201st flushes the next 100, and the remaining 50 go out after the loop,
                // giving three batches.
                foreach (var member in _selectedMembers)
                {
                    // The batch is flushed before adding the next id, keeping each batch to at
                    // most 100 ids.
                    if (recordIdList.Count >= 100)
                    {
                        // Ids are joined as a comma list, for example "12,15,20", which
                        // ProcessUpdates places in MemberIdList.
                        var idList = string.Join(",", recordIdList);
                        recordIdList.Clear();
                        // A failed batch stops the save, but batches already sent are not undone.
                        if (!ProcessUpdates(updateList, idList))
                            return false;
                    }
                    recordIdList.Add(member.RecordId);
                }

                // Sends the last partial batch. With an empty member list nothing is sent, yet the
                // method still resets and returns true.
                if (recordIdList.Any())
                {
                    var idList = string.Join(",", recordIdList);
                    if (!ProcessUpdates(updateList, idList))
                        return false;
                }
            }
            finally
            {
                // Runs in finally, so an early return or an exception from the helper or the data
                // service still clears the busy state.
                SetBusyOff();
            }

            // Reached only after every batch has succeeded, because each failure returns from
            // inside the try block.
            Reset();
            return true;
        }

        /// <summary>
        /// Restores the original DTO values, then the default drop-down selections, and only then
        /// marks the DTO clean, so any changes made while restoring do not leave it dirty.
        /// </summary>
        protected void Reset()
        {
            // Copies the snapshot's values onto the existing DTO instead of replacing it, which
            // keeps the dirty-state subscription from SetDirtyMessaging attached.
            Mapper.Map(_origSettingsDto).Over(SettingsDto);
            SetListSelections();
            SettingsDto.SetClean();
            // Tells listeners on MemberBulkUpdDirty that the General bulk update has no pending
            // changes after a successful save.
            Messenger.Default.Send(
                new MemberBulkUpdDirtyMessage(MemberBulkUpdType.General, false),
                MessageToken.MemberBulkUpdDirty);
        }

        /// <summary>
        /// Fetches the picklists, makes the phone list copies, adds blank entries, builds the flag
        /// lists and applies default selections. It returns DbError only when one of the fetches
        /// throws.
        /// </summary>
        private IResult SetupLists()
        {
            try
            {
                // Only the fetches are inside the try block; the work phone list has no fetch of
                // its own and is copied from the other phone list below.
                OtherPhoneTypeList = DataSvc.GetCollection<PhoneTypeListDto>();
                StatusCodeList = DataSvc.GetCollection<StatusCodeListDto>();
                GenderList = DataSvc.GetCollection<GenderListDto>();
                OccupationList = DataSvc.GetCollection<OccupationListDto>();
                ReferenceList = DataSvc.GetCollection<ReferenceListDto>();
            }
            catch (Exception e)
            {
                return new DbError(e);
            }

            // Each drop-down needs its own list, so the two phone type boxes select apart.
            OtherPhoneTypeList = OtherPhoneTypeList.DeepClone();
            WorkPhoneTypeList = OtherPhoneTypeList.DeepClone();

            // The blank entry heads each list and is selected first, meaning no change.
            DropDownSvc.AddListItem(OtherPhoneTypeList);
            DropDownSvc.AddListItem(WorkPhoneTypeList);
            DropDownSvc.AddListItem(StatusCodeList);
            DropDownSvc.AddListItem(GenderList);
            DropDownSvc.AddListItem(OccupationList);
            DropDownSvc.AddListItem(ReferenceList);

            // Each flag drop-down gets a new list from CreateFlagList, so a selection in one
            // cannot change another.
            MailFlagList = CreateFlagList();
            ReportFlagList = CreateFlagList();
            HeadOfHouseholdList = CreateFlagList();
            FlagList = CreateFlagList();

            SetListSelections();

            return new Ok();
        }

        /// <summary>
        /// Called both during setup and by Reset. When SetValue returns false, a setter skips the
        /// DTO write, so a drop-down already on its default writes nothing.
        /// </summary>
        private void SetListSelections()
        {
            SelectedOtherPhoneType = DropDownSvc.GetListDefault(OtherPhoneTypeList);
            SelectedWorkPhoneType = DropDownSvc.GetListDefault(WorkPhoneTypeList);
            SelectedStatus = DropDownSvc.GetListDefault(StatusCodeList);
            SelectedGender = DropDownSvc.GetListDefault(GenderList);
            SelectedOccupation = DropDownSvc.GetListDefault(OccupationList);
            SelectedReference = DropDownSvc.GetListDefault(ReferenceList);
            SelectedMailFlag = DropDownSvc.GetListDefault(MailFlagList);
            SelectedReportFlag = DropDownSvc.GetListDefault(ReportFlagList);
            SelectedHeadOfHousehold = DropDownSvc.GetListDefault(HeadOfHouseholdList);
            SelectedFlag = DropDownSvc.GetListDefault(FlagList);
        }

        /// <summary>
        /// Builds the three-choice list. The No Change entry comes first and is marked
        /// IsDefaultProperty, and its Any3State value is the one GetFlagValue maps to null.
        /// </summary>
        private static BindingList<CheckboxOption3StateListDto> CreateFlagList()
        {
            return new BindingList<CheckboxOption3StateListDto>
            {
                new CheckboxOption3StateListDto { DataValue = CheckboxOptionType.Any3State, DisplayName = "(No Change)", IsDefaultProperty = true },
                new CheckboxOption3StateListDto { DataValue = CheckboxOptionType.Selected, DisplayName = "Yes" },
                new CheckboxOption3StateListDto { DataValue = CheckboxOptionType.Cleared, DisplayName = "No" }
            };
        }

        /// <summary>
        /// Y or N for a chosen value; null for No Change, which the update list skips.
        /// </summary>
        private static string GetFlagValue(CheckboxOption3StateListDto option)
        {
            // Any other value passes through unchanged; for example, the Yes entry's Selected
            // value goes into the DTO as it is.
            return option.DataValue == CheckboxOptionType.Any3State ? null : option.DataValue;
        }

        private void SetDirtyMessaging()
        {
            // Subscribes to the DTO created in OnInitialize, so dirty state changes are forwarded
            // to the bulk update window without polling.
            SettingsDto.OnIsDirtyChanged += (sender, isDirty) =>
                                            {
                                                // Passes the isDirty flag from the DTO event on as
                                                // it is, tagged with the General bulk update type.
                                                Messenger.Default.Send(
                                                    new MemberBulkUpdDirtyMessage(MemberBulkUpdType.General, isDirty),
                                                    MessageToken.MemberBulkUpdDirty);
                                            };
        }

        /// <summary>
        /// Sends every update DTO for one batch of ids. At the first error, ExceptionSvc handles
        /// the result and the method returns false, leaving the rest of that batch unsent.
        /// </summary>
        private bool ProcessUpdates(IEnumerable<BulkUpdateDto> updateList, string recordIdList)
        {
            foreach (var bulkUpdateDto in updateList)
            {
                bulkUpdateDto.MemberIdList = recordIdList;
                // Each DTO is stamped with the batch ids, the General target and the database
                // link, then marked dirty before DataSvc.Update. These values are set again on
                // every call because the same objects are reused across batches.
                bulkUpdateDto.UpdateTargetId = (int)MemberBulkUpdType.General;
                bulkUpdateDto.IsLinkedToDatabase = true;
                bulkUpdateDto.SetDirty();
                var result = DataSvc.Update(bulkUpdateDto);
                if (!result.IsError) continue;
                ExceptionSvc.HandleErrorResult(result);
                return false;
            }

            return true;
        }
    }
}
