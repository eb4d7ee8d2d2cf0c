/*
 * Edits a single preloaded member ID record. Initialization prepares lists and hooks record
 * changes. Saving checks permission and duplicates, writes through DataSvc, notifies, and ends
 * edit mode.
 */
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Members;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Results;

namespace prironor.Client.Common.ViewModels.SystemLists
{
    public class MemberIdChildViewModel : MtSystemListChildViewModel<PreloadedMemberIdDto>
    {
        #region Lifecycle
        public MemberIdChildViewModel(VmServicePkg svcPkg) : base(svcPkg)
        { }
        protected override IResult OnInitialize(object[] args)
        {
            var r = SetupLists();
            // A setup error is returned before the change handler is attached.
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

            // An update error is reported through ExceptionSvc. The method then returns false and
            // stays in edit mode.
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
