/*
 * Holds the list of security groups for the list-maintenance screen and loads all groups at
 * initialization. Copying builds a new, unsaved group that remembers its source through
 * CopiedFromGroupId. Deleting is refused when any selected group is a system group.
 */
using System;
using AgileObjects.AgileMapper;
using Telerik.WinControls.Data;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Messages;
using prironor.Shared.Results;
using prironor.Mvvm.Messenging;
using prironor.Shared.Notifications;

namespace prironor.Client.Common.ViewModels.Frame
{
    public class SecurityGroupParentViewModel : MtListMaintParentViewModel<SecurityGroupDto>
    {
        public SecurityGroupParentViewModel(VmServicePkg svcPkg) : base(svcPkg)
        {
        }

        protected override IResult OnInitialize(object[] args)
        {
            try
            {
                RecordList = DataSvc.GetCollection<SecurityGroupDto>();
            }
            catch (Exception e)
            {
                return new DbError(e);
            }
            return new Ok();
        }
        protected override SecurityGroupDto GetRecordCopy()
        {
            if (SelectedRecord == null) return null;

            // Need to copy just selected record
            var copied = Mapper.DeepClone(SelectedRecord);
            // Id 0 and the unlinked flag make the clone a new record. For example, copying
            // "Managers" gives an editable, non-system "*Managers", and the child view copies the
            // source's rules for it.
            copied.SecurityGroupId = 0;
            copied.IsLinkedToDatabase = false;
            copied.UpdatedDate = DateTime.Now;
            copied.GroupName = "*" + copied.GroupName;
            copied.IsSystemGroup = false;
            copied.CopiedFromGroupId = SelectedRecord.SecurityGroupId;

            return copied;
        }
        public override void DeleteRecord()
        {
            // One system group in the selection cancels the whole delete, with a notice naming the
            // first one found.
            if (IsSystemGroup()) return;

            base.DeleteRecord();
        }
        /// <summary>
        /// Left empty, so nothing runs here after a group is saved.
        /// </summary>
        public override void SaveCompleted()
        {
        }

        private bool IsSystemGroup()
        {
            foreach (var record in SelectedRecords)
            {
                if (!record.IsSystemGroup) continue;

                Messenger.Default.Send(new NotificationOkMessage(record.GroupName + " is required and cannot be deleted."));
                return true;
            }
            return false;
        }
    }
}
