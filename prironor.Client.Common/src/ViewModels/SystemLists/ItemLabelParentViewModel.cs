/*
 * Loads every item label record into RecordList at startup and selects the first one. A
 * data-access exception becomes a DbError result instead of propagating.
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
    public class ItemLabelParentViewModel : MtSystemListParentViewModel<ItemLabelListDto>
    {
        #region Lifecycle
        public ItemLabelParentViewModel(VmServicePkg svcPkg) : base(svcPkg)
        { }
        protected override IResult OnInitialize(object[] args)
        {
            try
            {
                RecordList = DataSvc.GetCollection<ItemLabelListDto>();
            }
            catch (Exception e)
            {
                return new DbError(e);
            }

            // An empty or null list leaves SelectedRecord null.
            SelectedRecord = RecordList?.FirstOrDefault();

            return new Ok();
        }

        #endregion
        /// <summary>
        /// Does nothing when a child save completes.
        /// </summary>
        public override void SaveCompleted()
        {
        }
    }
}
