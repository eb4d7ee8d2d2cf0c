/*
 * Loads every address-format record into the parent list at initialization and selects the first.
 * A data-access exception comes back as a DbError result instead of being thrown.
 */
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using System;
using System.Linq;

namespace prironor.Client.Common.ViewModels.SystemLists
{
   public class AddressFormatParentViewModel : MtSystemListParentViewModel<AddressFormatDto>
   {
      public AddressFormatParentViewModel(VmServicePkg svcPkg) : base(svcPkg)
      {
      }

      protected override IResult OnInitialize(object[] args)
      {
         try
         {
            RecordList = DataSvc.GetCollection<AddressFormatDto>();
         }
         catch (Exception ex)
         {
            return new DbError(ex);
         }

         // An empty list leaves no selection.
         SelectedRecord = RecordList?.FirstOrDefault();
         return new Ok();
      }

      /// <summary>
      /// Empty override: a completed child save triggers no extra work here.
      /// </summary>
      public override void SaveCompleted() { }
   }
}
