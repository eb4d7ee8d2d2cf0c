/*
 * Edits one state record. SaveChanges checks IsSaveAllowed and duplicates, updates the record,
 * clears any older default and then notifies completion.
 */
using AgileObjects.AgileMapper;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.Client.Common.ViewModels.SystemLists
{
    public class StateChildViewModel : MtSystemListChildViewModel<StateListDto>
    {
        public StateChildViewModel(VmServicePkg svcPkg) : base(svcPkg)
        {
        }

        protected override IResult OnInitialize(object[] args)
        {
            var result = SetupLists();
            if (result.IsError)
            {
                return result;
            }


            // The handler is attached only when SetupLists reported no error.
            OnRecordToEditChanged += (b, e) => RecordToEditChanged();

            return new Ok();
        }

        public override bool SaveChanges()
        {
            if (!IsSaveAllowed)
            {
                return false;
            }

            var isValid = CheckForDuplicate(true);

            if (!isValid)
            {
                return false;
            }

            // The edited record is written before anything is changed on other records.
            var result = DataSvc.Update(RecordToEdit);

            if (!result.IsError)
            {
                // This runs only after a successful update. Its own error replaces the Ok result
                // and is handled below.
                result = FindAndRemoveOldDefault();
            }

            if (result.IsError)
            {
                ExceptionSvc.HandleErrorResult(result);
                return false;
            }

            NotifySaveComplete();

            // This is reached only on full success, so a failed save leaves edit mode unchanged.
            IsEditMode = false;

            return true;
        }
    }
}
