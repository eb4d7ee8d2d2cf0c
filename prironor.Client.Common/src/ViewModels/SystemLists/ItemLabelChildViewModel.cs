/*
 * Edits one item label record in a system list screen. Setup prepares the base lists and reacts to
 * record changes, and a save passes guard checks, writes the record through DataSvc and then
 * leaves edit mode.
 */
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.Client.Common.ViewModels.SystemLists
{
    public class ItemLabelChildViewModel : MtSystemListChildViewModel<ItemLabelListDto>
    {
        #region Lifecycle
        public ItemLabelChildViewModel(VmServicePkg svcPkg) : base(svcPkg)
        { }
        protected override IResult OnInitialize(object[] args)
        {
            var r = SetupLists();
            // If list setup fails, the method returns before subscribing, so no record-change
            // handler is attached.
            if (r.IsError) return r;

            OnRecordToEditChanged += (b, e) => RecordToEditChanged();

            return new Ok();
        }

        #endregion
        #region Save
        public override bool SaveChanges()
        {
            if (IsSaveAllowed == false) return false;
            // A false from either check ends the save before anything is written.
            if (CheckForDuplicate(true) == false) return false;

            var r = DataSvc.Update(RecordToEdit);
            if (r.IsError)
            {
                ExceptionSvc.HandleErrorResult(r);
                return false;
            }

            NotifySaveComplete();

            IsEditMode = false;

            return true;
        }
        #endregion
    }
}
