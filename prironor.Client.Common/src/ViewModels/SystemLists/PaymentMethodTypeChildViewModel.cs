/*
 * Edits one payment method type. Initialization loads the dropdown lists and routes record changes
 * to RecordToEditChanged. A save checks permission and duplicates, updates the record, then
 * removes the old default before reporting completion.
 */
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;


namespace prironor.Client.Common.ViewModels.SystemLists
{
    public class PaymentMethodTypeChildViewModel : MtSystemListChildViewModel<PaymentMethodTypeListDto>
    {
        public PaymentMethodTypeChildViewModel(VmServicePkg svcPkg) : base(svcPkg)
        {
        }


        protected override IResult OnInitialize(object[] args)
        {
            var result = SetupLists();
            if (result.IsError)
            {
                return result;
            }

            OnRecordToEditChanged += (o, e) => RecordToEditChanged();

            return new Ok();
        }

        public override bool SaveChanges()
        {
            if (!IsSaveAllowed)
            {
                return false;
            }

            // A failed duplicate check stops the save before anything is written.
            if (!CheckForDuplicate(true))
            {
                return false;
            }

            var result = DataSvc.Update(RecordToEdit);

            // The old default is cleared only after a successful update. An error from either step
            // goes to the exception service, and the save returns false with edit mode unchanged.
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
