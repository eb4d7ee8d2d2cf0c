using prironor.Client.Members.Services;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using System;
using System.ComponentModel;
using System.Linq;

namespace prironor.Client.Members.ViewModels
{
    /// <summary>
    /// View model for the member's demographics: status and its dates, occupation, reference,
    /// gender and photo. The values live on the member record in the data container; the lists
    /// here only choose them.
    /// </summary>
    public class MemberStatusViewModel : MtViewModelBase
    {
        #region Private Fields

        private readonly ViewDataPhotoMaintDto _photoViewData;
        private BindingList<StatusCodeListDto> _statusCodeList;
        private StatusCodeListDto _selectedStatus;
        private BindingList<OccupationListDto> _occupationList;
        private OccupationListDto _selectedOccupation;
        private BindingList<ReferenceListDto> _referenceList;
        private ReferenceListDto _selectedReference;
        private BindingList<GenderListDto> _genderList;
        private GenderListDto _selectedGender;
        private bool _isPhotoChanged;

        #endregion

        #region Constructors

        public MemberStatusViewModel(VmServicePkg svcPkg, MemberDataContainer memberData, ViewDataPhotoMaintDto photoViewData) : base(svcPkg)
        {
            MemberData = memberData;
            _photoViewData = photoViewData;
        }

        #endregion

        #region Public Properties

