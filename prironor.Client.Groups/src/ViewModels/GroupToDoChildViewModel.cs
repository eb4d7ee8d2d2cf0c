using System;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Group;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.Client.Groups.ViewModels
{
    /// <summary>
    /// Child editor for one group to-do task; it stamps defaults on new records and tracks who
    /// completed the task.
    /// </summary>
    public class GroupToDoChildViewModel : MtListMaintChildViewModel<GroupToDoDto>
    {
        public GroupToDoChildViewModel(VmServicePkg svcPkg) : base(svcPkg)
        {
        }

        protected override IResult OnInitialize(params object[] args)
        {
            // Record To Edit changed (record may be set to new)
            OnRecordToEditChanged += (e, p) => RecordToEditChanged();

            return new Ok();
        }

        public override bool SaveChanges()
        {
            if (!IsSaveAllowed)
                return false;

            // Leaving edit mode before notifying lets the parent's save handler see the editor as
            // finished.
            IsEditMode = false;
            NotifySaveReady();
            return true;
        }

        /// <summary>
        /// Unhooks the completion handler from the outgoing record so an old record no longer
        /// writes completion fields.
        /// </summary>
        protected override void Reset()
        {
            if (RecordToEdit != null)
                RecordToEdit.OnCompletedStatusChanged -= RecordToEdit_OnCompletedStatusChanged;
        }

        private void RecordToEditChanged()
        {
            Reset();

            if (RecordToEdit == null)
                return;

            // A record counts as new only when it is not linked to the database and has no
            // assigned group id.
            if (!RecordToEdit.IsLinkedToDatabase && RecordToEdit.AssignedGroupId == 0)
            {
                RecordToEdit.UpdatedDate = DateTime.Now;
                RecordToEdit.CreatedDate = DateTime.Now;
                RecordToEdit.CreatedByUserId = DataSvc.CurrentUserId;
                RecordToEdit.CreatedByUserName = DataSvc.CurrentUserName;

                // New tasks default to being due one day from now, not complete, with zero
                // advance days.
                RecordToEdit.DueDate = DateTime.Now.AddDays(1);
                RecordToEdit.CompletedDate = null;
                RecordToEdit.CompletedByUserId = 0;
                RecordToEdit.IsComplete = false;
                RecordToEdit.AdvanceDays = 0;
                RecordToEdit.RecordType = ToDoTypeEnum.Group;
            }
            else
                RecordToEdit.UpdatedDate = DateTime.Now;

            RecordToEdit.SetClean();

            // The unsubscribe keeps the handler from being attached twice when the same record is
            // selected again.
            RecordToEdit.OnCompletedStatusChanged -= RecordToEdit_OnCompletedStatusChanged;
            RecordToEdit.OnCompletedStatusChanged += RecordToEdit_OnCompletedStatusChanged;
        }

        /// <summary>
        /// Keeps completion fields consistent with the flag: set, user and date are filled in;
        /// cleared, all three are reset.
        /// </summary>
        private void RecordToEdit_OnCompletedStatusChanged(object sender, bool isCompleted)
        {
            if (isCompleted)
            {
                RecordToEdit.CompletedByUserId = DataSvc.CurrentUserId;
                RecordToEdit.CompletedByUserName = DataSvc.CurrentUserName;
                // Only set the date if it has not been set, so the user may enter one.
                if (RecordToEdit.CompletedDate == null)
                    RecordToEdit.CompletedDate = DateTime.Now;
            }
            else
            {
                RecordToEdit.CompletedByUserId = 0;
                RecordToEdit.CompletedByUserName = null;
                RecordToEdit.CompletedDate = null;
            }
        }
    }
}
