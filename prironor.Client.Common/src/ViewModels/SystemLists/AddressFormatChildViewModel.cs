/*
 * Edits one address-format record for the system list screen. Initialization builds the lists and
 * hooks record-to-edit changes. Saving checks permission and duplicates, writes the record, then
 * clears a superseded default before reporting completion.
 */
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.Client.Common.ViewModels.SystemLists
{
   public class AddressFormatChildViewModel : MtSystemListChildViewModel<AddressFormatDto>
   {
      public AddressFormatChildViewModel(VmServicePkg svcPkg) : base(svcPkg)
      {
      }

      protected override IResult OnInitialize(object[] args)
      {
         var setupListResult = SetupLists();
         // A list setup error is returned before the handler is attached, so a failed
         // initialization leaves no subscription.
         if (setupListResult.IsError) return setupListResult;

         OnRecordToEditChanged += (b, e) => { RecordToEditChanged(); };
         return new Ok();
      }

      public override bool SaveChanges()
      {
         if (!IsSaveAllowed) return false;
         if (!CheckForDuplicate(true)) return false;

         var result = DataSvc.Update(RecordToEdit);

         if (!result.IsError)
         {
            // Runs only after a successful update. Either error reaches the same handler below,
            // and the method returns false without leaving edit mode.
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
