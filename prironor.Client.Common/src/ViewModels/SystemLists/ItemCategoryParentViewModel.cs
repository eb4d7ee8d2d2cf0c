/*
 * Loads all item categories for the list screen and selects the first one. It also builds copies
 * of the selected category for the copy action.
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
    public class ItemCategoryParentViewModel : MtSystemListParentViewModel<ItemCategoryListDto>
    {
        #region Constructors

        public ItemCategoryParentViewModel(VmServicePkg svcPkg) 
            : base(svcPkg)
        {

        }

        #endregion Constructors

        #region Methods

        protected override IResult OnInitialize(object[] args)
        {
            try
            {
                // A load exception becomes a DbError, and no selection is made.
                RecordList = DataSvc.GetCollection<ItemCategoryListDto>(-1);
            }
            catch (Exception ex)
            {
                return new DbError(ex);
            }

            // The first record is selected. An empty or null list leaves the selection null.
            SelectedRecord = RecordList?.FirstOrDefault();

            return new Ok();
        }

        protected override ItemCategoryListDto GetRecordCopy()
        {
            if (SelectedRecord == null)
            {
                return null;
            }

            // The deep clone gets ItemCategoryId 0 and IsLinkedToDatabase false. Its name gets a
            // leading asterisk, so Tools becomes *Tools. A null selection returns null instead.
            var newRecord = Mapper.DeepClone(SelectedRecord);
            newRecord.ItemCategoryId = 0;
            newRecord.IsLinkedToDatabase = false;
            newRecord.ItemCategoryName = "*" + newRecord.ItemCategoryName;

            return newRecord;
        }

        public override void SaveCompleted()
        {
            
        }
        #endregion Methods
    }
}
