/*
 * Lists the saved views for the current workspace type and supports copying one into a new unsaved
 * view. Initialization loads the views and selects the one currently in use, and each copy carries
 * its own cloned column list.
 */
using System;
using System.Linq;
using AgileObjects.AgileMapper;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.Client.Common.ViewModels.Workspace
{
    public class ViewListParentViewModel : MtListMaintParentViewModel<ViewDto>
    {
        private readonly ViewDataViewMaintDto _viewData;

        public ViewListParentViewModel(VmServicePkg svcPkg, ViewDataViewMaintDto viewData) : base(svcPkg)
        {
            _viewData = viewData;
        }

        protected override IResult OnInitialize(object[] args)
        {
            try
            {
                // A load failure is returned as a DbError instead of being thrown.
                RecordList = DataSvc.GetCollection<ViewDto>((int) _viewData.WorkspaceType);
            }
            catch (Exception e)
            {
                return new DbError(e);
            }

            if (RecordList.Any() && _viewData.CurrentViewId > 0)
            {
                // Stays null when no view has that id.
                SelectedRecord = RecordList.FirstOrDefault(p => p.ViewId == _viewData.CurrentViewId);
            }

            return new Ok();
        }

        protected override ViewDto GetRecordCopy()
        {
            if (SelectedRecord == null)
                return null;
            
            var newRecord = Mapper.DeepClone(SelectedRecord);
            newRecord.ViewId = 0;
            newRecord.IsLinkedToDatabase = false;
            newRecord.ViewName = "*" + newRecord.ViewName;
            newRecord.IsActive = true;
            newRecord.IsDefault = false;
            newRecord.IsSystem = false;
            
            // We need to create completely new columnList so that it is not pointing to the old column list of the original record.
            SelectedRecord.ColumnList = DataSvc.GetCollection<ViewColumnDataDto>(SelectedRecord.ViewId);
            newRecord.ColumnList = new System.ComponentModel.BindingList<ViewColumnDataDto>();
            if (SelectedRecord.ColumnList != null && SelectedRecord.ColumnList.Count>0)
            {
                foreach (var originalColumn in SelectedRecord.ColumnList)
                {
                    var newColumn = Mapper.DeepClone(originalColumn);
                    // Zeroed ids and a cleared link flag mark each column as new, like the copied
                    // view itself.
                    newColumn.ViewId = 0;
                    newColumn.ViewColumnId = 0;
                    newColumn.IsLinkedToDatabase = false;
                    newRecord.ColumnList.Add(newColumn);
                }
            }
            
            return newRecord;
        }

        public override void SaveCompleted()
        {
        }
    }
}
