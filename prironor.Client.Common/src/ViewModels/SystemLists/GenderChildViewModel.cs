/*
 * Edits one gender record through the common save sequence: duplicate check, update, clearing of
 * any older default, then the save notification.
 */
using AgileObjects.AgileMapper;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.Client.Common.ViewModels.SystemLists
{
    public class GenderChildViewModel : MtSystemListChildViewModel<GenderListDto>
    {
        public GenderChildViewModel(VmServicePkg svcPkg) : base(svcPkg)
        {
        }

        protected override IResult OnInitialize(object[] args)
        {
            var result = SetupLists();
            if (result.IsError)
            {
                return result;
            }


            // The handler is subscribed only after SetupLists succeeds, because an error result
            // returns before this line.
            OnRecordToEditChanged += (b, e) => RecordToEditChanged();

            return new Ok();
        }

        public override bool SaveChanges()
        {
            // When saving is not allowed, nothing is checked or written.
            if (!IsSaveAllowed)
            {
                return false;
            }

            var isValid = CheckForDuplicate(true);

            if (!isValid)
            {
                return false;
            }

            var result = DataSvc.Update(RecordToEdit);

            // Clearing the old default depends on this record having saved first. A failure in
            // either step ends in ExceptionSvc and a false return.
            if (!result.IsError)
            {
                result = FindAndRemoveOldDefault();
            }

            if (result.IsError)
            {
                ExceptionSvc.HandleErrorResult(result);
                return false;
            }

            NotifySaveComplete();

            IsEditMode = false;

            return true;
        }
    }
}
