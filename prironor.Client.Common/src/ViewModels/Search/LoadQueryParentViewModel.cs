/*
 * Parent list of saved queries for one workspace type. OnInitialize loads the list and picks the
 * starting selection. DeleteRecord removes the selected records after asking the user, and
 * SaveReady writes SelectedRecord.
 */
using System;
using System.Linq;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.DTOs.Queries;

namespace prironor.Client.Common.ViewModels.Search
{
    public class LoadQueryParentViewModel : MtListMaintParentViewModel<SavedQueryDto>
    {
        //========================================================
        // Private Fields
        //========================================================
        private readonly ViewDataLoadQueryDto _viewData;

        
        
        
        //========================================================
        // Constructor
        //========================================================
        public LoadQueryParentViewModel(VmServicePkg svcPkg, ViewDataLoadQueryDto viewData) : base(svcPkg)
        {
            _viewData = viewData;
        }


        
        
        //========================================================
        // Protected Methods
        //========================================================
        protected override IResult OnInitialize(object[] args)
        {
            try
            {
                // Any exception while loading becomes a DbError result.
                RecordList = DataSvc.GetCollection<SavedQueryDto>(_viewData.WorkspaceType);
            }
            catch (Exception e)
            {
                return new DbError(e);
            }

            if (RecordList.Any())
            {
                // The query passed in view data wins over the first row and is used without
                // checking that it is in the list. An empty list leaves the selection untouched.
                SelectedRecord = _viewData.SelectedQuery ?? RecordList.FirstOrDefault();
            }

            return new Ok();
        }



        //========================================================
        // Public Methods
        //========================================================
        public override void DeleteRecord()
        {
            if (SelectedRecords == null) return;

            // The number of selected records is passed to the confirmation prompt; when
            // InputSvc.DeleteRecord returns false nothing is deleted.
            if (!InputSvc.DeleteRecord(SelectedRecords.Count)) return;

            foreach (var item in SelectedRecords)
            {
                // Records never linked to the database are only removed from the list. A failed
                // delete stops the loop, so records handled before it stay removed while that
                // record and the rest remain.
                if (item.IsLinkedToDatabase)
                {
                    var result = DataSvc.Delete(item);
                    if (result.IsError)
                    {
                        ExceptionSvc.HandleErrorResult(result);
                        return;
                    }
                }

                RecordList.Remove(item);

                // The selection is cleared when the selected record is one of those removed.
                if (item == SelectedRecord) SelectedRecord = null;
            }
        }

        public override void SaveReady()
        {
            // Writes whatever is selected; errors are reported through ExceptionSvc and not
            // returned.
            var result = DataSvc.Update(SelectedRecord);
            if (result.IsError)
            {
                ExceptionSvc.HandleErrorResult(result);
            }
        }
    }
}
