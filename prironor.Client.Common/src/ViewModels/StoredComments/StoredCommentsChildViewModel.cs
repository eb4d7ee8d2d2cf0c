/*
 * Edit side of a parent/child list-maintenance pair for stored comments. Initialization subscribes
 * to the base's record-change event, so each newly chosen record resets the editor and starts
 * clean. Saving writes the record through the data service.
 */
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.Client.Common.ViewModels.StoredComments
{
    public class StoredCommentsChildViewModel : MtListMaintChildViewModel<StoredCommentListDto>
    {
        public StoredCommentsChildViewModel(VmServicePkg svcPkg) : base(svcPkg)
        {
        }

        protected override IResult OnInitialize(object[] args)
        {
            base.OnRecordToEditChanged += (b, e) => { RecordToEditChanged(); };
            return new Ok();
        }

        public override bool SaveChanges()
        {
            // Returns false without calling the data service when the base does not allow saving.
            if (!base.IsSaveAllowed) return false;

            var result = DataSvc.Update(RecordToEdit);
            if (result.IsError)
            {
                ExceptionSvc.HandleErrorResult(result);
                return false;
            }

            // Edit mode ends and completion is announced only after a successful update; on error
            // both are left unchanged.
            IsEditMode = false;

            this.NotifySaveComplete();
            return true;
        }

        private void RecordToEditChanged()
        {
            Reset();
            RecordToEdit?.SetClean();
        }
    }
}
