/*
 * Maintains the column list of one view, using the parent view's ColumnList as its master list.
 * Rows can be copied, added at a chosen position or reordered by drag and drop. ColumnOrder
 * numbering starts at 1 because position 0 stands for the fixed bat column. Each change is cloned
 * back into the master list, and adding stops once 100 non-deleted columns exist.
 */
using System;
using System.ComponentModel;
using System.Linq;
using AgileObjects.AgileMapper;
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Notifications;
using prironor.Shared.Results;

namespace prironor.Client.Common.ViewModels.Workspace
{
    public class ViewColumnsParentViewModel : MtListMaintParentRemoteViewModel<ViewColumnDataDto>
    {
        private readonly ViewDto _parentView;

        public ViewColumnsParentViewModel(VmServicePkg svcPkg, ViewDto parentView) : base(svcPkg)
        {
            _parentView = parentView;
        }

        protected override IResult OnInitialize(object[] args)
        {
            MasterRecordList = _parentView.ColumnList;
            SelectedRecord = RecordList?.FirstOrDefault();
            // Removing the handler before adding it keeps a repeated initialize from attaching it
            // twice.
            OnRowMoved -= ParentViewModel_OnRowMoved;
            OnRowMoved += ParentViewModel_OnRowMoved;
            return new Ok();
        }

        protected override ViewColumnDataDto GetRecordCopy()
        {
            if (SelectedRecord == null)
                return null;

            if (!CheckCanAddRecord())
                return null;
            
            var newRecord = Mapper.DeepClone(SelectedRecord);
            newRecord.ViewColumnId = 0;
            
            // The copy goes to the end: with a highest ColumnOrder of 7 it gets 8.
            newRecord.ColumnOrder = GetMaxColumnOrder()+1;

            newRecord.IsLinkedToDatabase = false;
            newRecord.DisplayName = $"*{newRecord.DisplayName}";
            
            return newRecord;
        }

        public override ViewColumnDataDto GetNewRecord(NewGridRowPosition position)
        {
            //Simulation of fixed bat column. If the new row is in the first position, it should have a ColumnOrder of zero.
            if (!CheckCanAddRecord())
                return null;

            var columnOrder = 0;
            switch (position)
            {
                case NewGridRowPosition.InFirstPosition:
                    columnOrder = 0;
                    break;
                case NewGridRowPosition.InLastPosition:
                    columnOrder = GetMaxColumnOrder() + 1;
                    break;
                case NewGridRowPosition.InNextPosition:
                    // Takes the selected row's order, or 0 when nothing is selected; any position
                    // not listed keeps 0.
                    columnOrder = SelectedRecord?.ColumnOrder ?? 0;
                    break;
            }
            
            return new ViewColumnDataDto { ColumnOrder = columnOrder };
        }

        public override void SaveReady()
        {
            // Update the fields on the Parent ColumnList
            CloneChangesToMasterRecordList(SelectedRecord);

            // Clear the IsDirty Flag for the selected record
            SelectedRecord.SetClean();
        }

        
        #region Private Helpers

        /// <summary>
        /// Renumbers rows in their new order starting at 1, so rows dropped as C, A, B get 1, 2 and
        /// 3. Items that are not ViewColumnDataDto are skipped without using a number, and rows
        /// whose order already matches are left alone.
        /// </summary>
        private void ParentViewModel_OnRowMoved(object sender, RowMovedEventArgs args)
        {
            var colOrder = 0;
            
            foreach (var dtoViewModel in args.RecordList)
            {
                var movedDto = dtoViewModel as ViewColumnDataDto;
                if (movedDto == null)
                    continue;
                
                // Increment all ColumnOrders by 1 because the Bat column is a fixed reprentation and each drag and drop row will increment the new column order by 1. 
                colOrder++;
                
                // Every moved row must exist in RecordList with the same PlaceholderGuid; First
                // throws otherwise.
                var existingDto = RecordList.First(p => p.PlaceholderGuid == movedDto.PlaceholderGuid);
                if (existingDto.ColumnOrder == colOrder)
                    continue;
                
                // The dirty state is saved and written back so that it is the same after the move
                // as before; the move itself is marked by IsColumnOrderChanged.
                var dtoIsDirty = existingDto.IsDirty;
                existingDto.ColumnOrder = colOrder;
                existingDto.IsColumnOrderChanged = true;
                existingDto.IsDirty = dtoIsDirty;
                
                CloneChangesToMasterRecordList(existingDto);
            }
        }

        private int GetMaxColumnOrder()
        {
            // Returns 0 for an empty list, so the first appended column gets order 1.
            return !RecordList.Any() ? 0 : RecordList.Max(p => p.ColumnOrder);
        }

        private bool CheckCanAddRecord()
        {
            // Deleted rows do not count: with 100 non-deleted columns the check is 101 > 100 and
            // adding is refused.
            if (RecordList.Count(p => !p.IsDeleted) + 1 > 100)
            {
                Messenger.Default.Send(new NotificationOkMessage("Too many columns. A View cannot have more than 100 columns."));
                return false;
            }

            return true;
        }
        
        #endregion
    }
}
