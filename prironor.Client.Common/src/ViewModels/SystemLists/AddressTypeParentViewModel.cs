/*
 * Lists the address types and selects the first. Beyond the base list it adds two operations. A
 * copy of the selected type becomes a new unsaved record. A merge of the selected records is
 * handed to the injected merge service, and its outcome is reported as a notification or an error.
 */
using System;
using System.Linq;
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Notifications;
using prironor.Shared.Results;
using AgileObjects.AgileMapper;

namespace prironor.Client.Common.ViewModels.SystemLists
{
   public class AddressTypeParentViewModel : MtSystemListParentViewModel<AddressTypeListDto>
   {
      #region Member Variables

      private readonly IMergeService _mergeSvc;

      #endregion

      public AddressTypeParentViewModel(VmServicePkg svcPkg, IMergeService mergeSvc) : base(svcPkg)
      {
         _mergeSvc = mergeSvc;
      }

      #region Initialization
      protected override IResult OnInitialize(object[] args)
      {
         try
         {
            RecordList = DataSvc.GetCollection<AddressTypeListDto>();
         }
         catch (Exception ex)
         {
            return new DbError(ex);
         }

         SelectedRecord = RecordList?.FirstOrDefault();
         return new Ok();
      }

      #endregion

      protected override AddressTypeListDto GetRecordCopy()
      {
         // With no selection there is nothing to copy, so callers get null.
         if (SelectedRecord == null) return null;

         // A deep clone, so changing the copy leaves the selected record's nested data untouched.
         var copy = Mapper.DeepClone(SelectedRecord);
         // A zero id and a cleared link flag mark the copy as new. It is never the default, and
         // the star prefix keeps its name apart from the source, so "Home" becomes "*Home".
         copy.AddressTypeId = 0;
         copy.IsDefault = false;
         copy.IsLinkedToDatabase = false;
         copy.AddressTypeName = "*" + copy.AddressTypeName;

         return copy;
      }

      public override void MergeRecords()
      {
         var result = _mergeSvc.MergeRecords(SelectedRecords, RecordList, SystemListEnum.AddressType);

         // A cancelled merge is silent: neither an error nor a success message is shown.
         if (result.IsCancel) return;

         if (result.IsError)
         {
            ExceptionSvc.HandleErrorResult(result);
         }
         else
         {
            Messenger.Default.Send(new NotificationOkMessage("Merge Completed"));
         }
      }

      public override void SaveCompleted() {}
   }
}
