/*
 * Parent list view model for StatusAutoPostListDto records. Initialization loads the whole
 * collection and selects its first record, and SaveCompleted does nothing.
 */
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Picklists;
using System.Linq;
using prironor.Shared.Helpers;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using System;

namespace prironor.Client.Common.ViewModels.SystemLists
{
    public class StatusAutoPostParentViewModel : MtSystemListParentViewModel<StatusAutoPostListDto>
    {
        public StatusAutoPostParentViewModel(VmServicePkg svcPkg) : base(svcPkg) { }

        protected override IResult OnInitialize(object[] args)
        {
            // A data-access exception is returned as a DbError result instead of being thrown, and
            // in that case no record is selected.
            try { RecordList = DataSvc.GetCollection<StatusAutoPostListDto>(); }
            catch (Exception ex) { return new DbError(ex); }
            // The null-conditional leaves SelectedRecord null when the collection is null or
            // empty.
            SelectedRecord = RecordList?.FirstOrDefault();
            return new Ok();
        }

        public override void SaveCompleted() { }
    }
}
