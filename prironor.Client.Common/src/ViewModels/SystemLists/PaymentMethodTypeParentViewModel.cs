/*
 * Lists all payment method types, selects the first one, builds unlinked copies of the selected
 * type, and merges the selected types through the merge service.
 */
using AgileObjects.AgileMapper;
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Notifications;
using prironor.Shared.Results;
using System;
using System.Linq;


namespace prironor.Client.Common.ViewModels.SystemLists
{
    public class PaymentMethodTypeParentViewModel : MtSystemListParentViewModel<PaymentMethodTypeListDto>
    {
        private readonly IMergeService _mergeSvc;


        public PaymentMethodTypeParentViewModel(VmServicePkg svcPkg, IMergeService mergeSvc) : base(svcPkg)
        {
            _mergeSvc = mergeSvc;
        }

        protected override IResult OnInitialize(object[] args)
        {
            try
            {
                RecordList = DataSvc.GetCollection<PaymentMethodTypeListDto>();
            }
            catch (Exception ex)
            {
                // A load exception is returned as a DbError result.
                return new DbError(ex);
            }

            // Null when the list is null or empty.
            SelectedRecord = RecordList?.FirstOrDefault();
            return new Ok();
        }

        protected override PaymentMethodTypeListDto GetRecordCopy()
        {
            if (SelectedRecord == null)
            {
                return null;
            }

            // The deep clone leaves the selected record unchanged. The copy gets id 0, is never
            // the default, and has no abbreviation, so "Cash" abbreviated "CA" becomes "*Cash"
            // with an empty abbreviation.
            var dto = Mapper.DeepClone(SelectedRecord);
            dto.PaymentMethodId = 0;
            dto.IsDefault = false;
            dto.IsLinkedToDatabase = false;
            dto.PaymentMethodName = "*" + dto.PaymentMethodName;
            dto.PaymentMethodAbbr = string.Empty;

            return dto;
        }

        public override void MergeRecords()
        {
            // Both the selected records and the whole list go to the merge service, along with the
            // list kind.
            var result = _mergeSvc.MergeRecords(SelectedRecords, RecordList, SystemListEnum.PaymentMethodTypeList);

            // A cancelled merge returns with no message, and an error goes to the exception
            // service. Only success sends the "Merge Completed" notification.
            if (result.IsCancel)
            {
                return;
            }

            if (result.IsError)
            {
                ExceptionSvc.HandleErrorResult(result);
                return;
            }

            Messenger.Default.Send(new NotificationOkMessage("Merge Completed"));
        }

        public override void SaveCompleted()
        {
        }
    }
}
