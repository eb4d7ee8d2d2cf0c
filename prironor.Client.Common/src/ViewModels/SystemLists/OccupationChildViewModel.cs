/*
 * Edits one occupation entry. OnInitialize runs SetupLists and subscribes to record changes only
 * if that succeeds. SaveChanges checks save permission and duplicates, updates the record, then
 * removes the old default, returning false at any failed step.
 */
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.Client.Common.ViewModels.SystemLists;

public class OccupationChildViewModel : MtSystemListChildViewModel<OccupationListDto>{

    public OccupationChildViewModel(VmServicePkg svcPkg) : base(svcPkg) { }

    protected override IResult OnInitialize(object[] args) {
        var result = SetupLists();
        if (result.IsError) return result;

        OnRecordToEditChanged += (_, _) => { RecordToEditChanged(); };

        return Ok.Result;
    }

    public override bool SaveChanges() {
        if (!IsSaveAllowed) return false;
        // Check for Duplicate
        if (!CheckForDuplicate(true)) return false;

        // The old default is cleared only after the update succeeds. A failure from either step is
        // reported through ExceptionSvc and leaves edit mode on.
        var result = DataSvc.Update(RecordToEdit);
        if(!result.IsError) result = FindAndRemoveOldDefault();

        if (result.IsError) {
            ExceptionSvc.HandleErrorResult(result);
            return false;
        }

        NotifySaveComplete();
        IsEditMode = false;
        return true;
    }
}
