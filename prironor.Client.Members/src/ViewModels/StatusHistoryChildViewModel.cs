/*
 * Edits a single member status history record. On initialization it loads the status code list and
 * subscribes to record changes. When the record changes, the selection is cleared, new records get
 * the current user, the current time and the member id, the matching status is selected, and the
 * record is marked clean. Choosing a status copies its id and name onto the record. SaveChanges
 * stamps the audit fields, sends the update through the data service, leaves edit mode and
 * announces completion.
 */
using prironor.Client.Members.Services;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Members;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Interfaces.Exceptions;
using System;
using System.ComponentModel;

namespace prironor.Client.Members.ViewModels
{
    public class StatusHistoryChildViewModel : MtListMaintChildViewModel<MemberStatusHistoryDto>
    {

        /// <summary>
        /// Cast directly in the constructor, so a container of another type throws
        /// InvalidCastException there. Supplies the MemberId given to new records.
        /// </summary>
        private readonly MemberDataContainer _memberData;

        #region Properties
        public StatusHistoryChildViewModel(VmServicePkg svcPkg, IWorkspaceDataContainer memberData) : base(svcPkg)
        {
            _memberData = (MemberDataContainer)memberData;
        }

        private BindingList<StatusCodeListDto> _statusCodeList;
        public BindingList<StatusCodeListDto> StatusCodeList
        {
            get => _statusCodeList;
            set => SetValue(ref _statusCodeList, value);
        }


        private StatusCodeListDto _selectedStatus;
        public StatusCodeListDto SelectedStatus
        {
            get => _selectedStatus;
            set
            {
                // When SetValue reports no change, the record is left as it is.
                if (!SetValue(ref _selectedStatus, value)) return;
                // A null selection, or no record to edit, leaves the record's StatusId and
                // StatusName unchanged.
                if (value == null || RecordToEdit == null) { return; }
                RecordToEdit.StatusId = SelectedStatus.StatusId;
                RecordToEdit.StatusName = SelectedStatus.StatusName;
            }
        }
        #endregion

        #region Methods

        protected override IResult OnInitialize(object[] args)
        {
            // If loading the list fails, the error is returned before the record-change handler is
            // attached.
            var rs = SetupLists();
            if (rs.IsError)
            {
                return rs;
            }
            OnRecordToEditChanged += (e, p) => RecordToEditChanged();
            return new prironor.Shared.Results.Ok();
        }
        

        public override bool SaveChanges()
        {
            if (!IsSaveAllowed) { return false; }
            // Overwritten on every save, so the stored record always names the user and time of
            // the latest save.
            RecordToEdit.UpdatedById = DataSvc.CurrentUserId;
            RecordToEdit.UpdatedByName = DataSvc.CurrentUserName;
            RecordToEdit.UpdatedDateTime = DateTime.Now;
            var rs = DataSvc.Update(RecordToEdit);
            // On failure the error goes to ExceptionSvc, edit mode stays on and no save-complete
            // notice is sent.
            if (rs.IsError)
            {
                ExceptionSvc.HandleErrorResult(rs);
                return false;
            }
            IsEditMode = false;
            NotifySaveComplete();
            return true;
        }

        protected override IResult SetupLists()
        {
            try
            {
                StatusCodeList = DataSvc.GetCollection<StatusCodeListDto>();
                return new prironor.Shared.Results.Ok();
            }
            catch (Exception e)
            {
                // Load exceptions come back as a DbError result instead of propagating.
                return new prironor.Shared.Results.DbError(e);
            }
        }

        protected override void SetListSelections()
        {
            // Assigned through the SelectedStatus setter, which also writes the status id and name
            // back onto RecordToEdit.
            SelectedStatus = DropDownSvc.GetSystemListRecordOrDefault(RecordToEdit.StatusId, StatusCodeList);
        }

        protected override void Reset()
        {
            SelectedStatus = null;
        }

        private void RecordToEditChanged()
        {
            // Clearing first means the previous record's status cannot carry over to the new one.
            Reset();
            if (RecordToEdit == null) { return; }
            // Defaults go only to records not yet linked to the database; loaded records keep
            // their stored values.
            if (!RecordToEdit.IsLinkedToDatabase)
            {
                RecordToEdit.UpdatedDateTime = DateTime.Now;
                RecordToEdit.UpdatedById = DataSvc.CurrentUserId;
                RecordToEdit.UpdatedByName = DataSvc.CurrentUserName;
                RecordToEdit.MemberId = _memberData.GeneralData.MemberId;
            }
            SetListSelections();
            // Runs after the defaults and the status copy, so those changes do not leave the
            // record marked as changed.
            RecordToEdit.SetClean();
        }

        #endregion
    }
}
