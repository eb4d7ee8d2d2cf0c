/*
 * Loads the item list for the list screen, selects its first entry and supplies copies of the
 * selected item for the copy action.
 */
using System;
using System.Linq;
using AgileObjects.AgileMapper;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.Client.Common.ViewModels.SystemLists
{
    public class ItemParentViewModel : MtSystemListParentViewModel<ItemListDto>
    {
        #region Constructors

        public ItemParentViewModel(VmServicePkg svcPkg) 
            : base(svcPkg)
        {

        }

        #endregion Constructors

        #region Methods

        protected override IResult OnInitialize(object[] args)
        {
            try
            {
                // Exceptions while loading are returned as a DbError instead of propagating.
                RecordList = DataSvc.GetCollection<ItemListDto>(-1);
            }
            catch (Exception ex)
            {
                return new DbError(ex);
            }

            // An empty or null list leaves SelectedRecord null.
            SelectedRecord = RecordList?.FirstOrDefault();

            return new Ok();
        }

        protected override ItemListDto GetRecordCopy()
        {
            if (SelectedRecord == null)
            {
                return null;
            }

            // The deep copy is set up as a separate record: ItemId 0, IsLinkedToDatabase false,
            // and an asterisk before the name, e.g. Chair becomes *Chair. A null selection returns
            // null instead.
            var newRecord = Mapper.DeepClone(SelectedRecord);
            newRecord.ItemId = 0;
            newRecord.IsLinkedToDatabase = false;
            newRecord.ItemName = "*" + newRecord.ItemName;

            return newRecord;
        }

        public override void SaveCompleted()
        {
            
        }
        #endregion Methods
    }
}
