/*
 * Holds the association type list for the list screen and picks the starting selection. It also
 * builds copies for the copy action and merges the selected records through the injected merge
 * service. OnInitialize loads the list from the data service and returns any exception as a
 * DbError.
 */
using System;
using System.Linq;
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

namespace prironor.Client.Common.ViewModels.SystemLists
{
    public class AssociationTypeParentViewModel : MtSystemListParentViewModel<AssociationTypeListDto>
    {
        #region Fields

        private readonly IMergeService _mergeSvc;

        #endregion Fields

        #region Constructors

        public AssociationTypeParentViewModel(VmServicePkg svcPkg, IMergeService mergeSvc) 
            : base(svcPkg)
        {
            _mergeSvc = mergeSvc;
        }

        #endregion Constructors

        #region Methods

        protected override IResult OnInitialize(object[] args)
        {
            try
            {
                RecordList = DataSvc.GetCollection<AssociationTypeListDto>();
            }
            catch (Exception ex)
            {
                return new DbError(ex);
            }

            // The record flagged IsDefault is preferred, with the first record as the fallback.
            // The selection stays null when the list is empty or null.
            SelectedRecord = RecordList?.FirstOrDefault(r => r.IsDefault) ?? RecordList?.FirstOrDefault();

            return new Ok();
        }

        protected override AssociationTypeListDto GetRecordCopy()
        {
            if (SelectedRecord == null)
            {
                return null;
            }

            // The deep clone keeps the copy from sharing nested objects with the selected record.
            // Its id is reset to 0 and IsLinkedToDatabase to false. IsDefault is cleared so the
            // copy does not compete with the existing default, and a leading asterisk sets the
            // name apart, e.g. Spouse becomes *Spouse.
            var newRecord = Mapper.DeepClone(SelectedRecord);
            newRecord.AssociationTypeId = 0;
            newRecord.IsDefault = false;
            newRecord.IsLinkedToDatabase = false;
            newRecord.AssociationTypeName = "*" + newRecord.AssociationTypeName;

            return newRecord;
        }

        public override void MergeRecords()
        {
            var result = _mergeSvc.MergeRecords(SelectedRecords, RecordList, SystemListEnum.AssociationTypes);

            // A cancelled merge returns quietly. Only a successful merge posts the Merge Completed
            // notification.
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

        /// <summary>
        /// This override has no body, so nothing runs here when a save completes.
        /// </summary>
        public override void SaveCompleted()
        {
            
        }
        #endregion Methods
    }
}
