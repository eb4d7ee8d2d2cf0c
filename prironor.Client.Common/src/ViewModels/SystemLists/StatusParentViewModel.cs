/*
 * Parent list view model for status codes. It loads all StatusCodeListDto records and selects the
 * first, and it builds copies for duplication with identity and default flags dropped. It blocks
 * editing or deleting when any selected status is the reserved delete status and sends a
 * notification instead.
 */
using AgileObjects.AgileMapper;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Notifications;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using System;
using System.Linq;
using prironor.Mvvm.Messenging;

namespace prironor.Client.Common.ViewModels.SystemLists
{
    public class StatusParentViewModel : MtSystemListParentViewModel<StatusCodeListDto>
    {
        public StatusParentViewModel(VmServicePkg svcPkg) : base(svcPkg) { }

        protected override IResult OnInitialize(object[] args)
        {
            try { RecordList = DataSvc.GetCollection<StatusCodeListDto>(); }
            catch (Exception ex) { return new DbError(ex); }
            SelectedRecord = RecordList?.FirstOrDefault();
            return new Ok();
        }

        protected override StatusCodeListDto GetRecordCopy()
        {
            if (SelectedRecord == null) return null;

            // A deep clone, so edits to the copy do not reach SelectedRecord. For example,
            // "Active" becomes "*Active", with StatusId 0, IsDefault and IsLinkedToDatabase false,
            // and an empty display code.
            var recordCopy = Mapper.DeepClone(SelectedRecord);

            recordCopy.StatusId = 0;
            recordCopy.IsDefault = false;
            recordCopy.IsLinkedToDatabase = false;
            recordCopy.StatusName = "*" + recordCopy.StatusName;
            recordCopy.StatusDisplayCode = string.Empty;

            return recordCopy;
        }

        public override void EditRecord()
        {
            // One reserved record anywhere in the selection cancels the whole operation, and the
            // loop stops at the first one, so only one notification is sent.
            foreach (StatusCodeListDto dto in SelectedRecords)
                if (IsReservedStatus(dto)) return;

            base.EditRecord();
        }

        public override void DeleteRecord()
        {
            foreach (StatusCodeListDto dto in SelectedRecords)
                if (IsReservedStatus(dto)) return;

            base.DeleteRecord();
        }


        public override void SaveCompleted() { }

        #region Private Methods
        /// <summary>
        /// A null dto, or one whose IsDeleteStatus is not true, returns false without sending a
        /// message.
        /// </summary>
        static bool IsReservedStatus(StatusCodeListDto dto)
        {
            if (dto?.IsDeleteStatus == true)
            {
                Messenger.Default.Send(new NotificationReservedStatusMessage());
                return true;
            }
            return false;
        }

        #endregion
    }
}
