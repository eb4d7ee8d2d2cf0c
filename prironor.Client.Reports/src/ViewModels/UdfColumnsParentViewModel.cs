/*
 * Edits the column list of one user report in a grid. Rows are edited in RecordList and written
 * into the report's ColumnList, the master list, through CloneChangesToMasterRecordList, both when
 * a row is saved and when rows are dragged into a new order. Rows are matched by PlaceholderGuid,
 * and ColumnOrder values count from 1. OnInitialize has to run first, since it binds the master
 * list and attaches the row-moved handler.
 */
using System.Linq;
using prironor.Enum;
using AgileObjects.AgileMapper;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Reports;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.Client.Reports.ViewModels
{
    public class UdfColumnsParentViewModel : MtListMaintParentRemoteViewModel<UserReportColumnDto>
    {
        private readonly UserReportDto _parentReport;

        public UdfColumnsParentViewModel(VmServicePkg svcPkg, UserReportDto parentReport) : base(svcPkg)
        {
            _parentReport = parentReport;
            // A new column goes after the last one, so the report prints it last.
            SetNewRowPosition(NewGridRowPosition.Bottom);
        }

        protected override IResult OnInitialize(object[] args)
        {
            // The report's own column collection is the master list, so committed changes land on
            // the report and are saved with it.
            MasterRecordList = _parentReport.ColumnList;
            SelectedRecord = RecordList?.FirstOrDefault();
            // Detached first so a repeated initialize leaves one handler on the row-moved event.
            OnRowMoved -= ParentViewModel_OnRowMoved;
            OnRowMoved += ParentViewModel_OnRowMoved;
            return new Ok();
        }

        protected override UserReportColumnDto GetRecordCopy()
        {
            if (SelectedRecord == null)
            {
                return null;
            }

            // The copy is placed after the current last column: with orders 1 to 4 it gets 5.
            // ColumnId 0 and IsLinkedToDatabase false make it a new, unsaved column, and its
            // heading gets a leading asterisk.
            var copy = Mapper.DeepClone(SelectedRecord);
            copy.ColumnId = 0;
            copy.ColumnOrder = GetMaxColumnOrder() + 1;
            copy.IsLinkedToDatabase = false;
            // A copy is a new row: it must not find its source in the report's column list.
            copy.PlaceholderGuid = System.Guid.NewGuid();
            copy.HeadingName = "*" + copy.HeadingName;
            return copy;
        }

        public override UserReportColumnDto GetNewRecord(NewGridRowPosition position)
        {
            var newRowOrder = 0;
            switch (position)
            {
                case NewGridRowPosition.AtTopOfGrid:
                    newRowOrder = 0;
                    break;

                case NewGridRowPosition.AtBottomOfGrid:
                    newRowOrder = GetMaxColumnOrder() + 1;
                    break;

                case NewGridRowPosition.AboveSelectedRow:
                    newRowOrder = SelectedRecord.ColumnOrder;
                    break;
            }

            return new UserReportColumnDto()
            {
                ColumnOrder = newRowOrder
            };
        }

        public override void SaveReady()
        {
            // Pushes the edited row into the report's column list before its dirty flag is
            // cleared.
            CloneChangesToMasterRecordList(SelectedRecord);
            SelectedRecord.SetClean();
        }

        private void ParentViewModel_OnRowMoved(object sender, RowMovedEventArgs args)
        {
            var rowPosition = 0;
            // Renumbers from 1 in the grid's new order, counting only column rows. If A, B and C
            // held orders 1, 2 and 3 and B is dragged to the top, B gets 1, A gets 2, and C is
            // left alone because it already holds 3.
            foreach (IDto dto in args.RecordList)
            {
                if (!(dto is UserReportColumnDto movedDto))
                {
                    continue;
                }

                rowPosition += 1;

                // Every moved row must exist in RecordList with the same PlaceholderGuid, or First
                // throws.
                var filterDto = RecordList.First(p => p.PlaceholderGuid == movedDto.PlaceholderGuid);
                if (filterDto.ColumnOrder == rowPosition)
                {
                    continue;
                }

                // The dirty flag is restored after the assignments; the order change is marked by
                // IsColumnOrderChanged instead.
                var dirty = filterDto.IsDirty;
                filterDto.ColumnOrder = rowPosition;
                filterDto.IsColumnOrderChanged = true;
                filterDto.IsDirty = dirty;

                CloneChangesToMasterRecordList(filterDto);
            }
        }

        private int GetMaxColumnOrder()
        {
            // With no columns this returns 0, so the first new column gets order 1.
            if (!RecordList.Any())
            {
                return 0;
            }

            return RecordList.Max(p => p.ColumnOrder);
        }
    }
}
