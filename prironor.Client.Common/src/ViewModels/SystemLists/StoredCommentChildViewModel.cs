/*
 * Edits one stored comment record. It prepares lists and hooks record changes on initialization.
 * Saving checks permission and duplicates, writes through DataSvc, notifies listeners, and leaves
 * edit mode.
 */
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.Client.Common.ViewModels.SystemLists
{
    public class StoredCommentChildViewModel : MtSystemListChildViewModel<StoredCommentListDto>
    {
        #region Lifecycle
        public StoredCommentChildViewModel(VmServicePkg svcPkg) : base(svcPkg)
        { }
        protected override IResult OnInitialize(object[] args)
        {
            var r = SetupLists();
            // Returning here skips the change-handler subscription.
            if (r.IsError) return r;

            OnRecordToEditChanged += (b, e) => RecordToEditChanged();

            return new Ok();
        }

        #endregion
        #region Save
        public override bool SaveChanges()
        {
            if (IsSaveAllowed == false) return false;
            if (CheckForDuplicate(true) == false) return false;

            var r = DataSvc.Update(RecordToEdit);
            if (r.IsError)
            {
                ExceptionSvc.HandleErrorResult(r);
                return false;
            }

            // Reached only after a successful write, so listeners hear only of saved changes.
            NotifySaveComplete();

            IsEditMode = false;

            return true;
        }
        #endregion
    }
}
