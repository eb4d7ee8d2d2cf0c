using AgileObjects.AgileMapper;
using AgileObjects.AgileMapper.Extensions;
using prironor.Client.Common.Base;
using prironor.Client.Common.Helpers;
using prironor.Client.Groups.Services;
using prironor.Enum;
using prironor.Shared.DTOs.Email;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Group;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace prironor.Client.Groups.ViewModels
{
    /// <summary>
    /// View model for group General tab
    /// </summary>
    public class GroupGeneralViewModel : WorkspaceRecordMainMaintViewModel
    {
        #region Private Fields

        private GroupDto _groupDto;
        private GroupDto _originalGroupDto;
        private bool _listSetupInProgress;
        private BindingList<GroupTypeListDto> _groupTypeList;
        private GroupTypeListDto _selectedGroupType;
        private BindingList<PhoneTypeListDto> _otherPhoneTypeList1;
        private PhoneTypeListDto _selectedOtherPhoneType1;
        private BindingList<PhoneTypeListDto> _otherPhoneTypeList2;
        private PhoneTypeListDto _selectedOtherPhoneType2;
        private CustomFieldDataDto _newCustomFieldRecord;

        #endregion

        #region Constructors

        /// <summary>
        /// Creates the view model for the given group data
        /// </summary>
        public GroupGeneralViewModel(VmServicePkg svcPkg, IWorkspaceDataContainer groupData) : base(svcPkg, WorkspaceTypeEnum.Groups)
        {
            GroupData = groupData as GroupDataContainer;
        }

        #endregion

        #region Public Properties

        private GroupDataContainer GroupData { get; }

        /// <summary>
        /// Saving is allowed only when every child control passes validation.
        /// </summary>
        public bool IsSaveAllowed => ParentControl.ValidateChildren();

        /// <summary>
        /// List of group types for the Group Type combo box
        /// </summary>
        public BindingList<GroupTypeListDto> GroupTypeList
        {
            get => _groupTypeList;
            set => SetValue(ref _groupTypeList, value);
        }

        /// <summary>
        /// The currently selected Group Type; a user change is written to the group record.
        /// </summary>
        public GroupTypeListDto SelectedGroupType
        {
            get => _selectedGroupType;
            set
            {
                if (!SetValue(ref _selectedGroupType, value))
                    return;

                if (!_listSetupInProgress && value != null)
                    _groupDto.GroupTypeId = value.GroupTypeId;
            }
        }

        /// <summary>
        /// List of phone types for the first Other Phone Type combo box
        /// </summary>
        public BindingList<PhoneTypeListDto> OtherPhoneTypeList1
        {
            get => _otherPhoneTypeList1;
            set => SetValue(ref _otherPhoneTypeList1, value);
        }

        public PhoneTypeListDto SelectedOtherPhoneType1
        {
            get => _selectedOtherPhoneType1;
            set
            {
                if (!SetValue(ref _selectedOtherPhoneType1, value))
                    return;

                if (!_listSetupInProgress && value != null)
                    _groupDto.OtherPhoneTypeId1 = value.PhoneTypeId;
            }
        }

        /// <summary>
        /// List of phone types for the second Other Phone Type combo box
        /// </summary>
        public BindingList<PhoneTypeListDto> OtherPhoneTypeList2
        {
            get => _otherPhoneTypeList2;
            set => SetValue(ref _otherPhoneTypeList2, value);
        }

        public PhoneTypeListDto SelectedOtherPhoneType2
        {
            get => _selectedOtherPhoneType2;
            set
            {
                if (!SetValue(ref _selectedOtherPhoneType2, value))
                    return;

                if (!_listSetupInProgress && value != null)
                    _groupDto.OtherPhoneTypeId2 = value.PhoneTypeId;
            }
        }

        #endregion

        #region Methods

        protected override IResult OnInitialize(object[] args)
        {
            SetWorkspaceRecordData(GroupData.ViewData.RecordToEdit, GroupData.ViewData.RecordList);
            return LoadData();
        }

        /// <summary>
        /// Gathers group data and saves it to the database
        /// </summary>
        public bool SaveChanges()
        {
            if (!IsSaveAllowed)
                return false;

            _groupDto.UpdatedById = DataSvc.CurrentUserId;
            _groupDto.UpdatedByName = DataSvc.CurrentUserName;
            _groupDto.UpdatedDate = DateTime.Now;

            var result = DataSvc.Update(_groupDto);
            if (result.IsError)
            {
                ExceptionSvc.HandleErrorResult(result);
                return false;
            }

            // The default custom field record needs the group id, which is known only after the
            // group update above.
            if (_newCustomFieldRecord != null)
            {
                _newCustomFieldRecord.RecordId = _groupDto.GroupId;
                result = DataSvc.Update(_newCustomFieldRecord);
                if (result.IsError)
                {
                    ExceptionSvc.HandleErrorResult(new DbError("Unable to save default custom field record. " + result.Message, result.Ex));
                    return false;
                }
                _newCustomFieldRecord = null;
            }

            // A new record's workspace entry takes the new group id, so later loads use the saved
            // record.
            if (WorkspaceRecord.RecordId == 0)
            {
                WorkspaceRecord.RecordId = _groupDto.GroupId;
                RecordId = _groupDto.GroupId;
            }

            _originalGroupDto = _groupDto.DeepClone();
            return true;
        }

        /// <summary>
        /// Resets the view to the values before any changes the user made
        /// </summary>
        public void CancelChanges()
        {
            // Mapping over the current DTO keeps existing bindings; list selections are then reset
            // to match the restored types.
            _originalGroupDto.Map().Over(_groupDto);
            SetListSelections();
            _groupDto.SetClean();
        }

        /// <summary>
        /// Passes back the email address to pre-load in a new email compose form.
        /// </summary>
        public IEnumerable<EmailRecipientDto> GetEmailAddressList()
        {
            var name = string.IsNullOrWhiteSpace(_groupDto.ContactName) ? _groupDto.GroupName : _groupDto.ContactName;

            var email = new EmailRecipientDto()
            {
                RecordId = _groupDto.GroupId,
                ToAddress = _groupDto.EmailAddress,
                ToName = name
            };

            return new List<EmailRecipientDto>() { email };
        }

        /// <summary>
        /// Adds a group type typed into the drop-down and selects it.
        /// </summary>
        public void AddGroupType(string value)
        {
            GroupTypeListDto newRecord = null;
            if (DropDownSvc.ProcessNewItemEntered(DropDownNewItemTypeEnum.MemberGroupType, GroupTypeList, ref newRecord, value))
            {
                if (newRecord != null)
                {
                    SelectedGroupType = newRecord;
                }
            }
        }

        public void GroupCustomDataSaved(DateTime updatedDate)
        {
            // Updating the audit fields would mark the group dirty, so the prior dirty state is
            // restored afterwards.
            var wasDirty = _groupDto.IsDirty;
            _groupDto.UpdatedDate = updatedDate;
            _groupDto.UpdatedById = DataSvc.CurrentUserId;
            _groupDto.UpdatedByName = DataSvc.CurrentUserName;
            _groupDto.IsDirty = wasDirty;
        }

        private IResult LoadData()
        {
            if (RecordId == 0)
            {
                _groupDto = new GroupDto
                {
                    GroupTypeId = GroupData.DefaultData.GroupTypeId,
                    IsAutoRelate = GroupData.DefaultData.IsAutoRelate,
                    IsDefault = GroupData.DefaultData.IsDefault,
                    IsIncludeInMailings = GroupData.DefaultData.IsIncludeInMailings,
                    OtherPhoneTypeId1 = GroupData.DefaultData.OtherPhoneTypeId1,
                    OtherPhoneTypeId2 = GroupData.DefaultData.OtherPhoneTypeId2,
                    YearlyDues = GroupData.DefaultData.YearlyDues
                };
                _groupDto.SetClean();
                _newCustomFieldRecord = CustomFieldMaintHelper.GetDefaultCustomFieldDto(WorkspaceType, GroupData.CustomFieldDefaultsList);
            }
            else
            {
                try
                {
                    _groupDto = DataSvc.Get<GroupDto>(RecordId);
                    _newCustomFieldRecord = null;
                }
                catch (Exception e)
                {
                    return new DbError(e);
                }
            }

            var result = SetupLists();
            if (result.IsError)
                return result;

            // The snapshot for CancelChanges is taken after list setup so it includes the loaded
            // types.
            _originalGroupDto = _groupDto.DeepClone();
            GroupData.SetGroupGeneralData(_groupDto);
            return new Ok();
        }

        private IResult SetupLists()
        {
            _listSetupInProgress = true;

            try
            {
                GroupTypeList = DataSvc.GetCollection<GroupTypeListDto>();
                OtherPhoneTypeList1 = DataSvc.GetCollection<PhoneTypeListDto>();
                // The second list is a separate copy so the two combo boxes do not share one list.
                OtherPhoneTypeList2 = OtherPhoneTypeList1.DeepClone();
            }
            catch (Exception e)
            {
                return new DbError(e);
            }

            _listSetupInProgress = false;
            SetListSelections();

            return new Ok();
        }

        private void SetListSelections()
        {
            SelectedGroupType = DropDownSvc.GetSystemListRecordOrDefault(_groupDto.GroupTypeId, GroupTypeList);
            SelectedOtherPhoneType1 = DropDownSvc.GetPhoneTypeRecordOrDefault(_groupDto.OtherPhoneTypeId1, OtherPhoneTypeList1, PhoneTypeEnum.Other);
            SelectedOtherPhoneType2 = DropDownSvc.GetPhoneTypeRecordOrDefault(_groupDto.OtherPhoneTypeId2, OtherPhoneTypeList2, PhoneTypeEnum.Other);
        }

        #endregion
    }
}