        private MemberDataContainer MemberData { get; }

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
                // A null selection leaves the member's status as it is.
                if (!SetValue(ref _selectedStatus, value) || value == null) return;
                MemberData.GeneralData.StatusId = value.StatusId;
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
                if (!SetValue(ref _selectedOccupation, value) || value == null) return;
                MemberData.GeneralData.OccupationId = value.OccupationId;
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
                if (!SetValue(ref _selectedReference, value) || value == null) return;
                MemberData.GeneralData.ReferenceId = value.ReferenceId;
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
                if (!SetValue(ref _selectedGender, value) || value == null) return;
                MemberData.GeneralData.GenderId = value.GenderId;
            }
        }

        /// <summary>
        /// The member's start date, edited through the view model so the control's value reaches
        /// the record on every change.
        /// </summary>
        public DateTime? StartDateEdit
        {
            get => MemberData.GeneralData.StartDate;
            set
            {
                if (MemberData.GeneralData.StartDate == value) return;
                MemberData.GeneralData.StartDate = value;
                RaisePropertyChanged();
            }
        }

        #endregion

        #region Public Methods

        protected override IResult OnInitialize(object[] args)
        {
            try
            {
                StatusCodeList = DataSvc.GetCollection<StatusCodeListDto>();
                OccupationList = DataSvc.GetCollection<OccupationListDto>();
                ReferenceList = DataSvc.GetCollection<ReferenceListDto>();
                GenderList = DataSvc.GetCollection<GenderListDto>();
            }
            catch (Exception ex)
            {
                return new DbError(ex);
            }

            // Selecting the record's own values writes the same ids back, so the record is marked
            // clean again unless it already had changes.
            var wasDirty = MemberData.GeneralData.IsDirty;
            SetListSelections();
            MemberData.GeneralData.IsDirty = wasDirty;

            return new Ok();
        }

        /// <summary>
        /// Saves a photo chosen or removed while the photo is kept in the database; a photo kept as
        /// a file travels with the member record, which the General tab saves.
        /// </summary>
        public bool SaveChanges(int memberId)
        {
            if (!_isPhotoChanged || _photoViewData.StorageType != FilePhotoStorageType.Database || _photoViewData.PhotoDto == null)
            {
                return true;
            }

            try
            {
                _photoViewData.PhotoDto.RecordId = memberId;
                var isDeleted = _photoViewData.PhotoDto.IsDeleted;

                // A removed photo is deleted as it is (IsDeleted alone does not mark it changed).
                var result = isDeleted ? DataSvc.Delete(_photoViewData.PhotoDto) : DataSvc.Update(_photoViewData.PhotoDto);
                if (result.IsError)
                {
                    ExceptionSvc.HandleErrorResult(result);
                    return false;
                }

                // The record's photo id follows the saved blob in memory only; it is marked clean
                // so it is not written back by this save.
                var wasDirty = MemberData.GeneralData.IsDirty;
                MemberData.GeneralData.MemberPhotoId = isDeleted ? null : _photoViewData.PhotoDto.Id;
                MemberData.GeneralData.IsDirty = wasDirty;
                if (isDeleted)
                {
                    _photoViewData.PhotoDto = null;
                }
            }
            catch (Exception ex)
            {
                ExceptionSvc.HandleException(ex);
                return false;
            }

            _isPhotoChanged = false;
            return true;
        }

        /// <summary>
        /// The General tab restores the member record; only the selections follow it here.
        /// </summary>
        public void CancelChanges()
        {
            _isPhotoChanged = false;
            var wasDirty = MemberData.GeneralData.IsDirty;
            SetListSelections();
            MemberData.GeneralData.IsDirty = wasDirty;
            RaisePropertyChanged(nameof(StartDateEdit));
        }

        /// <summary>
        /// A posting saved for this member may have changed its status and dates in the database;
        /// they are shown here without marking the record changed. Other members are ignored.
        /// </summary>
        public void SetPostingStatusUpdates(int memberId, int? statusId, DateTime? startDate, DateTime? endDate)
        {
            if (MemberData?.GeneralData == null || MemberData.GeneralData.MemberId != memberId) return;

            var wasDirty = MemberData.GeneralData.IsDirty;
            if (statusId.HasValue)
            {
                SelectedStatus = DropDownSvc.GetSystemListRecordOrDefault(statusId.Value, StatusCodeList);
            }

            if (startDate.HasValue)
            {
                StartDateEdit = startDate;
            }

            if (endDate.HasValue)
            {
                MemberData.GeneralData.EndDate = endDate;
            }

            MemberData.GeneralData.IsDirty = wasDirty;
        }

        public void OpenStatusHistory()
        {
            var viewData = new ViewDataTDto<IWorkspaceDataContainer>(MemberData);
            ViewSvc.OpenDialogWithParm(ExportKeys.EditStatusHistory, viewData, ParentForm);
        }

        public void AddStatus(string value)
        {
            StatusCodeListDto newRecord = null;
            if (DropDownSvc.ProcessNewItemEntered(DropDownNewItemTypeEnum.Status, StatusCodeList, ref newRecord, value) && newRecord != null)
            {
                SelectedStatus = newRecord;
            }
        }

        public void AddOccupation(string value)
        {
            OccupationListDto newRecord = null;
            if (DropDownSvc.ProcessNewItemEntered(DropDownNewItemTypeEnum.Occupation, OccupationList, ref newRecord, value) && newRecord != null)
            {
                SelectedOccupation = newRecord;
            }
        }

        public void AddReference(string value)
        {
            ReferenceListDto newRecord = null;
            if (DropDownSvc.ProcessNewItemEntered(DropDownNewItemTypeEnum.Reference, ReferenceList, ref newRecord, value) && newRecord != null)
            {
                SelectedReference = newRecord;
            }
        }

        /// <summary>
        /// A file-kept photo is stored on the member record as its path; a database-kept photo is
        /// saved separately by SaveChanges.
        /// </summary>
        public void PhotoChanged(PhotoEventArgs e)
        {
            switch (_photoViewData.StorageType)
            {
                case FilePhotoStorageType.File:
                    MemberData.GeneralData.Photo = e.PhotoString;
                    break;
                case FilePhotoStorageType.Database:
                    MemberData.GeneralData.Photo = null;
                    if (e.PhotoDto != null)
                    {
                        _photoViewData.PhotoDto = e.PhotoDto;
                    }
                    break;
            }

            _isPhotoChanged = true;
            MemberData.GeneralData.IsDirty = true;
        }

        #endregion

        #region Private Methods

        private void SetListSelections()
        {
            var member = MemberData.GeneralData;
            SelectedStatus = DropDownSvc.GetSystemListRecordOrDefault(member.StatusId, StatusCodeList);
            SelectedOccupation = DropDownSvc.GetSystemListRecordOrDefault(member.OccupationId, OccupationList);
            SelectedReference = DropDownSvc.GetSystemListRecordOrDefault(member.ReferenceId, ReferenceList);
            SelectedGender = DropDownSvc.GetSystemListRecordOrDefault(member.GenderId, GenderList);
        }

        #endregion
    }
}
